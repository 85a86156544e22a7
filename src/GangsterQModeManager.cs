/// <summary>
/// Kill counter for every mode except SniperMode; GameOver pays 10 coins per kill.
/// </summary>
public class GangsterQModeManager
{
	public static int killedCount;

	public static int headshots;

	public static float playTime;
}
