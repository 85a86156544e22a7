/// <summary>
/// Static zombie-mode counters, reset and timestamped by GameManagerR.StartGame.
/// </summary>
public class ZombieQModeManager
{
	public static int curSelectLevel = 1;

	public static int killedCount;

	public static int headshots;

	public static float playTime;
}
