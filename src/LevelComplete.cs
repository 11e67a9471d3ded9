/*
 * Runs when a level ends. Start reads the level, star count and XP from TrainController, scales
 * that level's Money reward by stars, and adds it to the saved TotalMoney. It also keeps the best
 * star count in the saved StarsSaved array and unlocks the next level when the current one was the
 * newest. It then animates stars and buttons, and after 0.75 seconds asks AdManager for the
 * completion-page ad. Button handlers load the menu or train selection, grant coins for the gift,
 * rating or reward video, and show the rating panel once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour {

    public GameObject[] Stars;
    int starsCollected;
    int XP;
    public Text XPText, RewardText;
    public GameObject[] AllButtons;
    int LevelsUnlocked;
    public int[] Money;
    public GameObject FreeGift;
    public GameObject RatePanel, RateChild, RateBtn;
    /// <summary>
    /// Replaced from TrainController in Start; ShowAd indexes Money with it, so Start must run
    /// before it.
    /// </summary>
    int curLevel = 3;
    public int[] StarsArray = new int[50];

    public void Share()
    {
        AdManager.instance.FacebookShare(0);
    }

    public void mGames()
    {
        AdManager.instance.ShowMoreGames();
    }
    

    public void ShowAd()
    {
        AdManager.instance.RunActions(AdManager.PageType.LC, curLevel, Money[curLevel - 1]);
    }

    // Use this for initialization
    void Start()
    {
        if (BGSoundManager.instance)
        {
            BGSoundManager.instance.ChangeBGMusic(2, false);
            BGSoundManager.instance.Sources[0].Play();
            BGSoundManager.instance.Sources[1].Stop();
        }


        LevelsUnlocked   = PlayerPrefs.GetInt("LevelsUnlocked");
        starsCollected = TrainController.instance.LevelStars;
        XP = TrainController.instance.TotalXP;
        curLevel = TrainController.instance.CurLevel;

       Debug.Log( "CL: " + curLevel + "UL: " +PlayerPrefs.GetInt("LevelsUnlocked"));

        // Scales the reward by stars. For a base of 100, two stars give 75, one gives 50 and none
        // gives 33 after the cast truncates. Any other count leaves the reward unchanged.
        switch (starsCollected)
        {
            case 3:
                Money[curLevel - 1] = Money[curLevel - 1] + 0;
                break;

            case 2:
                Money[curLevel - 1] = (int)(Money[curLevel - 1] * 0.75f);
                break;

            case 1:
                Money[curLevel - 1] = (int)(Money[curLevel - 1] * 0.50f);
                break;

            case 0:
                Money[curLevel - 1] = (int)(Money[curLevel - 1] * 0.33333334f);
                break;
        }

        PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") + Money[curLevel - 1]);

        StarsArray = PlayerPrefsX.GetIntArray("StarsSaved");

        // Stores only an improvement, so replaying with fewer stars never lowers the saved best.
        if (StarsArray[curLevel - 1] < starsCollected)
        {
            StarsArray[curLevel - 1] = starsCollected;
        }

        PlayerPrefsX.SetIntArray("StarsSaved", StarsArray);

        // Only finishing the highest unlocked level opens the next one.
        if (curLevel == LevelsUnlocked)
        {
            Debug.Log("Increase Level");
            PlayerPrefs.SetInt("LevelsUnlocked", curLevel + 1);
        }
        StartCoroutine(ShowStars(starsCollected));

        XPText.text = ": " + XP;
        RewardText.text = ": " + Money[curLevel - 1];

        for (int i = 0; i < AllButtons.Length; i++)
        {
            iTween.ScaleFrom(AllButtons[i], iTween.Hash("x", 0.4f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        }

        // Delayed so the ad request comes after the screen has started animating; it passes the
        // already scaled reward.
        Invoke("ShowAd", 0.75f);
    }


    /// <summary>
    /// Waits half a second, then reveals stars one at a time 0.3 seconds apart, each scaling in
    /// from 1.5 wide.
    /// </summary>
    IEnumerator ShowStars(int stars)
    {
        yield return new WaitForSeconds(0.5f);

        for (int i = 0; i < stars; i++)
        {
            Stars[i].SetActive(true);
            iTween.ScaleFrom(Stars[i], iTween.Hash("x", 1.5f, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad));
            yield return new WaitForSeconds(0.3f);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CloseFreeGift()
    {
        PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") + 500);
        FreeGift.SetActive(false);
    }

    public void GoHome()
    {
        Application.LoadLevel("Menu");
    }

    public void CloseRate()
    {
        RatePanel.SetActive(false);
        Application.LoadLevel("TrainSelection");
    }

    /// <summary>
    /// PERFORM ACTIONS ON NEXT LEVEL
    /// </summary>
    public void NextLevel()
    {
        // Uses LevelsUnlocked as read in Start, before any increment. The Rate key is set before
        // the panel opens, so later calls go straight to train selection.
        if (LevelsUnlocked == 10 && !PlayerPrefs.HasKey("Rate"))
        {
            PlayerPrefs.SetInt("Rate", 1);
            RatePanel.SetActive(true);
            iTween.ScaleFrom(RateBtn, iTween.Hash("x", 0.2f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.PunchRotation(RateChild, iTween.Hash("z", 3, "time", 1.1f, "easetype", iTween.EaseType.easeInOutElastic));
        }
        else
        {
            Application.LoadLevel("TrainSelection");
        }
    }
   
    public void watchVideoLC()
    {
        Debug.Log("WatchVideo Clicked LC");
        AdManager.instance.ShowRewardVideo(1000,AdManager.RewardType.Coins);
    }

    /// <summary>
    /// Closes the panel and grants 1000 coins before opening the store page.
    /// </summary>
    public void Rate()
    {
        RatePanel.SetActive(false);
        PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") + 1000);
        Application.OpenURL("market://details?id=com.example.trainsimulatorgame");
    }
    
}
