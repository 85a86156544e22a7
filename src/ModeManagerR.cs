using System.Collections.Generic;

/// <summary>
/// The current mode, the highest unlocked level of each mode (per map, 0-based, except the zombie
/// mode's single level) and the best stars of each level.
/// </summary>
public class ModeManagerR
{
	public GameMode curMode = GameMode.SniperMode;

	public int zombieModeLevel = 1;

	private int[] sniperModeLevels = new int[] { 1, 1, 1 };

	private int[] bombBreakModeLevels = new int[] { 1, 1, 1 };

	private int[] hostageRescueModeLevels = new int[] { 1, 1, 1 };

	private Dictionary<string, int> stars = new Dictionary<string, int>();

	public int getSniperModeLevel(int map)
	{
		return this.sniperModeLevels[map];
	}

	public void setSniperModeLevel(int map, int level)
	{
		this.sniperModeLevels[map] = level;
	}

	public int getBombBreakModeLevel(int map)
	{
		return this.bombBreakModeLevels[map];
	}

	public void setBombBreakModeLevel(int map, int level)
	{
		this.bombBreakModeLevels[map] = level;
	}

	public int getHostageRescueModeLevel(int map)
	{
		return this.hostageRescueModeLevels[map];
	}

	public void setHostageRescueModeLevel(int map, int level)
	{
		this.hostageRescueModeLevels[map] = level;
	}

	public void SetZombieModeLevel(int level)
	{
		this.zombieModeLevel = level;
	}

	public int getStars(GameMode mode, int map, int level)
	{
		int count;
		this.stars.TryGetValue(mode + "/" + map + "/" + level, out count);
		return count;
	}

	public void setStars(GameMode mode, int map, int level, int count)
	{
		this.stars[mode + "/" + map + "/" + level] = count;
	}
}
