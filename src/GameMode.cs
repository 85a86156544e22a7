/// <summary>
/// Game modes. GameOver and ApplyDamage count SniperMode kills separately from all others.
/// </summary>
public enum GameMode
{
	SniperMode,
	CompetitiveMode,
	KnifeMode,
	ZombieMode,
	EliteMode,
	BreakBomb,
	HostageRescue
}
