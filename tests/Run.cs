/*
 * Resets the static game state to a new run, sends Console output into one shared buffer and
 * starts a scene through Host, so tests can read back what was printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, from the statics of a new run, and keeps what it prints.
/// </summary>
public static class Run
{
	/// <summary>
	/// The single buffer for all tests; Printed reads and empties it.
	/// </summary>
	private static readonly StringWriter output = new StringWriter();

	public static void Start(string scene = "UI2", bool menuStarted = false, int ydcount = 0, int gun = 0)
	{
		GameR.gameManager = new GameManagerR { ydcount = ydcount };
		GameR.weaponManager = new WeaponManagerR();
		GameR.mapManager = new MapManagerR();
		GameR.propManager = new PropManagerR();
		GameR.modeManager = new ModeManagerR();
		PlayerRManager.player = new PlayerR { curSelectedGun = gun };
		GameR.bSound = true;
		// Sets both sensitivityValue and smoothSpeed to 1.
		GameR.sensitivityValue = GameR.smoothSpeed = 1f;
		GangsterManagerS.curSelectLevel = ZombieQModeManager.curSelectLevel = BreakBombModeManager.curSelectLevel = HostageRescueModeManager.curSelectLevel = 1;
		Time.timeScale = 1f;
		Menu.bStarted = menuStarted;
		Ads.LoadingAdsShowed = false;
		Console.SetOut(Run.output);
		// Discards output left by an earlier test before the scene starts.
		Run.Printed();
		Host.Start(scene);
	}

	/// <summary>What was printed since the last call.</summary>
	public static string Printed()
	{
		string text = Run.output.ToString();
		Run.output.GetStringBuilder().Clear();
		return text;
	}

	public static int Count(string text, string line)
	{
		// Counts lines exactly equal to line, so a trailing newline leaves one empty last piece
		// after the split.
		return text.Split('\n').Count(l => l == line);
	}

	public static bool Active(string name)
	{
		return Host.Find(name) != null;
	}

	public static T Get<T>(string name)
	{
		return Host.Find(name).GetComponent<T>();
	}
}
