/*
 * Shows the pause panel and freezes the game with Time.timeScale 0 and the QWAIT state. Sliders
 * tune sensitivity and smooth speed, and buttons handle resume, exit and ads. Exit uses the same
 * held scene load as the game-over panel: loadScene sets GameR.async, ShowProgressUI enters
 * PROGRESS and OnGUI releases activation at 0.9.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class PauseUI : MonoBehaviour
{

    public GameObject qPause;

    private GameState preState;

    public UISlider sensitivity;
    public UISlider smoothSpeedSlider;
    public UILabel sensitivityValue;
    public UILabel smoothSpeedLabel;

    public TweenScale ts;
    public static PauseUI pauseUIScript;
    public static string LScene = "UI2";
    public UISlider slider;
    // Use this for initialization
    void Start()
    {
        pauseUIScript = this;
        qPause.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {
    }

    public void ShowQPause()
    {
        ts.ResetToBeginning();
        ts.PlayForward();

        preState = GameR.gameState;
        GameR.SetGameState(GameState.QWAIT);
        // The slider position is value / 2 - 0.1, the inverse of SensitivityChange: a sensitivity
        // of 1.0 puts the slider at 0.4, and slider positions 0 to 1 map to 0.2 to 2.2.
        sensitivity.value = GameR.sensitivityValue / 2 - 0.1f;
        sensitivityValue.text = "" + GameR.sensitivityValue;
        smoothSpeedSlider.value = GameR.smoothSpeed / 2 - 0.1f;
        smoothSpeedLabel.text = "" + GameR.smoothSpeed;
        qPause.SetActiveRecursively(true);

        if (qPause != null)
        {
            // Moves these two buttons to very distant coordinates each time the panel opens.
            GameObject FreeCoins = qPause.transform.Find("FreeCoins").gameObject;
            if (FreeCoins != null)
            {
                FreeCoins.transform.position = new Vector3(100000, 1000000, -98741);
            }
            GameObject Game1 = qPause.transform.Find("Game1").gameObject;
            if (Game1 != null)
            {
                Game1.transform.position = new Vector3(100000, 1000000, -98741);
            }
        }

        this.slider.gameObject.SetActive(false);
        Ads.ads.showAllAds();
        // Freezes scaled time; Resume and Exit both restore it to 1.
        Time.timeScale = 0;
        this.show_pause_ad();
    }

    public void SensitivityChange()
    {
        GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
        sensitivityValue.text = GameR.sensitivityValue.ToString("0.00");
    }

    public void SmoothSpeedChange()
    {
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2;
        smoothSpeedLabel.text = GameR.smoothSpeed.ToString("0.00");
    }

    public void PauseBtnResponse()
    {
        if (GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        String btnname = BtnClick.btnname;
        if ("Resume".Equals(btnname))
        {
            Time.timeScale = 1;
            qPause.SetActiveRecursively(false);
            // Passes the values edited while paused to GameR's setters.
            GameR.SetSensitivityValue(GameR.sensitivityValue);
            GameR.SetSmoothSpeed(GameR.smoothSpeed);

            PlayUI.playUIScript.ShowPlay(true);
        }
        else if ("Exit".Equals(btnname))
        {
            Ads.ads.displayAdmob();

            // loadScene must run before ShowProgressUI so GameR.async is set when OnGUI starts
            // polling. timeScale returns to 1 because OnGUI's Invoke runs on scaled time, and
            // CompleteSlider would never fire at 0.
            StartCoroutine(loadScene());
            this.ShowProgressUI();

            Time.timeScale = 1;
            GameR.gameManager.AddYDCount();
        }
        else if ("More".Equals(btnname))
        {

            UnityAds.unityads.ShowAds();
        }
        else if ("FreeCoins".Equals(btnname))
        {
            UnityAds.unityads.ShowRewordAds();
        }
        else if ("Game1".Equals(btnname))
        {
            U3dCallAndroid.OpenDownload("com.example.crossapp.placeholder");
        }


    }
    IEnumerator loadScene()
    {
        GameR.async = Application.LoadLevelAsync(LScene);
        GameR.async.allowSceneActivation = false;
        yield return GameR.async;

    }


    #region ChangeMenu
    void OnGUI()
    {
        if (GameR.gameState == GameState.PROGRESS)
        {
            this.slider.value = GameR.async.progress;
            if (GameR.async.progress >= 0.9f || GameR.async.isDone)
            {
                Invoke("CompleteSlider", 0.1f);
                this.slider.value = 1.0f;
            }
        }
    }

    public void CompleteSlider()
    {
        GameR.async.allowSceneActivation = true;
    }

    public void ShowProgressUI()
    {
        GameR.SetGameState(GameState.PROGRESS);
        this.slider.gameObject.SetActive(true);

    }

    #endregion

    #region AD

    public void Awake()
    {
    }

    public void show_pause_ad()
    {
        // Calls the Java class's static show_pause, then releases the Java reference.
        AndroidJavaObject ajo = new AndroidJavaObject("com.ua.main.common");
        ajo.CallStatic("show_pause");
        ajo.Dispose();
    }
    #endregion
}
