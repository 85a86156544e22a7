/// <summary>
/// The player: blood, coins, the current gun, shots and hits, kills, and the games, wins, kills
/// and headshots of the competitive, sniper, knife and elite modes.
/// </summary>
public class PlayerR
{
	public float blood = 100f;

	public int coins = 100;

	public int curSelectedGun;

	public int shootCount;

	public int shoothited;

	public int killCount;

	private int[,] modeRecords = new int[4, 4];

	public void setCoins(int coins)
	{
		this.coins = coins;
	}

	public void addKillCount(int count)
	{
		this.killCount += count;
	}

	public void setCTJ(bool win, int kills, int headshots)
	{
		this.AddModeRecord(0, win, kills, headshots);
	}

	public void setSTJ(bool win, int kills, int headshots)
	{
		this.AddModeRecord(1, win, kills, headshots);
	}

	public void setKTJ(bool win, int kills, int headshots)
	{
		this.AddModeRecord(2, win, kills, headshots);
	}

	public void setETJ(bool win, int kills, int headshots)
	{
		this.AddModeRecord(3, win, kills, headshots);
	}

	private void AddModeRecord(int mode, bool win, int kills, int headshots)
	{
		this.modeRecords[mode, 0]++;
		this.modeRecords[mode, 1] += win ? 1 : 0;
		this.modeRecords[mode, 2] += kills;
		this.modeRecords[mode, 3] += headshots;
	}
}
