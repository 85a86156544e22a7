using UnityEngine;

/// <summary>
/// The player, on the object tagged Games.
/// </summary>
public class MoveR : MonoBehaviour
{
	/// <summary>
	/// While the round runs, a hit takes blood; at 0 or below the round is lost.
	/// </summary>
	public void ApplyDamage(float damage)
	{
		if (GameR.gameState != GameState.Start)
		{
			return;
		}
		PlayerRManager.player.blood -= damage;
		GamePlayR.gameSoundResPlay.PlayHit();
		if (PlayerRManager.player.blood <= 0f)
		{
			GameR.gameManager.GameOver(false, 0);
		}
	}
}
