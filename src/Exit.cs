/*
 * Backs the exit screen. Clicks routed here in the EXIT state quit the application, open a rating
 * or download page through U3dCallAndroid, or schedule a static Java call.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
	public GameObject exitObj;

	private GameState preState;

	public static Exit exitScript;

	public GameObject rate;

	public GameObject exit;

	public TweenScale ts;

	private void Start()
	{
		this.exitObj.SetActive(false);
		// Registered in Start rather than Awake, so exitScript is null until this object has
		// started.
		Exit.exitScript = this;
	}

	private void Update()
	{
	}

	public void ShowExit(bool bShow, bool bExit)
	{
		// Both arguments are ignored. Every call, including the one from the Close button, only
		// schedules show_java after 0.2 seconds.
		base.Invoke("show_java", 0.2f);
	}

	public void ResponseExitBtn(string btnStr)
	{
		switch (btnStr)
		{
		case "Close":
			this.ShowExit(false, true);
			break;
		case "Rate":
			U3dCallAndroid.rateGame();
			break;
		case "Exit":
			Application.Quit();
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload("com.example.gameone");
			break;
		case "Game2":
			U3dCallAndroid.OpenDownload("com.example.gametwo");
			break;
		}
	}

	public void show_java()
	{
		AndroidJavaObject androidJavaObject = new AndroidJavaObject("com.basegame.log", new object[0]);
		androidJavaObject.CallStatic("Exit", new object[0]);
	}
}
