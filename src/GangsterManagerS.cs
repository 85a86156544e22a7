/// <summary>
/// The sniper mode's round counters.
/// </summary>
public class GangsterManagerS
{
	public static int curSelectLevel = 1;

	public static int gCountKilled_DefaultMode;

	public static int headshots;

	public static float playTime;
}
