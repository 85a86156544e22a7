/*
 * Runs the end-of-round panel. ShowGameOver is the entry point: it sets the game-over state,
 * writes the win or loss banner, unlocks the next level and wears down the selected armor and
 * gloves. One second later ShowQOver fills in kills, headshots, time and coins, awards the coins,
 * schedules the star reveals and, on a win, advances the mode's static curSelectLevel. Button
 * clicks arrive through ResponseQOverBtn, which reads the shared BtnClick.btnname. Leaving to the
 * menu starts an async load of LScene with activation held back; OnGUI then polls the shared
 * GameR.async while the state is PROGRESS and lets the scene activate once loading reaches 0.9.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class OverUI : MonoBehaviour
{

    /// <summary>
    /// Root of the game-over panel. Start looks up its children FreeCoins, Game1 and bottom by
    /// name, and the bottom bar's ShareBtn, RateBtn, MoreBtn and RankBtn.
    /// </summary>
    public GameObject qOver;

    public UILabel kills;
    public UILabel headShots;
    public UILabel time;
    public UILabel reward;
    public GameObject levelObj;
    public UILabel level;
    public GameObject nextLevelBtn;

    /// <summary>
    /// Cleared each time the panel is shown; EnableBtn is the only shown method that sets it.
    /// </summary>
    private bool btnEnable;

    public UILabel result;
    public UILabel mode;
    /// <summary>
    /// Assigned in Start so other scripts can reach the active panel without holding a reference.
    /// </summary>
    public static OverUI overUIScript;

    private GameObject go1;
    private GameObject go2;
    private GameObject go3;

    public GameObject[] starsParent;
    /// <summary>
    /// Indexed 0 to 2 by ClearAllStars and star1 to star3, so it needs at least three entries.
    /// </summary>
    public GameObject[] stars;
    public GameObject starBg;

    /// <summary>
    /// Scene loaded by the Menu button; it is static, so every OverUI shares it.
    /// </summary>
    public static string LScene = "UI2";
    /// <summary>
    /// Loading bar. It is hidden while results show, shown by ShowProgressUI and filled from OnGUI.
    /// </summary>
    public UISlider slider;

    void Start()
    {
        // Hides the panel at startup, then moves several buttons to very distant coordinates so
        // they sit far from the panel's layout.
        qOver.SetActive(false);
        overUIScript = this;
        if (qOver != null)
        {
            // Find matches a direct child by name; the same lookup repeats for Game1, the bottom
            // bar and its four buttons.
            GameObject FreeCoins = qOver.transform.Find("FreeCoins").gameObject;
            if (FreeCoins != null)
            {
                FreeCoins.transform.position = new Vector3(10000, -124514, -1542);
            }
            GameObject Game1 = qOver.transform.Find("Game1").gameObject;
            if (Game1 != null)
            {
                Game1.transform.position = new Vector3(198787, -78745, -14414);
            }
            GameObject bottom = qOver.transform.Find("bottom").gameObject;
            if (bottom != null)
            {
                GameObject shareBtn = bottom.transform.Find("ShareBtn").gameObject;

                if (shareBtn != null)
                {
                    shareBtn.transform.position = new Vector3(-10000, 1547844, -10254);
                }
                GameObject rateBtn = bottom.transform.Find("RateBtn").gameObject;

                if (rateBtn != null)
                {
                    rateBtn.transform.position = new Vector3(-10000, 1547844, -10254);
                }
                GameObject moreBtn = bottom.transform.Find("MoreBtn").gameObject;

                if (moreBtn != null)
                {
                    moreBtn.transform.position = new Vector3(-10000, 1547844, -10254);
                }
                GameObject rankBtn = bottom.transform.Find("RankBtn").gameObject;

                if (rankBtn != null)
                {
                    rankBtn.transform.position = new Vector3(-10000, 1547844, -10254);
                }
            }
        }
    }

    /// <summary>
    /// Hides all three stars so each result starts from none; it is called before reveals are
    /// scheduled and when leaving to the menu.
    /// </summary>
    private void ClearAllStars()
    {
        stars[0].SetActive(false);
        stars[1].SetActive(false);
        stars[2].SetActive(false);
    }

    /// <summary>
    /// star1, star2 and star3 are called by name through Invoke from ShowQOver, so renaming them
    /// breaks the timed reveal.
    /// </summary>
    public void star1()
    {
        stars[0].SetActive(true);
    }

    public void star2()
    {
        stars[1].SetActive(true);
    }

    public void star3()
    {
        stars[2].SetActive(true);
    }

    /// <summary>
    /// Stores the AsyncOperation in GameR.async before the first yield; StartCoroutine runs up to
    /// that yield at once, so the field is set before ShowProgressUI enters PROGRESS. Activation
    /// stays off until CompleteSlider.
    /// </summary>
    IEnumerator loadScene()
    {
        GameR.async = Application.LoadLevelAsync(LScene);
        GameR.async.allowSceneActivation = false;
        yield return GameR.async;

    }

    void Update()
    {

    }

    /// <summary>
    /// Ignores clicks once a scene load is under way (state PROGRESS), then dispatches on the
    /// button name stored in BtnClick.btnname.
    /// </summary>
    public void ResponseQOverBtn()
    {
        if (GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        String btnname = BtnClick.btnname;
        switch (btnname)
        {
            // for Restart
            case "RestartBtn":
                // Resets health to 100 before the current scene is reloaded.
                PlayerRManager.player.blood = 100;
                qOver.SetActive(false);

                // ShowQOver already advanced curSelectLevel on a win, so restart steps it back to
                // replay the same level: winning level 4 leaves 5, and restart returns it to 4.
                // Competitive mode never advances, so it is left alone.
                if (GameR.gameManager.bWin)
                {
                    switch (GameR.modeManager.curMode)
                    {
                        case GameMode.SniperMode:
                            GangsterManagerS.curSelectLevel--;

                            break;
                        case GameMode.BreakBomb:
                            BreakBombModeManager.curSelectLevel--;
                            break;
                        case GameMode.HostageRescue:
                            HostageRescueModeManager.curSelectLevel--;
                            break;
                        case GameMode.ZombieMode:
                            ZombieQModeManager.curSelectLevel--;
                            break;
                        case GameMode.CompetitiveMode:

                            break;
                    }
                }

                Application.LoadLevel(Application.loadedLevel);
                break;
            // for Menu
            case "MenuBtn":
                // Order matters: loadScene must set GameR.async before ShowProgressUI enters
                // PROGRESS, because OnGUI reads GameR.async from then on.
                Ads.ads.displayAdmob();

                ClearAllStars();
                GameR.gameManager.AddYDCount();
                StartCoroutine(loadScene());
                this.ShowProgressUI();
                break;
            case "NextLevelBtn":
                PlayerRManager.player.blood = 100;
                qOver.SetActive(false);
                // Reloads the same scene; the next level comes from curSelectLevel, which
                // ShowQOver already raised on a win.
                Application.LoadLevel(Application.loadedLevel);
                break;
            case "RateBtn":
                U3dCallAndroid.rateGame();
                break;
            case "ShareBtn":
                U3dCallAndroid.ShareOther();
                break;
            case "RankBtn":
                // The level lookup uses curMapIndex - 1, while the second argument passes
                // curMapIndex unchanged.
                U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1), GameR.mapManager.curMapIndex);
                break;
            case "MoreBtn":
                UnityAds.unityads.ShowAds();
                break;
            case "FreeCoins":
                UnityAds.unityads.ShowRewordAds();
                break;
            case "Game1":
                // Passes a fixed package identifier to the Android download helper.
                U3dCallAndroid.OpenDownload("com.example.crossapp.placeholder");
                break;
        }


    }

    /// <summary>
    /// Invoked one second after ShowGameOver. It resets the stars and the button flag, shows the
    /// panel, plays a win or loss sound and toggles the star background. Then, per mode, it fills
    /// the labels and adds GameManagerR.rewardCoins to the player's coins; on a win it schedules
    /// star reveals followed by ShowCBtn.
    /// </summary>
    void ShowQOver()
    {
        QDT.qdt.ShowResult(false, false);
        btnEnable = false;
        ClearAllStars();
        GameR.gameManager.ClearEffect();
        qOver.SetActive(true);
        this.slider.gameObject.SetActive(false);


        if (GameR.gameManager.bWin)
        {
            GamePlayR.gameSoundResPlay.PlayWin();
            starBg.SetActive(true);
        }
        else
        {
            GamePlayR.gameSoundResPlay.PlayLost();
            starBg.SetActive(false);
        }

        // Runs for every mode and adds the default-mode kill count from GangsterManagerS.
        PlayerRManager.player.addKillCount(GangsterManagerS.gCountKilled_DefaultMode);
        PlayerR player = null;
        switch (GameR.modeManager.curMode)
        {
            case GameMode.SniperMode:
                kills.text = "" + GangsterManagerS.gCountKilled_DefaultMode;
                headShots.text = "" + GangsterManagerS.headshots;
                // Elapsed seconds since the mode's playTime, truncated: 125.8 - 20.3 = 105.5 shows
                // 105.
                time.text = "" + (int)(Time.time - GangsterManagerS.playTime);
                reward.text = "" + GameManagerR.rewardCoins;
                levelObj.SetActive(true);
                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                // Written before the increment below, so the label shows the level just played.
                level.text = "L" + GangsterManagerS.curSelectLevel;
                if (GameR.gameManager.bWin)
                {
                    GangsterManagerS.curSelectLevel++;
                }
                break;
            // Competitive and Knife share GangsterQModeManager's counters. Each records the result
            // with its own player method, and stars are shown but not saved.
            case GameMode.CompetitiveMode:
            case GameMode.KnifeMode:
                kills.text = "" + GangsterQModeManager.killedCount;
                headShots.text = "" + GangsterQModeManager.headshots;
                time.text = "" + (int)(Time.time - GangsterQModeManager.playTime);
                int realReward = GameManagerR.rewardCoins;
                if (GameR.modeManager.curMode == GameMode.CompetitiveMode)
                {
                    reward.text = "" + realReward;
                    PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                }
                else if (GameR.modeManager.curMode == GameMode.SniperMode)
                {
                    reward.text = "" + realReward;
                    PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                }
                else if (GameR.modeManager.curMode == GameMode.KnifeMode)
                {
                    reward.text = "" + realReward;
                    PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
                }
                levelObj.SetActive(false);
                PlayerRManager.player.setCoins(PlayerRManager.player.coins + realReward);
                if (GameR.gameManager.bWin)
                {
                    player = PlayerRManager.player;
                    // The hit ratio decides the stars. 8 hits of 10 (0.8) gives three stars at 1,
                    // 2 and 3 seconds with ShowCBtn at 4; 6 of 10 gives two; 5 of 10 or fewer
                    // gives one. Invoke delays run on scaled time.
                    float score = (float)player.shoothited / player.shootCount;
                    if (score > 0.7f)
                    {
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    }
                    else if (score <= 0.7f && score > 0.5f)
                    {
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    }
                    else
                    {
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }
                }
                else
                {
                    Invoke("ShowCBtn", 1);
                }

                break;
            case GameMode.ZombieMode:
                kills.text = "" + ZombieQModeManager.killedCount;
                headShots.text = "" + ZombieQModeManager.headshots;
                time.text = "" + (int)(Time.time - ZombieQModeManager.playTime);
                reward.text = "" + GameManagerR.rewardCoins;
                levelObj.SetActive(true);
                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L:" + ZombieQModeManager.curSelectLevel;
                if (GameR.gameManager.bWin)
                {
                    // With no shots fired the ratio is 0/0, which is NaN and fails both
                    // comparisons, so it falls through to one star.
                    float score = (float)player.shoothited / player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    int curStars = 0;
                    Debug.Log("score:" + score);
                    if (score > 0.7f)
                    {
                        curStars = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    }
                    else if (score <= 0.7f && score > 0.5f)
                    {
                        curStars = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    }
                    else
                    {
                        curStars = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }
                    // Stars are stored per mode, map (curMapIndex - 1) and level, and only when
                    // better: a stored 2 is replaced by 3 but kept over 1. This uses the level
                    // just played, so it must come before the increment.
                    int userStars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel);
                    if (curStars > userStars)
                    {
                        GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel, curStars);
                    }
                    ZombieQModeManager.curSelectLevel++;
                }
                else
                {
                    Invoke("ShowCBtn", 1);
                }
                break;
            // Elite mode shows no level and no stars; it records the result and schedules ShowCBtn
            // after one second.
            case GameMode.EliteMode:
                kills.text = "" + EliteQModeManager.killedCount;
                headShots.text = "" + EliteQModeManager.headshots;
                time.text = "" + (int)(Time.time - EliteQModeManager.playTime);
                reward.text = "" + GameManagerR.rewardCoins;
                levelObj.SetActive(false);

                PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins);

                PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);

                Invoke("ShowCBtn", 1);

                break;
            case GameMode.BreakBomb:
                kills.text = "" + BreakBombModeManager.killedCount;
                headShots.text = "" + BreakBombModeManager.headshots;
                time.text = "" + (int)(Time.time - BreakBombModeManager.playTime);
                reward.text = "" + GameManagerR.rewardCoins;
                levelObj.SetActive(true);
                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L" + BreakBombModeManager.curSelectLevel;
                if (GameR.gameManager.bWin)
                {
                    float score = (float)player.shoothited / player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    int curStars = 0;
                    Debug.Log("score:" + score);
                    // Zero hits also earns three stars, alongside any ratio above 0.7.
                    if (score > 0.7f || player.shoothited == 0)
                    {
                        curStars = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    }
                    else if (score <= 0.7f && score > 0.5f)
                    {
                        curStars = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    }
                    else
                    {
                        curStars = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }
                    int userStars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, BreakBombModeManager.curSelectLevel);
                    if (curStars > userStars)
                    {
                        GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, BreakBombModeManager.curSelectLevel, curStars);
                    }
                    BreakBombModeManager.curSelectLevel++;
                }
                else
                {
                    Invoke("ShowCBtn", 1);
                }
                break;
            // Same flow as BreakBomb, using HostageRescueModeManager's counters and level.
            case GameMode.HostageRescue:
                kills.text = "" + HostageRescueModeManager.killedCount;
                headShots.text = "" + HostageRescueModeManager.headshots;
                time.text = "" + (int)(Time.time - HostageRescueModeManager.playTime);
                reward.text = "" + GameManagerR.rewardCoins;
                levelObj.SetActive(true);
                player = PlayerRManager.player;
                player.setCoins(player.coins + GameManagerR.rewardCoins);
                level.text = "L" + HostageRescueModeManager.curSelectLevel;
                if (GameR.gameManager.bWin)
                {
                    float score = (float)player.shoothited / player.shootCount;
                    Debug.Log(player.shoothited);
                    Debug.Log(player.shootCount);
                    int curStars = 0;
                    Debug.Log("score:" + score);
                    if (score > 0.7f || player.shoothited == 0)
                    {
                        curStars = 3;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("star3", 3);
                        Invoke("ShowCBtn", 4);
                    }
                    else if (score <= 0.7f && score > 0.5f)
                    {
                        curStars = 2;
                        Invoke("star1", 1);
                        Invoke("star2", 2);
                        Invoke("ShowCBtn", 3);
                    }
                    else
                    {
                        curStars = 1;
                        Invoke("star1", 1);
                        Invoke("ShowCBtn", 2);
                    }
                    int userStars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, HostageRescueModeManager.curSelectLevel);
                    if (curStars > userStars)
                    {
                        GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, HostageRescueModeManager.curSelectLevel, curStars);
                    }
                    HostageRescueModeManager.curSelectLevel++;
                }
                else
                {
                    Invoke("ShowCBtn", 1);
                }
                break;
        }

        // Runs after the per-mode block: hides the in-play UI, shows ads and calls the Android
        // rate prompt.
        PlayUI.playUIScript.ShowPlay(false);

        Ads.ads.showAllAds();

        ShowRateDelay();


    }



    void EnableBtn()
    {
        btnEnable = true;
    }

    void ShowRateDelay()
    {
        // Creates a Java object of the named class and calls its static show_over;
        // AndroidJavaObject only works in an Android player.
        AndroidJavaObject ajo = new AndroidJavaObject("com.unity3d.player.z");
        ajo.CallStatic("show_over");
    }


    /// <summary>
    /// Entry point for ending a round. On a loss, reason 1 selects the red timeout text and any
    /// other value shows the gray fail text. The panel itself appears one second later through
    /// ShowQOver, which relies on the state set here.
    /// </summary>
    public void ShowGameOver(int reason)
    {

        GameR.SetGameState(GameState.QGAMEOVER);
        if (GameR.gameManager.bWin)
        {
            result.text = "YOU WIN!";
            result.color = Color.green;
            int realMaxLevel = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.SniperMode:
                    // Unlocks the next level only when the played level is at or above the stored
                    // maximum: with 3 stored, playing level 3 stores 4, while playing level 2
                    // leaves 3.
                    realMaxLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (GangsterManagerS.curSelectLevel >= realMaxLevel)
                    {
                        GameR.modeManager.setSniperModeLevel(GameR.mapManager.curMapIndex - 1, realMaxLevel + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + GangsterManagerS.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.BreakBomb:
                    realMaxLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (BreakBombModeManager.curSelectLevel >= realMaxLevel)
                    {
                        GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex - 1, realMaxLevel + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + BreakBombModeManager.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.HostageRescue:
                    realMaxLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    if (HostageRescueModeManager.curSelectLevel >= realMaxLevel)
                    {
                        GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1, realMaxLevel + 1);
                    }
                    levelObj.SetActive(true);
                    level.text = "L" + HostageRescueModeManager.curSelectLevel;
                    nextLevelBtn.SetActive(true);
                    break;
                case GameMode.CompetitiveMode:
                    levelObj.SetActive(false);
                    nextLevelBtn.SetActive(false);
                    break;
                case GameMode.ZombieMode:
                    // Zombie compares against zombieModeLevel and stores the played level plus
                    // one, not the stored maximum plus one. levelObj and nextLevelBtn keep their
                    // current state.
                    if (ZombieQModeManager.curSelectLevel >= GameR.modeManager.zombieModeLevel)
                    {
                        GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel + 1);
                    }
                    break;
                default:
                    levelObj.SetActive(false);
                    nextLevelBtn.SetActive(false);
                    break;
            }

        }
        else
        {
            if (reason == 1)
            {
                result.text = "时间结束";
                result.color = Color.red;
            }
            else
            {
                result.text = "YOU FAIL";
                result.color = Color.gray;
            }
            nextLevelBtn.SetActive(false);
        }

        // Each game over wears the selected armor and gloves if any are owned. Damage drops by
        // one, and when it reaches 0 one item is used up: damage 1 and count 3 become 0 and 2.
        PropR armor = GameR.propManager.getCurSelectedArmor();

        if (armor.getCount() > 0)
        {
            armor.setDamage(armor.getDamage() - 1, false);
            if (armor.getDamage() <= 0)
            {
                armor.setCount(armor.getCount() - 1, false);
            }
            Debug.Log("armor.getDamage():" + armor.getDamage());
        }

        PropR gloves = GameR.propManager.getCurSelectedGloves();

        if (gloves.getCount() > 0)
        {
            gloves.setDamage(gloves.getDamage() - 1, false);
            if (gloves.getDamage() <= 0)
            {
                gloves.setCount(gloves.getCount() - 1, false);
            }
            Debug.Log("gloves.getDamage():" + gloves.getDamage());
        }

        // Delay before the results panel; Invoke waits on scaled time, so it depends on
        // Time.timeScale.
        Invoke("ShowQOver", 1);
    }


    /// <summary>
    /// Target of the delayed Invoke calls in ShowQOver; it fires after the last star.
    /// </summary>
    void ShowCBtn()
    {

    }

    /// <summary>
    /// While PROGRESS, mirrors load progress in the slider. With activation held back, Unity's
    /// progress stops at 0.9, so reaching it schedules CompleteSlider and fills the bar. OnGUI can
    /// run more than once per frame, so several CompleteSlider calls may be queued; each sets the
    /// same flag.
    /// </summary>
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
        // Releasing activation lets the held scene load finish and replace the current scene.
        GameR.async.allowSceneActivation = true;
    }

    /// <summary>
    /// Switches to PROGRESS, which blocks button handling and turns on OnGUI polling; call it only
    /// after GameR.async has been set.
    /// </summary>
    public void ShowProgressUI()
    {
        GameR.SetGameState(GameState.PROGRESS);
        this.slider.gameObject.SetActive(true);

    }

    public void show_over_ad()
    {
    }
}
