using UnityEngine;

/// <summary>
/// Starts and ends the rounds of a play scene.
/// </summary>
public class GameManagerR
{
	public static int rewardCoins;

	/// <summary>One more each time a round is left for the menu.</summary>
	public int ydcount;

	public bool bWin;

	public void AddYDCount()
	{
		this.ydcount++;
	}

	/// <summary>
	/// The play scenes spawn no effects, so there is nothing to clear.
	/// </summary>
	public void ClearEffect()
	{
	}

	public void StartGame()
	{
		GangsterManagerS.gCountKilled_DefaultMode = GangsterManagerS.headshots = 0;
		GangsterQModeManager.killedCount = GangsterQModeManager.headshots = 0;
		EliteQModeManager.killedCount = EliteQModeManager.headshots = 0;
		ZombieQModeManager.killedCount = ZombieQModeManager.headshots = 0;
		BreakBombModeManager.killedCount = BreakBombModeManager.headshots = 0;
		HostageRescueModeManager.killedCount = HostageRescueModeManager.headshots = 0;
		GangsterManagerS.playTime = GangsterQModeManager.playTime = EliteQModeManager.playTime = Time.time;
		ZombieQModeManager.playTime = BreakBombModeManager.playTime = HostageRescueModeManager.playTime = Time.time;
		this.bWin = false;
		GameR.weaponManager.ShowCurSelectWeapon();
		PlayUI.playUIScript.ShowPlay(true);
	}

	/// <summary>
	/// Ends the round while it runs: 10 coins for each kill of the current mode, then the
	/// end-of-round screen.
	/// </summary>
	public void GameOver(bool win, int reason)
	{
		if (GameR.gameState != GameState.Start)
		{
			return;
		}
		this.bWin = win;
		int kills = GameR.modeManager.curMode == GameMode.SniperMode ? GangsterManagerS.gCountKilled_DefaultMode : GangsterQModeManager.killedCount;
		GameManagerR.rewardCoins = 10 * kills;
		OverUI.overUIScript.ShowGameOver(reason);
	}
}
