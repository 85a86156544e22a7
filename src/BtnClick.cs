/*
 * Routes every UI button click to the handler of the current screen. OnClick stores the clicked
 * button's name in shared static fields. It then picks one screen's response method by
 * GameR.gameState, and that method reads the name to decide what to do. After dispatch a click
 * sound plays unless enableClick is false at that point.
 */
using System;
using UnityEngine;

public class BtnClick : MonoBehaviour
{
	/// <summary>
	/// Name of the last clicked button. btnname gets the same value right after, and most screen
	/// handlers read btnname.
	/// </summary>
	public static string btnName = string.Empty;

	public static bool bClickedBtn;

	public static string btnname = string.Empty;

	/// <summary>
	/// Set to true on every click before dispatch and read again afterwards, so anything run by the
	/// handler that sets it false stops the sound for that click.
	/// </summary>
	public static bool enableClick = true;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OnClick()
	{
		BtnClick.bClickedBtn = true;
		BtnClick.enableClick = true;
		// UIButton.current is the button that sent the event; when there is none, the name of the
		// object this script sits on is used instead.
		if (UIButton.current != null)
		{
			BtnClick.btnName = UIButton.current.gameObject.name;
		}
		else
		{
			BtnClick.btnName = base.name;
		}
		BtnClick.btnname = BtnClick.btnName;
		Debug.Log("+++++++++++++++++++++++++++++on button click " + BtnClick.btnName);
		// Several states share one handler, and each store screen calls StoreBtnResponse before
		// its own method. A state with no case here gets no handler but still reaches the sound
		// step.
		switch (GameR.gameState)
		{
		case GameState.PLAY:
		case GameState.Start:
			PlayUI.playUIScript.PlayBtnResponse();
			break;
		case GameState.MAP:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.MapBtnResponse();
			break;
		case GameState.WEAPON:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.WeaponBtnResponse();
			break;
		case GameState.OVER:
		case GameState.QGAMEOVER:
			OverUI.overUIScript.ResponseQOverBtn();
			break;
		case GameState.LEVEL:
			LevelS.levelScript.LevelBtnResponse();
			break;
		case GameState.DEFENSE:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.DefenseBtnResponse();
			break;
		case GameState.MENU:
			Menu.menuScript.MenuBtnResponse();
			break;
		case GameState.EXIT:
			Exit.exitScript.ResponseExitBtn(BtnClick.btnname);
			break;
		case GameState.RATE:
			PlayRateFps1.playRateScript.PlayRateBtnResponse();
			break;
		case GameState.SHOP:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.ShopBtnResponse();
			break;
		case GameState.SET:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.SetBtnResponse();
			break;
		case GameState.PAUSE:
		case GameState.QWAIT:
			PauseUI.pauseUIScript.PauseBtnResponse();
			break;
		}
		if (!BtnClick.enableClick)
		{
			return;
		}
		// In scene index 0 the sound depends on the name: the XSprite and Fight prefixes and
		// BackButton get their own calls, four named buttons get no sound, and every other name
		// gets the default click. Other scenes always use GameSoundResPlayR.
		if (Application.loadedLevel == 0)
		{
			if (BtnClick.btnName.StartsWith("XSprite"))
			{
				GameSoundResR.gameSoundRes.PlayButtonClick();
			}
			else if (BtnClick.btnName.StartsWith("Fight"))
			{
				GameSoundResR.gameSoundRes.PlayButtonClick();
			}
			else if (BtnClick.btnName.Equals("BackButton"))
			{
				GameSoundResR.gameSoundRes.PlayBack();
			}
			else if (!btnname.Equals("MainButton2") && !btnname.Equals("SubButton2") && !btnname.Equals("BuyButton") && !btnname.Equals("UpdateSub"))
			{
				GameSoundResR.gameSoundRes.ButtonClick();
			}
		}
		else
		{
			GameSoundResPlayR.gameSoundResPlayR.ButtonClick();
		}
	}
}
