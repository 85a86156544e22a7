/// <summary>
/// Static elite-mode counters, zeroed and timestamped by GameManagerR.StartGame.
/// </summary>
public class EliteQModeManager
{
	public static int killedCount;

	public static int headshots;

	public static float playTime;
}
