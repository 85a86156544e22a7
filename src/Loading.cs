/*
 * Shows a loading overlay that sets the game state to LOADING. When the overlay hides, it restores
 * the previous state and opens the main menu. Hiding happens on a 5-second timer.
 * HideLoadingDeleay hides it sooner: it replaces that timer with a 0.5-second one and also sets
 * Ads.LoadingAdsShowed.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static Loading loadScript;

	public GameObject loadObj;

	private GameState preState;

	private void Awake()
	{
		Loading.loadScript = this;
	}

	private void Update()
	{
	}

	public void ShowLoading(bool bShow)
	{
		if (bShow)
		{
			this.preState = GameR.gameState;
			// Assigned directly rather than through GameR.SetGameState, and hiding restores
			// preState the same way.
			GameR.gameState = GameState.LOADING;
			this.loadObj.SetActive(true);
			base.Invoke("HideLoading", 5f);
		}
		else
		{
			GameR.gameState = this.preState;
			this.loadObj.SetActive(false);
		}
	}

	public void HideLoading()
	{
		Ads.bFirst = false;
		this.ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}

	private void HideLDeleay()
	{
		Ads.LoadingAdsShowed = true;
		Ads.bFirst = false;
		this.ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}

	public void HideLoadingDeleay()
	{
		base.CancelInvoke("HideLoading");
		base.Invoke("HideLDeleay", 0.5f);
	}

	public void Start()
	{
		if (this.loadObj != null)
		{
			GameObject gameObject = this.loadObj.transform.Find("IXDANEX").gameObject;
			if (gameObject != null)
			{
				// Moves the IXDANEX child to a fixed position far from the origin.
				gameObject.transform.position = new Vector3(102457f, 254784f, -78777f);
			}
		}
	}
}
