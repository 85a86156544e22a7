/*
 * Starts a level scene and checks that a round wires the components on the object tagged Games
 * into GamePlayR and the managers, refills the player's blood, draws the chosen gun and shows the
 * HUD. Later tests open the pause menu and check that it stops time and maps its sliders to the
 * settings. They also check the exit path through the progress bar back to the UI2 menu scene, and
 * that buttons are ignored once that load has begun.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	[Fact]
	public void ARoundStartsWithTheLoadoutTheHudAndTheCurrentGunDrawn()
	{
		Run.Start();
		// Lowered first so the test can show that starting the round refills blood to 100.
		PlayerRManager.player.blood = 30f;
		Host.Start("map1");
		GameObject games = GameObject.FindGameObjectWithTag("Games");
		Assert.Same(games.GetComponent<GameSoundResPlayR>(), GamePlayR.gameSoundResPlay);
		Assert.Same(games.GetComponent<MoveR>(), GamePlayR.move);
		Assert.Same(games.GetComponent<EffectsManagerR>(), GamePlayR.effectsManager);
		Assert.Same(games.GetComponent<ArmR>(), GamePlayR.arm);
		Assert.Same(games.GetComponent<GameResR>(), GamePlayR.gameRes);
		Assert.Same(GamePlayR.gameRes.weapons, GameR.weaponManager.weaponsPref);
		Assert.Same(GamePlayR.gameRes.maps, GameR.mapManager.mapsPref);
		Assert.Same(GamePlayR.gameRes.decoy, GameR.propManager.decoyPref);
		Assert.Equal(100f, PlayerRManager.player.blood);
		Assert.Equal(GameState.Start, GameR.gameState);
		Assert.True(Run.Active("HUD"));
		Assert.Equal(new[] { "v_trg42" }, GamePlayR.gameRes.weapons.Where(g => g.activeSelf).Select(g => g.name));
		Assert.Contains("[anim] v_trg42 draw\n", Run.Printed());
	}

	/// <summary>
	/// With ydcount 1 the chosen gun 4 is replaced by gun 0; with ydcount 2 gun 4 stays selected
	/// and its object is active.
	/// </summary>
	[Theory]
	[InlineData(1, 4, 0)]
	[InlineData(2, 4, 4)]
	public void TheLoadoutDependsOnHowManyRoundsWereLeft(int ydcount, int chosen, int expected)
	{
		Run.Start("map1", ydcount: ydcount, gun: chosen);
		Assert.Equal(expected, PlayerRManager.player.curSelectedGun);
		Assert.True(GamePlayR.gameRes.weapons[expected].activeSelf);
	}

	[Fact]
	public void PauseFreezesTimeAndResumeRestartsTheRoundWithTheNewSetting()
	{
		Run.Start("map1");
		Host.Click("Pause");
		Assert.Equal(GameState.QWAIT, GameR.gameState);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Run.Active("HUD"));
		Assert.False(Run.Active("Progress"));
		// Pausing parks FreeCoins at a far-off position.
		Assert.Equal(new Vector3(100000f, 1000000f, -98741f), Host.Find("FreeCoins").transform.position);
		// Slider and setting follow value = 2 * slider + 0.2: 0.4 gives 1 (label "1"), 0.9 gives
		// 2.00, and the check compares to 4 decimal places.
		Assert.Equal(0.4f, Run.Get<UISlider>("Sensitivity").value, 4);
		Assert.Equal("1", Run.Get<UILabel>("SensitivityValue").text);
		Host.Click("More");
		Host.Click("FreeCoins");
		Host.Click("Game1");
		string printed = Run.Printed();
		foreach (string line in new[] { "[ads] showAllAds", "[android] com.ua.main.common.show_pause", "[ads] ShowAds", "[ads] ShowRewordAds", "[android] OpenDownload com.example.crossapp.placeholder" })
		{
			Assert.Contains(line + "\n", printed);
		}
		Host.Slide("Sensitivity", 0.9f);
		Assert.Equal("2.00", Run.Get<UILabel>("SensitivityValue").text);
		Host.Click("Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GameState.Start, GameR.gameState);
		Assert.False(Run.Active("QPause"));
		Assert.True(Run.Active("HUD"));
		Assert.Equal(2f, GameR.sensitivityValue, 4);
	}

	[Fact]
	public void TheSlidersMapToTheSettingsBothWays()
	{
		Run.Start("map1");
		GameR.smoothSpeed = 1.6f;
		Host.Click("Pause");
		// The same mapping the other way round: smoothSpeed 1.6 puts the slider at (1.6 - 0.2) / 2
		// = 0.7, and sliding to 0.15 gives 0.5.
		Assert.Equal(0.7f, Run.Get<UISlider>("SmoothSpeed").value, 4);
		Host.Slide("SmoothSpeed", 0.15f);
		Assert.Equal(0.5f, GameR.smoothSpeed, 4);
		Assert.Equal("0.50", Run.Get<UILabel>("SmoothSpeedValue").text);
	}

	[Fact]
	public void ExitLeavesThePauseForTheMenuSceneThroughTheProgressBar()
	{
		Run.Start("map1", menuStarted: true);
		Host.Click("Pause");
		Host.Click("Exit");
		Assert.Contains("[ads] displayAdmob\n", Run.Printed());
		// Exit raises ydcount from 0 to 1 and restores timeScale to 1.
		Assert.Equal(1, GameR.gameManager.ydcount);
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Run.Active("Progress"));
		// At 0.1 s the bar is full but map1 is still loaded; UI2 is loaded by 0.3 s, and with
		// menuStarted true it opens on MAP 0.1 s later.
		Host.Wait(0.1f);
		Assert.Equal("map1", Engine.sceneName);
		Assert.Equal(1f, Run.Get<UISlider>("Progress").value);
		Host.Wait(0.2f);
		Assert.Equal("UI2", Engine.sceneName);
		Host.Wait(0.1f);
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.True(Run.Active("MapPanel"));
	}

	[Fact]
	public void ButtonsDoNothingWhileTheMenuSceneLoads()
	{
		Run.Start("map1");
		Host.Click("Pause");
		Host.Click("Exit");
		// Once the menu scene is loading, Resume changes nothing and QPause stays shown.
		Host.Click("Resume");
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Run.Active("QPause"));
		Run.Start("map1");
		// Kills the Gangster; after 1.1 s the game-over panel QOver is up.
		Host.Send("Gangster", "ApplyDamage", "100");
		Host.Wait(1.1f);
		Host.Click("MenuBtn");
		Host.Click("RestartBtn");
		Host.Click("MenuBtn");
		// Only the first MenuBtn counts: ydcount is 1 and map1 stays loaded while QOver remains.
		Assert.Equal(1, GameR.gameManager.ydcount);
		Assert.Equal("map1", Engine.sceneName);
		Assert.True(Run.Active("QOver"));
	}
}
