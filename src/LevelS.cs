/*
 * Drives the level-select screen for the current map. It shows twelve level slots per page and
 * marks which are unlocked from the mode manager's progress for that map. The player can pick an
 * unlocked level, and Play then loads the map's scene asynchronously. Clicks arrive through
 * BtnClick in the LEVEL state. ShowLevelS closes any open store panel and remembers the previous
 * state, so Back can reopen the store in it.
 */
using System;
using System.Collections;
using UnityEngine;

public class LevelS : MonoBehaviour
{
	/// <summary>
	/// Level the screen highlights, copied to GangsterManagerS when Play is pressed; -1 until
	/// ShowLevel first runs.
	/// </summary>
	public static int curSelectLevel = -1;

	public static LevelS levelScript;

	public GameObject levelObj;

	public GameState preState;

	public UISprite map;

	public GameObject loading;

	public UILabel mapName;

	public Transform level;

	public static string LScene = "map";

	private int curPage;

	/// <summary>
	/// Slots per page, matching the children Level1 to Level12 under level.
	/// </summary>
	private int levelCount = 12;

	private int selectedLevel = 1;

	private void Awake()
	{
		LevelS.levelScript = this;
	}

	private void Start()
	{
		this.ShowLevelS(false);
	}

	private void Update()
	{
	}

	public void ShowLevelS(bool bShow)
	{
		if (bShow)
		{
			this.loading.SetActive(false);
			if (Store.storeScript.weapon.activeSelf)
			{
				Store.storeScript.ShowWeapon(false);
			}
			if (Store.storeScript.map.activeSelf)
			{
				Store.storeScript.ShowMap(false);
			}
			if (Store.storeScript.shop.activeSelf)
			{
				Store.storeScript.ShowShop(false);
			}
			if (Store.storeScript.defense.activeSelf)
			{
				Store.storeScript.ShowDefense(false);
			}
			if (Store.storeScript.set.activeSelf)
			{
				Store.storeScript.ShowSet(false);
			}
			// Reopening always starts at page 0, and ShowLevel(false) highlights the highest
			// unlocked level rather than an earlier pick.
			this.curPage = 0;
			this.ShowLevel(false);
			this.preState = GameR.gameState;
			if (GameR.gameState != GameState.LEVEL)
			{
				GameR.SetGameState(GameState.LEVEL);
			}
			this.levelObj.SetActive(true);
		}
		else
		{
			this.levelObj.SetActive(false);
		}
	}

	public void LevelBtnResponse()
	{
		if ("Pre".Equals(BtnClick.btnname))
		{
			if (this.curPage <= 0)
			{
				return;
			}
			this.curPage--;
			this.ShowLevel(false);
		}
		else if ("Next".Equals(BtnClick.btnname))
		{
			this.curPage++;
			this.ShowLevel(false);
		}
		else if (BtnClick.btnname.StartsWith("Level"))
		{
			// The button suffix is a slot number on the page, so "Level3" on page 1 gives 3 + 12 *
			// 1 = 15. The pick is kept only if that number does not exceed the unlocked level for
			// this map.
			int clickedLevel = int.Parse(BtnClick.btnname.Replace("Level", string.Empty)) + this.levelCount * this.curPage;
			int sniperModeLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
			Debug.Log("selectedLevel:" + clickedLevel);
			if (clickedLevel <= sniperModeLevel)
			{
				Debug.Log("selectedLevel:" + this.selectedLevel);
				this.selectedLevel = clickedLevel;
				this.ShowLevel(true);
			}
		}
		else if ("Back".Equals(BtnClick.btnname))
		{
			this.ShowLevelS(false);
			UnityEngine.Debug.Log(this.preState);
			Store.storeScript.ShowStore(true, this.preState);
		}
		else if ("Play".Equals(BtnClick.btnname))
		{
			UnityEngine.Debug.Log(0);
			GangsterManagerS.curSelectLevel = LevelS.curSelectLevel;
			this.loading.SetActive(true);
			base.StartCoroutine(this.loadScene());
			if (Ads.HasPlayedGame)
			{
				Ads.ads.showAllAds();
			}
			else
			{
				Ads.ads.showAdMobInterstitialOnly();
			}
		}
		else if (Store.storeScript.StoreBtnResponse())
		{
			this.ShowLevelS(false);
		}
	}

	private void ShowLevel(bool bSelectedLevel)
	{
		for (int i = 0; i < this.levelCount; i++)
		{
			int levelNumber = this.curPage * this.levelCount + i + 1;
			UILabel label = this.level.FindChild("Level" + (i + 1)).FindChild("Label").GetComponent<UILabel>();
			label.text = string.Empty + levelNumber;
			UISprite box = this.level.FindChild("Level" + (i + 1)).GetComponent<UISprite>();
			// curMapIndex is used one-based: minus one for the manager lookups, unchanged in the
			// map sprite and scene names.
			int sniperModeLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
			if (sniperModeLevel >= levelNumber)
			{
				box.spriteName = "box5";
			}
			else
			{
				box.spriteName = "6";
			}
			// With a chosen level the highlight follows selectedLevel, otherwise the highest
			// unlocked level. Example: with 5 unlocked on page 0, slots 1 to 4 get box5, slot 5
			// gets box6, and slots 6 to 12 get sprite "6".
			if (bSelectedLevel)
			{
				LevelS.curSelectLevel = this.selectedLevel;
			}
			else
			{
				LevelS.curSelectLevel = sniperModeLevel;
			}
			if (LevelS.curSelectLevel == levelNumber)
			{
				box.spriteName = "box6";
			}
		}
		this.map.spriteName = "map" + GameR.mapManager.curMapIndex;
		this.mapName.text = GameR.mapManager.GetMapByIndex(GameR.mapManager.curMapIndex - 1).name;
	}

	private IEnumerator loadScene()
	{
		LevelS.LScene = "map" + GameR.mapManager.curMapIndex;
		// The load operation is also kept in GameR.async; this coroutine only waits for it to
		// finish.
		GameR.async = Application.LoadLevelAsync(LevelS.LScene);
		yield return GameR.async;
		yield break;
	}
}
