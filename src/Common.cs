/*
 * Static helpers that other code calls for saved integers, sounds, interstitial ads, the store
 * link and reward results. Most of them forward to the static instances of AudioPlay, Ads,
 * RewardAds or GameController, so those objects must exist before these helpers are called.
 */
using UnityEngine;

public class Common : MonoBehaviour {

	public static int LETTER_ZORDER = 20;
	
	public static string FIRST_PLAY = "FIRST_PLAY";
	public static string NUM_HINT = "NUM_HINT";
	
	
	public static string CURR_LEVEL = "CURR_LEVEL";
	
	public static int MAX_LEVEL = 245;
	
	public static string androidUrl = "https://play.google.com/store/apps/details?id=com.example.wordpuzzle";
	
	
	
	

	/// <summary>
	/// Returns 0 for a key that was never saved, so a new player reads 0 for each key.
	/// </summary>
	public static int GetInt(string keyStr)
	{
		int re = 0;
		if (PlayerPrefs.HasKey(keyStr))
		{
			re = PlayerPrefs.GetInt(keyStr);
		}
		return re;
	}
	
	/// <summary>
	/// Saves right after each write so the value is written out straight away.
	/// </summary>
	public static void SetInt(string keyStr, int val)
	{
		PlayerPrefs.SetInt (keyStr, val);
		PlayerPrefs.Save ();
	}
	
	
	
	public static void ClickSound()
	{
		AudioPlay.instance.PlayClick();
	}
	
	public static void WrongSound()
	{
		AudioPlay.instance.PlayWrong();
	}
	
	public static void RightSound()
	{
		AudioPlay.instance.PlayRight();
	}
	
	
	
	
	
	/// <summary>
	/// ShowAds depends on this having run first, since ShowInterstitial works on the ad that
	/// RequestInterstitial creates.
	/// </summary>
	public static void CreateAds()
	{
		Ads.instance.RequestInterstitial();
	}
	public static void ShowAds()
	{
		Ads.instance.ShowInterstitial();
	}
	
	
	
	
	public static void Rate()
	{
		Application.OpenURL(androidUrl);
	}
	
	public static void RewardRequest()
	{
		RewardAds.instance.CallRewarded();
	}
	
	
	/// <summary>
	/// A finished rewarded ad gives the player 5 hints.
	/// </summary>
	public static void RewardSuccess()
	{
		GameController.Inst.HintBonus(5);
	}
	
	public static void RewardFail()
	{
	}
}
