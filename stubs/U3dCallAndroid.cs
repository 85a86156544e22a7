// Stand-in for the game's Android bridge U3dCallAndroid: each call prints "[android] call".
using System;

public class U3dCallAndroid
{
	public static void rateGame()
	{
		Console.WriteLine("[android] rateGame");
	}

	public static void ShareOther()
	{
		Console.WriteLine("[android] ShareOther");
	}

	public static void OpenDownload(string package)
	{
		Console.WriteLine("[android] OpenDownload " + package);
	}

	public static void ShowLeaderboardsRequested(int level, int map)
	{
		Console.WriteLine("[android] ShowLeaderboardsRequested " + level + " " + map);
	}
}
