/*
 * Checks what happens at the end of a round. Each check starts the map1 scene through Run, drives
 * frames through Host, and then ends the round. A win is made by sending ApplyDamage "100" to the
 * Gangster object; a loss is made by damaging the player through GamePlayR.move. The end screen's
 * labels and buttons are then checked, along with level unlocks, stars, coins and the printed
 * sound, anim, android and ads lines. End holds the shared setup, and its closing 1.1 s wait is
 * the delay the other checks also allow before the end screen counts as shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests
{
	private static GangsterKnifeQ Gangster()
	{
		return Run.Get<GangsterKnifeQ>("Gangster");
	}

	/// <summary>Ends the round as the program does, and waits for the end-of-round screen.</summary>
	private static void End(bool win, GameMode mode = GameMode.SniperMode, int hits = 0, int shots = 0)
	{
		Run.Start("map1");
		// Mode, hits and shots are set after Run.Start and before the damage, so these values are
		// in place when the round ends.
		GameR.modeManager.curMode = mode;
		PlayerRManager.player.shoothited = hits;
		PlayerRManager.player.shootCount = shots;
		if (win)
		{
			// The damage goes as a string, and Engine.Call converts it to the receiving method's
			// parameter type when it is not already of that type.
			Host.Send("Gangster", "ApplyDamage", "100");
		}
		else
		{
			GamePlayR.move.ApplyDamage(100f);
		}
		// The end screen shows about a second after the round ends: the knife check finds QOver
		// inactive at the end and active one second later. So 1.1 s leaves a margin.
		Host.Wait(1.1f);
	}

	[Fact]
	public void TheKnifeEnemyWoundsThePlayerUntilTheRoundIsLost()
	{
		Run.Start("map1");
		// This is set to 1 here and to 0 in TheKnifeEnemyMissesAtZeroProbability. Here five knife
		// animations must match five hit sounds, while at 0 the blood stays at 100.
		EndTests.Gangster().hitPlayRandom = 1f;
		float start = Time.time;
		// Polls in 0.1 s steps until the state leaves Start. The 30 s cap on scaled game time
		// keeps a round that never ends from looping forever.
		while (GameR.gameState == GameState.Start && Time.time - start < 30f)
		{
			Host.Wait(0.1f);
		}
		string printed = Run.Printed();
		Assert.Equal(5, Run.Count(printed, "[anim] Gangster knife"));
		Assert.Equal(5, printed.Split('\n').Count(l => l.StartsWith("[sound] hit")));
		Assert.True(PlayerRManager.player.blood <= 0f);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Equal("YOU FAIL", OverUI.overUIScript.result.text);
		Assert.Equal(Color.gray, OverUI.overUIScript.result.color);
		// The result text and colour are set at the moment of the loss, but the QOver panel
		// appears only after one more second.
		Assert.False(Run.Active("QOver"));
		Host.Wait(1f);
		Assert.True(Run.Active("QOver"));
		Assert.False(Run.Active("NextLevelBtn"));
		Assert.Contains("[sound] lost\n", Run.Printed());
	}

	[Fact]
	public void TheKnifeEnemyMissesAtZeroProbability()
	{
		Run.Start("map1");
		EndTests.Gangster().hitPlayRandom = 0f;
		Host.Wait(6f);
		// The trailing newline makes the match a whole line, so a longer state name that begins
		// with knife would not count.
		Assert.Contains("[anim] Gangster knife\n", Run.Printed());
		Assert.Equal(100f, PlayerRManager.player.blood);
	}

	[Fact]
	public void AWonRoundShowsItsScreenAndItsButtonsWork()
	{
		Run.Start("map1", menuStarted: true);
		Host.Send("Gangster", "ApplyDamage", "100");
		Assert.Equal("YOU WIN!", OverUI.overUIScript.result.text);
		Assert.Equal(Color.green, OverUI.overUIScript.result.color);
		// The stored sniper level already reads 2 right after the win, while
		// GangsterManagerS.curSelectLevel is checked as 2 only after the wait.
		Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));
		Host.Wait(1.1f);
		Assert.Equal(new[] { "1", "0", "1", "10", "L1" }, new[] { "Kills", "HeadShots", "Time", "Reward", "LevelLabel" }.Select(n => Run.Get<UILabel>(n).text));
		// 110 is a starting balance of 100 plus the 10 shown on the Reward label.
		// TheScreenShowsTheStatsOfTheCurrentModeAndCreditsTheReward checks the same sum through
		// GameManagerR.rewardCoins.
		Assert.Equal(110, PlayerRManager.player.coins);
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Assert.False(Run.Active("HUD"));
		Assert.Contains("[sound] die", Run.Printed());
		foreach (string name in new[] { "RateBtn", "ShareBtn", "RankBtn", "MoreBtn", "FreeCoins", "Game1" })
		{
			Host.Click(name);
		}
		// Keeping lines that start with "[a" takes both "[android]" and "[ads]" lines and leaves
		// out sound, anim and error lines. The rank button passes 2 and 1 to
		// ShowLeaderboardsRequested.
		Assert.Equal(new[] { "[android] rateGame", "[android] ShareOther", "[android] ShowLeaderboardsRequested 2 1", "[ads] ShowAds", "[ads] ShowRewordAds", "[android] OpenDownload com.example.crossapp.placeholder" }, Run.Printed().Split('\n').Where(l => l.StartsWith("[a")));
		// Blood is lowered to 20 so that the check after RestartBtn shows the restart refilled it
		// to 100.
		PlayerRManager.player.blood = 20f;
		Host.Click("RestartBtn");
		Assert.Equal(1, GangsterManagerS.curSelectLevel);
		Assert.Equal(100f, PlayerRManager.player.blood);
		Assert.True(Run.Active("Gangster"));
		Host.Send("Gangster", "ApplyDamage", "100");
		Host.Wait(1.1f);
		Host.Click("NextLevelBtn");
		// This wait gives the frames in which a requested scene is loaded, since Engine.Frame
		// loads it only at the end of a frame.
		Host.Wait(0.1f);
		Assert.Equal(GameState.Start, GameR.gameState);
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Host.Send("Gangster", "ApplyDamage", "100");
		Host.Wait(1.1f);
		Host.Click("MenuBtn");
		// Right after MenuBtn the admob line is printed, ydcount is 1 and Star1 is already hidden,
		// but the state reaches MAP only after 0.5 s.
		Assert.Contains("[ads] displayAdmob\n", Run.Printed());
		Assert.Equal(1, GameR.gameManager.ydcount);
		Assert.False(Run.Active("Star1"));
		Host.Wait(0.5f);
		Assert.Equal(GameState.MAP, GameR.gameState);
	}

	/// <summary>
	/// Worked cases: playing level 2 while 5 is the highest leaves the highest at 5, and playing
	/// level 5, the highest, unlocks 6.
	/// </summary>
	[Theory]
	[InlineData(GameMode.SniperMode, 2, 5, 5)]
	[InlineData(GameMode.SniperMode, 5, 5, 6)]
	[InlineData(GameMode.BreakBomb, 2, 5, 5)]
	[InlineData(GameMode.HostageRescue, 5, 5, 6)]
	public void AWinUnlocksTheNextLevelOnlyAtTheHighest(GameMode mode, int played, int highest, int expected)
	{
		Run.Start("map1");
		GameR.modeManager.curMode = mode;
		// Every mode's stored level and selected level is set alike. The Max below therefore
		// reflects the current mode's result, whichever store it writes, while the other two stay
		// at the highest.
		GameR.modeManager.setSniperModeLevel(0, highest);
		GameR.modeManager.setBombBreakModeLevel(0, highest);
		GameR.modeManager.setHostageRescueModeLevel(0, highest);
		GangsterManagerS.curSelectLevel = BreakBombModeManager.curSelectLevel = HostageRescueModeManager.curSelectLevel = played;
		// The button is hidden first, so the final check shows that the win turned it back on.
		OverUI.overUIScript.nextLevelBtn.SetActive(false);
		Host.Send("Gangster", "ApplyDamage", "100");
		int[] levels = { GameR.modeManager.getSniperModeLevel(0), GameR.modeManager.getBombBreakModeLevel(0), GameR.modeManager.getHostageRescueModeLevel(0) };
		Assert.Equal(expected, levels.Max());
		Assert.True(OverUI.overUIScript.nextLevelBtn.activeSelf);
	}

	[Fact]
	public void ZombieModeRaisesItsOneLevelAndCompetitiveModeHidesTheLevel()
	{
		EndTests.End(true, GameMode.ZombieMode);
		Assert.Equal(2, GameR.modeManager.zombieModeLevel);
		// The zombie end screen shows "L:1", where the sniper win shows "L1".
		Assert.Equal("L:1", Run.Get<UILabel>("LevelLabel").text);
		Host.Click("RestartBtn");
		Assert.Equal(1, ZombieQModeManager.curSelectLevel);
		EndTests.End(true, GameMode.CompetitiveMode);
		Assert.False(Run.Active("Level"));
		Assert.False(Run.Active("NextLevelBtn"));
	}

	[Fact]
	public void EachRoundWearsTheEquippedArmourAndUsesOneUpAtZero()
	{
		Run.Start("map1");
		PropR armor = GameR.propManager.getCurSelectedArmor();
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		// With armour at count 2 and damage 1, a lost round leaves count 1 and damage 0. Gloves at
		// count 0 keep damage 3 and stay at count 0.
		armor.setCount(2, false);
		armor.setDamage(1, false);
		gloves.setDamage(3, false);
		GamePlayR.move.ApplyDamage(100f);
		Assert.Equal(1, armor.getCount());
		Assert.Equal(0, armor.getDamage());
		Assert.Equal(0, gloves.getCount());
		Assert.Equal(3, gloves.getDamage());
	}

	/// <summary>
	/// For competitive and zombie modes, three stars need 8 of 10 hits (7 gives two) and 6 of 10
	/// gives two (5 gives one). With no shots, BreakBomb gives three and CompetitiveMode one, and
	/// HostageRescue gives three even at 0 of 4.
	/// </summary>
	[Theory]
	[InlineData(GameMode.CompetitiveMode, 8, 10, 3)]
	[InlineData(GameMode.CompetitiveMode, 7, 10, 2)]
	[InlineData(GameMode.ZombieMode, 6, 10, 2)]
	[InlineData(GameMode.ZombieMode, 5, 10, 1)]
	[InlineData(GameMode.BreakBomb, 0, 0, 3)]
	[InlineData(GameMode.HostageRescue, 0, 4, 3)]
	[InlineData(GameMode.CompetitiveMode, 0, 0, 1)]
	public void StarsComeOneASecondByAccuracy(GameMode mode, int hits, int shots, int stars)
	{
		EndTests.End(true, mode, hits, shots);
		// The three seconds added to End's wait give time for all stars to appear at one a second.
		Host.Wait(3f);
		Assert.Equal(stars, new[] { "Star1", "Star2", "Star3" }.Count(Run.Active));
	}

	[Fact]
	public void TheBestStarsAreKept()
	{
		EndTests.End(true, GameMode.ZombieMode, 6, 10);
		Assert.Equal(2, GameR.modeManager.getStars(GameMode.ZombieMode, 0, 1));
		Run.Start("map1");
		// Three stars are stored before a second zombie round with shootCount 10. That round must
		// not lower the kept value, even though the first round earned only two.
		GameR.modeManager.setStars(GameMode.ZombieMode, 0, 1, 3);
		GameR.modeManager.curMode = GameMode.ZombieMode;
		PlayerRManager.player.shootCount = 10;
		Host.Send("Gangster", "ApplyDamage", "100");
		Host.Wait(1.1f);
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.ZombieMode, 0, 1));
	}

	[Theory]
	[InlineData(GameMode.CompetitiveMode)]
	[InlineData(GameMode.EliteMode)]
	public void TheScreenShowsTheStatsOfTheCurrentModeAndCreditsTheReward(GameMode mode)
	{
		Run.Start("map1");
		GameR.modeManager.curMode = mode;
		EliteQModeManager.killedCount = 3;
		EliteQModeManager.headshots = 2;
		GangsterQModeManager.headshots = 4;
		Host.Send("Gangster", "ApplyDamage", "100");
		Host.Wait(1.1f);
		// EliteMode shows the kills and headshots of EliteQModeManager, 3 and 2. CompetitiveMode
		// shows one kill and GangsterQModeManager's 4 headshots.
		string[] expected = mode == GameMode.EliteMode ? new[] { "3", "2", "10" } : new[] { "1", "4", "10" };
		Assert.Equal(expected, new[] { "Kills", "HeadShots", "Reward" }.Select(n => Run.Get<UILabel>(n).text));
		Assert.Equal(100 + GameManagerR.rewardCoins, PlayerRManager.player.coins);
		Assert.False(Run.Active("Level"));
	}
}
