/*
 * Rate dialog. Awake stores the instance in a static field; the button handler reads
 * BtnClick.btnname, rates the game on Rate and hides the dialog on Close.
 */
using UnityEngine;

/// <summary>
/// The rate dialog.
/// </summary>
public class PlayRateFps1 : MonoBehaviour
{
	public static PlayRateFps1 playRateScript;

	public GameObject rateObj;

	private void Awake()
	{
		PlayRateFps1.playRateScript = this;
	}

	public void PlayRateBtnResponse()
	{
		if ("Rate".Equals(BtnClick.btnname))
		{
			U3dCallAndroid.rateGame();
		}
		else if ("Close".Equals(BtnClick.btnname))
		{
			this.rateObj.SetActive(false);
		}
	}
}
