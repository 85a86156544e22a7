/*
 * Checks the isMaster rule inside and outside multiplayer, the loading screen's timing in the menu
 * scene and the items missing from the menu. It also checks that HideLoadingDeleay ends loading
 * early, marks the loading ads as shown and leaves no later switch back to the menu.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void IsMasterReadsTrueOutsideMultiplayerAndTheWrittenValueInside()
	{
		vp_Gameplay.isMultiplayer = false;
		vp_Gameplay.isMaster = false;
		// Outside multiplayer isMaster reads true even right after being set to false.
		Assert.True(vp_Gameplay.isMaster);
		vp_Gameplay.isMultiplayer = true;
		vp_Gameplay.isMaster = false;
		Assert.False(vp_Gameplay.isMaster);
		vp_Gameplay.isMaster = true;
		Assert.True(vp_Gameplay.isMaster);
		// Restores the static flag so later tests run outside multiplayer.
		vp_Gameplay.isMultiplayer = false;
	}

	[Fact]
	public void TheMenuSceneShowsTheLoadingScreenThenTheMenu()
	{
		Run.Start();
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Assert.True(Run.Active("Loading"));
		Assert.False(Run.Active("Menu"));
		// Still loading at 4.9 s, menu shown by 5.1 s.
		Host.Wait(4.9f);
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Host.Wait(0.2f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Run.Active("Loading"));
		Assert.True(Run.Active("Menu"));
		Assert.False(Run.Active("Store"));
		Transform menu = Host.Find("Menu").transform;
		foreach (string name in new[] { "Rate", "Game1", "More", "share", "FreeCoins", "IXDANEX" })
		{
			Assert.Null(menu.Find(name));
		}
		foreach (string name in new[] { "Shop", "Game1", "FreeCoins" })
		{
			Assert.Null(menu.parent.Find("Store/" + name));
		}
		Assert.Contains("[android] com.unity3d.player.z.show_start1", Run.Printed());
	}

	[Fact]
	public void HideLoadingDeleayHidesHalfASecondLaterAndTheTimeoutNoLongerFires()
	{
		Run.Start();
		// Hides the loading screen after a delay between 0.4 s and 0.6 s.
		Loading.loadScript.HideLoadingDeleay();
		Host.Wait(0.4f);
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Host.Wait(0.2f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(Ads.LoadingAdsShowed);
		Host.Click("Play");
		// Waits past the original 5 s mark; the state stays MAP, so the loading timeout no longer
		// takes the game back to the menu.
		Host.Wait(5f);
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.False(Run.Active("Menu"));
	}
}
