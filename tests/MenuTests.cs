using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Waits 5.1 s because StartTests shows the loading screen still up at 4.9 s and the menu up by
	/// 5.1 s; the final Printed call throws away the loading output.
	/// </summary>
	private static void StartAtMenu()
	{
		Run.Start();
		Host.Wait(5.1f);
		Run.Printed();
	}

	[Fact]
	public void MenuButtonsOpenTheStoreScreensAndReachTheStandIns()
	{
		MenuTests.StartAtMenu();
		Host.Click("Play");
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.True(Run.Active("MapPanel"));
		Host.Click("BackButton");
		Host.Click("Set");
		Assert.Equal(GameState.SET, GameR.gameState);
		Assert.True(Run.Active("SetPanel"));
		Host.Click("BackButton");
		Host.Click("Share");
		Assert.Contains("[android] ShareOther\n", Run.Printed());
		Host.Click("Exit");
		// Read once into a local, since a second Printed call would return only newer output.
		string exit = Run.Printed();
		Assert.Contains("[ads] showChartboostOnly\n[ads] showAdMobInterstitialOnly\n", exit);
		// The exit log line is held back: it is missing straight after the click and appears only
		// after the 0.2 s wait.
		Assert.DoesNotContain("com.basegame.log.Exit", exit);
		Host.Wait(0.2f);
		Assert.Contains("[android] com.basegame.log.Exit\n", Run.Printed());
	}

	[Fact]
	public void KeyAReplaysTheShowAnimationAndHideMovesTheButtonsOut()
	{
		MenuTests.StartAtMenu();
		Transform play = Host.Find("Play").transform;
		play.localPosition = Vector3.zero;
		Host.Key(KeyCode.A);
		Host.Wait(0.1f);
		// At 0.1 s the replayed show animation is still running; after 1.1 s in all it has
		// finished and Play is back at its resting position.
		Assert.False(UIManager.Instance.menuComplete);
		Host.Wait(1f);
		Assert.True(UIManager.Instance.menuComplete);
		Assert.Equal(new Vector3(322.9f, 210.9f, 0f), play.localPosition);
		Menu.menuScript.PlayHideAnimation();
		Host.Wait(1f);
		Assert.True(UIManager.Instance.menuComplete);
		// Hiding moves Play to x = 500 with y unchanged, and afterwards Menu can no longer be
		// found.
		Assert.Equal(new Vector3(500f, 210.9f, 0f), play.localPosition);
		Assert.False(Run.Active("Menu"));
	}

	[Fact]
	public void StoreTabsSwitchScreensAndItsButtonsChooseMapGunAndArmour()
	{
		Run.Start(menuStarted: true);
		Assert.Equal(GameState.MAP, GameR.gameState);
		Host.Click("Map3");
		Assert.Equal(3, GameR.mapManager.curMapIndex);
		Host.Click("Weapon");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.False(Run.Active("MapPanel"));
		Host.Click("Gun5");
		Assert.Equal(5, PlayerRManager.player.curSelectedGun);
		Host.Click("Defense");
		Host.Click("Armor");
		PropR armor = GameR.propManager.getCurSelectedArmor();
		Assert.Equal(1, armor.getCount());
		Assert.Equal(armor.fullDamage, armor.getDamage());
		// Expects a fresh player to hold 100 coins, so one armour buy leaves 100 minus its price.
		Assert.Equal(100 - armor.price, PlayerRManager.player.coins);
		Host.Click("Set");
		Host.Click("Sound");
		Assert.False(GameR.bSound);
		Host.Click("BackButton");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Run.Active("Store"));
	}

	[Fact]
	public void AnArmourBuyIsRefusedForWantOfCoins()
	{
		Run.Start(menuStarted: true);
		Host.Click("Defense");
		// One coin short of the gloves price, so the buy must leave both the count at 0 and the
		// coins untouched.
		PlayerRManager.player.coins = GameR.propManager.getCurSelectedGloves().price - 1;
		Host.Click("Gloves");
		Assert.Equal(0, GameR.propManager.getCurSelectedGloves().getCount());
		Assert.Equal(GameR.propManager.getCurSelectedGloves().price - 1, PlayerRManager.player.coins);
	}

	[Fact]
	public void TheLevelPickerShowsThePagePicksAnUnlockedLevelAndLoadsItsMap()
	{
		Run.Start(menuStarted: true);
		GameR.modeManager.setSniperModeLevel(1, 3);
		Host.Click("Map2");
		Host.Click("Fight");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.Equal("map2", Run.Get<UISprite>("MapSprite").spriteName);
		Assert.Equal("map2", Run.Get<UILabel>("MapName").text);
		// Level4 shows the same sprite that ALockedLevelIsRefused finds on a locked level.
		Assert.Equal(new[] { "box5", "box5", "box6", "6" }, new[] { 1, 2, 3, 4 }.Select(i => Run.Get<UISprite>("Level" + i).spriteName));
		Host.Click("Level2");
		Assert.Equal("box6", Run.Get<UISprite>("Level2").spriteName);
		// After 0.5 s the level panel's scale has reached one.
		Host.Wait(0.5f);
		Assert.Equal(Vector3.one, Host.Find("Level").transform.localScale);
		Host.Click("Back");
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.False(Run.Active("Level"));
		Host.Click("Fight");
		Host.Click("Level2");
		Run.Printed();
		Host.Click("Play");
		Assert.True(Run.Active("LoadingMap"));
		Assert.Contains("[ads] showAdMobInterstitialOnly\n", Run.Printed());
		Host.Wait(0.2f);
		Assert.Equal("map2", Engine.sceneName);
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
	}

	[Fact]
	public void ALockedLevelIsRefusedAndPreStopsAtTheFirstPage()
	{
		Run.Start(menuStarted: true);
		Host.Click("Fight");
		Host.Click("Level3");
		Assert.Equal("6", Run.Get<UISprite>("Level3").spriteName);
		Assert.Equal("box6", Run.Get<UISprite>("Level1").spriteName);
		Host.Click("Next");
		// After Next the first slot reads 13, so a page holds 12 levels; of the two Pre clicks the
		// second must not go below the first page.
		Assert.Equal("13", Host.Find("Level1").transform.Find("Label").GetComponent<UILabel>().text);
		Host.Click("Pre");
		Host.Click("Pre");
		Assert.Equal("1", Host.Find("Level1").transform.Find("Label").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ClicksPlayTheSoundOfTheirKindUntilSoundIsOff()
	{
		Run.Start(menuStarted: true);
		foreach (string name in new[] { "XSprite1", "MainButton2" })
		{
			// Bare objects carrying BtnClick, so the click sound is chosen by the object's name
			// alone.
			new GameObject(name).AddComponent<BtnClick>();
		}
		Host.Click("Fight");
		Host.Click("BackButton");
		Host.Click("XSprite1");
		Host.Click("MainButton2");
		Host.Click("Play");
		Host.Click("Set");
		// Filters the printed output down to sound lines and checks their order, one per click:
		// Fight, BackButton, XSprite1, MainButton2, Play, Set.
		Assert.Equal("[sound] playButtonClick,[sound] back,[sound] playButtonClick,[sound] buttonClick,[sound] buttonClick", string.Join(",", Run.Printed().Split('\n').Where(l => l.StartsWith("[sound]"))));
		// Turns sound off, so the next click prints no sound line.
		Host.Click("Sound");
		Host.Click("Map");
		Assert.DoesNotContain("[sound]", Run.Printed());
	}

	[Fact]
	public void TheExitDialogsButtonsReachTheStandIns()
	{
		MenuTests.StartAtMenu();
		// Opens the exit dialog directly by activating it and setting the EXIT state, without
		// clicking the menu's Exit.
		Exit.exitScript.exitObj.SetActive(true);
		GameR.SetGameState(GameState.EXIT);
		foreach (string name in new[] { "Close", "Rate", "Game1", "Game2" })
		{
			Host.Click(name);
		}
		// Gives the delayed exit log line time to print before the android lines are compared in
		// order.
		Host.Wait(0.2f);
		Assert.Equal(new[] { "[android] rateGame", "[android] OpenDownload com.example.gameone", "[android] OpenDownload com.example.gametwo", "[android] com.basegame.log.Exit" }, Run.Printed().Split('\n').Where(l => l.StartsWith("[android]")));
		Host.Click("Exit");
		Assert.True(Engine.quit);
	}
}
