/*
 * Static state kept across scene loads: the game state, sound and input settings, and one of each
 * manager, created by the static field initializers when the class is first used.
 */
using UnityEngine;

/// <summary>
/// The game's state, settings and managers, shared by every scene for the whole run.
/// </summary>
public class GameR
{
	/// <summary>
	/// GameOver, MoveR.ApplyDamage and GangsterQ.Update each return early unless this equals
	/// GameState.Start.
	/// </summary>
	public static GameState gameState;

	public static AsyncOperation async;

	public static bool bSound = true;

	public static float sensitivityValue = 1f;

	public static float smoothSpeed = 1f;

	public static GameManagerR gameManager = new GameManagerR();

	public static WeaponManagerR weaponManager = new WeaponManagerR();

	public static MapManagerR mapManager = new MapManagerR();

	public static PropManagerR propManager = new PropManagerR();

	public static ModeManagerR modeManager = new ModeManagerR();

	public static void SetGameState(GameState state)
	{
		GameR.gameState = state;
	}

	public static void SetSensitivityValue(float value)
	{
		GameR.sensitivityValue = value;
	}

	public static void SetSmoothSpeed(float value)
	{
		GameR.smoothSpeed = value;
	}
}
