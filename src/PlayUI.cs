using UnityEngine;

/// <summary>
/// The in-game HUD.
/// </summary>
public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;

	public GameObject hud;

	private void Awake()
	{
		PlayUI.playUIScript = this;
	}

	/// <summary>
	/// Showing the HUD (re)starts the round's state.
	/// </summary>
	public void ShowPlay(bool bShow)
	{
		this.hud.SetActive(bShow);
		if (bShow)
		{
			GameR.SetGameState(GameState.Start);
		}
	}

	public void PlayBtnResponse()
	{
		if ("Pause".Equals(BtnClick.btnname))
		{
			this.ShowPlay(false);
			PauseUI.pauseUIScript.ShowQPause();
		}
	}
}
