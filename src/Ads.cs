using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class Ads : MonoBehaviour {

	private bool testMode = false;
	
	private string admobAdsId;
	
	private InterstitialAd interstitial;
	
	public static Ads instance;
	
	private string androidAdmobId = "YOUR_ADMOB_INTERSTITIAL_ID";
	private string iosAdmobId = string.Empty;
	
	
	void Awake ()
	{
		// First instance survives scene loads; any later copy destroys itself so only one ad
		// manager exists.
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if(instance != this)
		{
			Destroy(gameObject);
		}
	}
	
	void Start () {
		admobAdsId = androidAdmobId;
		
		
	}
	
	public void RequestInterstitial()  {
		// Each call builds a new interstitial and destroys the previous one; call before
		// ShowInterstitial.
		if (interstitial != null)
		{
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(admobAdsId);

		AdRequest request = new AdRequest.Builder().Build();
		// Load the ad with our request
		interstitial.LoadAd(request);
		
	}
	
	public void ShowInterstitial()
	{
		
		// Nothing is shown until the ad has loaded; an unrequested interstitial field here is
		// null.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	
	private void reloadAdmob()
	{
	}
}
