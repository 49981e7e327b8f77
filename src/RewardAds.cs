/*
 * Keeps a single instance across scene loads that initializes Unity Ads with the Android game ID
 * and shows a rewarded video on request. Start copies the ID. InitUnityRewardAds then logs and
 * returns early when the ID is empty, the platform is unsupported or Ads is already initialized.
 * CallRewarded shows the "rewardedVideo" placement only when it is ready. HandleShowResult sends a
 * finished view to Common.RewardSuccess and a skipped or failed one to Common.RewardFail.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardAds : MonoBehaviour
{
    /// <summary>
    /// Passed to Advertisement.Initialize and shown in the log line.
    /// </summary>
    bool testMode = false;

    private string rewardGameId;
    private string androidRewardGameId = "YOUR_UNITY_ADS_GAME_ID";
    private string iOSRewardGameId = string.Empty;

    public static RewardAds instance;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;

            // Lets the instance survive GameScene reloads; a copy placed in a reloaded scene
            // destroys itself.
            DontDestroyOnLoad(this.gameObject);
        }
        else if(instance != this)
        {
            Destroy(this.gameObject); 
        }
    }

    void Start()
    {
        rewardGameId = androidRewardGameId;
        InitUnityRewardAds();
    }

    private void InitUnityRewardAds()
    {
        if (string.IsNullOrEmpty(rewardGameId))
        {
            Debug.LogError("Failed to initialize Unity Reward Ads. Game ID is null or empty.");
            return;
        }

        if (!Advertisement.isSupported)
        {
            Debug.LogWarning("Unable to initialize Unity Reward Ads. Platform not supported.");
            return;
        }

        if (Advertisement.isInitialized)
        {
            Debug.Log("Unity Reward Ads is already initialized.");
            return;
        }

        Debug.Log($"Initialize Unity Reward Ads using Game ID {rewardGameId} with Test Mode {(testMode ? "enabled" : "disabled")}.");
        Advertisement.Initialize(rewardGameId, testMode);
    }

    public void CallRewarded()
    {
        string myPlacementId = "rewardedVideo";
        ShowOptions showOptions = new ShowOptions();
        showOptions.resultCallback = HandleShowResult;

        // When the placement is not ready nothing is shown and HandleShowResult never runs, so
        // neither reward callback fires.
        if (Advertisement.IsReady(myPlacementId))
        {
            Advertisement.Show(myPlacementId, showOptions);
        }
        else
        {
            Debug.Log("Unity Ads not ready !");
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded.");
                Common.RewardSuccess(); 
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                Common.RewardFail(); 
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                Common.RewardFail(); 
                break;
        }
    }


}
