/*
 * Runs the main menu. On scene start it removes a fixed set of children from the menu and from its
 * sibling Store object. It then shows the loading overlay on the first start, or opens the store's
 * map view on later starts. Clicks reach MenuBtnResponse through BtnClick in the MENU state. The
 * show and hide animations first wait until UIManager reports the store panels finished, then
 * slide seven buttons one after another and use menuComplete to mark their end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine;

public class Menu : MonoBehaviour
{
	public static Menu menuScript = null;

	public GameObject menuObj;

	/// <summary>
	/// Static, so it keeps its value across scene reloads and marks every start after the first.
	/// </summary>
	public static bool bStarted;

	[SerializeField]
	private Transform gameObj1;

	[SerializeField]
	private Transform moreObj;

	[SerializeField]
	private Transform freeCoinsObj;

	[SerializeField]
	private Transform rateObj;

	[SerializeField]
	private Transform setObj;

	[SerializeField]
	private Transform playObj;

	[SerializeField]
	private Transform shareObj;

	[SerializeField]
	private Transform TopObj;

	private void Awake()
	{
		Menu.menuScript = this;
		// Names looked up directly under menuObj; the Store object is then found as a sibling
		// under menuObj's parent.
		string[] menuChildren = new string[]
		{
			"Rate",
			"Game1",
			"More",
			"share",
			"FreeCoins",
			"IXDANEX"
		};
		for (int i = 0; i < menuChildren.Length; i++)
		{
			GameObject child = this.menuObj.transform.Find(menuChildren[i]).gameObject;
			if (child != null)
			{
				UnityEngine.Object.Destroy(child);
			}
		}
		GameObject store = this.menuObj.transform.parent.Find("Store").gameObject;
		string[] storeChildren = new string[]
		{
			"Shop",
			"Game1",
			"FreeCoins"
		};
		for (int j = 0; j < storeChildren.Length; j++)
		{
			GameObject storeChild = store.transform.Find(storeChildren[j]).gameObject;
			if (storeChild != null)
			{
				UnityEngine.Object.Destroy(storeChild);
			}
		}
	}

	private void Start()
	{
		GameR.SetGameState(GameState.MENU);
		// The loading overlay opens the menu itself when it hides, so the menu stays hidden here
		// in both branches.
		if (Menu.bStarted)
		{
			this.ShowMenu(false);
			Store.storeScript.ShowStore(true, GameState.MAP);
		}
		else
		{
			this.ShowMenu(false);
			Loading.loadScript.ShowLoading(true);
		}
		Menu.bStarted = true;
		// Calls a static Java method through the Android bridge on every menu start.
		AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.unity3d.player.z", new object[0]);
		androidJavaObject.CallStatic("show_start1", new object[0]);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			this.PlayShowAnimation();
		}
	}

	public void ShowMenu(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.MENU);
			this.menuObj.SetActive(true);
		}
		else
		{
			this.menuObj.SetActive(false);
		}
	}

	public void MenuBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "Play":
			this.ShowMenu(false);
			Store.storeScript.ShowStore(true, GameState.MAP);
			break;
		case "Rate":
			U3dCallAndroid.rateGame();
			break;
		case "Share":
			U3dCallAndroid.ShareOther();
			break;
		case "Set":
			this.ShowMenu(false);
			Store.storeScript.ShowStore(true, GameState.SET);
			break;
		case "Exit":
			Exit.exitScript.ShowExit(true, true);
			// The interstitial is shown only when showChartboostOnly returns false.
			if (!Ads.ads.showChartboostOnly())
			{
				Ads.ads.showAdMobInterstitialOnly();
			}
			break;
		case "More":
			// Without more-apps content, the exit screen is requested instead, which ends in the
			// same Java call ShowExit always makes.
			if (Chartboost.hasMoreApps(CBLocation.Default))
			{
				Chartboost.showMoreApps(CBLocation.Default);
			}
			else
			{
				Exit.exitScript.ShowExit(true, false);
			}
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload("com.example.gameone");
			break;
		case "Game2":
			break;
		case "FreeCoins":
			UnityAds.unityads.ShowRewordAds();
			break;
		}
	}

	public void PlayShowAnimation()
	{
		// The coroutine is owned by UIManager.Instance, so it does not depend on this component's
		// object staying active.
		UIManager.Instance.StartCoroutine(this.ShowMenu());
	}

	public void PlayHideAnimation()
	{
		UIManager.Instance.StartCoroutine(this.HideMenu());
	}

	private IEnumerator ShowMenu()
	{
		while (true)
		{
			// Yielding a plain value waits one frame, so this loop checks every frame until all
			// six store-side flags are true and has no time limit.
			yield return 1f;
			if (UIManager.Instance.storeComplete && UIManager.Instance.weaponComplete && UIManager.Instance.mapComplete && UIManager.Instance.setComplete && UIManager.Instance.defneseComplete && UIManager.Instance.shopComplete)
			{
				this.menuObj.SetActive(true);
				// Cleared before the slides start; Move sets it true again when gameObj1 arrives.
				UIManager.Instance.menuComplete = false;
				yield return new WaitForSeconds(0.05f);
				// Buttons start 0.05 seconds apart. gameObj1 moves first when showing and last
				// when hiding.
				base.StartCoroutine(this.Move(this.gameObj1.gameObject, new Vector3(-345f, 131.8f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.moreObj.gameObject, new Vector3(-340.4f, -161.5f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.freeCoinsObj.gameObject, new Vector3(-347.6f, -113.8f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.rateObj.gameObject, new Vector3(358.7f, -141.52f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.setObj.gameObject, new Vector3(357.97f, -64.5f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.playObj.gameObject, new Vector3(322.9f, 210.9f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.shareObj.gameObject, new Vector3(356.2f, 0f, 0f)));
				break;
			}
		}
		yield break;
	}

	private IEnumerator HideMenu()
	{
		UIManager.Instance.menuComplete = false;
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.storeComplete && UIManager.Instance.weaponComplete && UIManager.Instance.mapComplete && UIManager.Instance.setComplete && UIManager.Instance.defneseComplete && UIManager.Instance.shopComplete)
			{
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.shareObj.gameObject, new Vector3(500f, 0f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.playObj.gameObject, new Vector3(500f, 210.9f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.setObj.gameObject, new Vector3(500f, -80f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.rateObj.gameObject, new Vector3(500f, -80f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.freeCoinsObj.gameObject, new Vector3(500f, -113.8f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.moreObj.gameObject, new Vector3(500f, -161.5f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.gameObj1.gameObject, new Vector3(500f, 131.8f, 0f)));
				break;
			}
		}
		yield break;
	}

	/// <summary>
	/// Interpolates localPosition from where it starts to Pos, with timer growing by three times
	/// the frame time, so a slide takes about a third of a second. At 60 fps timer grows about 0.05
	/// per frame and reaches 1 after 20 frames. Vector3.Lerp clamps, so the last step lands exactly
	/// on Pos.
	/// </summary>
	private IEnumerator Move(GameObject obj, Vector3 Pos)
	{
		float timer = 0f;
		Vector3 old = obj.transform.localPosition;
		do
		{
			yield return 1f;
			timer += Time.deltaTime * 3f;
			obj.transform.localPosition = Vector3.Lerp(old, Pos, timer);
		}
		while (timer < 1f);
		// Only gameObj1's arrival ends an animation. It sets menuComplete, and when the target x
		// is 500, the hide position, it also deactivates the whole menu.
		if (obj == this.gameObj1.gameObject)
		{
			UIManager.Instance.menuComplete = true;
			if (Pos.x == 500f)
			{
				this.menuObj.SetActive(false);
			}
		}
		yield break;
	}
}
