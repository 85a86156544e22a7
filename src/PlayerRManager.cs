/// <summary>
/// Static holder of the PlayerR object that every scene reads and changes.
/// </summary>
public class PlayerRManager
{
	public static PlayerR player = new PlayerR();
}
