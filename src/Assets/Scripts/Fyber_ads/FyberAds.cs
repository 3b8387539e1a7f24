/*
 * Starts the Fyber ad SDK, requests one interstitial and one rewarded video, and keeps the ad
 * objects the SDK reports as ready so other scripts can play them. Awake starts the SDK with
 * manual precaching, and Start, which Unity runs after Awake, begins precaching and sends the
 * first requests. The static FyberCallback events fill or clear the two ad fields: an available ad
 * is stored, while a not-available or started report clears it. Showing an ad also clears its
 * field, so RequestingInterstitial or RewardVideoRequester must run again before that format can
 * play a second time.
 */
using UnityEngine;
using FyberPlugin;

public class FyberAds : MonoBehaviour
{
	/// <summary>
	/// Holds the last interstitial reported available; null means none is ready to show.
	/// </summary>
	private FyberPlugin.Ad InterstitalAd;
	private FyberPlugin.Ad rewardedVideoAd;

	private string appId;
	private string securityToken;
	public bool VideoAd_bool = false;
	public bool ad_In = false;
	void Awake(){
		appId = "YOUR_APP_ID";
		securityToken = "YOUR_SECURITY_TOKEN";
		Fyber
			.With(appId)
			.WithSecurityToken(securityToken)
			.WithManualPrecaching()
			.Start();
	}
	void OnEnable ()
	{
		// The callbacks are static events, so handlers are added here and removed in OnDisable to
		// stop a disabled or destroyed component from receiving them.
		FyberCallback.RequestFail += OnRequestFail;
		FyberCallback.AdAvailable += OnAdAvailable;
		FyberCallback.AdNotAvailable += OnAdNotAvailable;
		FyberCallback.AdStarted += OnAdStarted;
		FyberCallback.AdFinished += OnAdFinished;
	}

	void OnDisable ()
	{
		FyberCallback.AdAvailable -= OnAdAvailable;
		FyberCallback.RequestFail -= OnRequestFail;
		FyberCallback.AdStarted -= OnAdStarted;
		FyberCallback.AdFinished -= OnAdFinished;
		FyberCallback.AdNotAvailable -= OnAdNotAvailable;
	}

	void Start ()
	{
		CacheManager.StartPrecaching();
		FyberLogger.EnableLogging(false);
		InterstitialRequester
			.Create()
				.Request();
		RewardedVideoRequester.Create()
			.NotifyUserOnCompletion(false)
				.Request();
	}

	void Update ()
	{

	}

	void OnAdStarted (Ad ad)
	{
		// Clearing the stored ad once it starts stops a second Start call on the same ad object.
		switch (ad.AdFormat)
		{
		case AdFormat.INTERSTITIAL:
            InterstitalAd = null;
            break;
        case AdFormat.REWARDED_VIDEO:
            rewardedVideoAd = null;
            break;
        default:
            break;
        }

    }
    void OnAdFinished (AdResult result)
    {
        Debug.Log(string.Format("OnAdFinished. Ad {0} finished with status: {1} and message: {2}",
                                result.AdFormat, result.Status, result.Message));
        switch (result.Status)
        {
        case AdStatus.OK:
            switch (result.AdFormat)
            {
            case AdFormat.INTERSTITIAL:
                break;
            case AdFormat.REWARDED_VIDEO:
                break;
			default:
				break;
			}
            break;
        default:
            break;
        }
    }

    public void RequestingInterstitial()
    {
        Debug.Log ("HERE WE ARE REQUESTING THE ADS");
        InterstitialRequester
            .Create()
            .Request();
    }

    public void RewardVideoRequester()
    {
        RewardedVideoRequester.Create()
            .NotifyUserOnCompletion(false)
                .Request();
    }
    public void ShowInterstitial()
    {
		// Does nothing when no interstitial is ready, so callers need not check first.
		if (InterstitalAd != null) {
			InterstitalAd.Start ();
			InterstitalAd = null;
		} 
    }
    public void RewardInterstitial()
    {
        if (rewardedVideoAd != null)
        {
            rewardedVideoAd.Start();
            rewardedVideoAd = null;
        }
    }
    void OnAdAvailable (Ad ad)
    {
        switch (ad.AdFormat)
        {
        case AdFormat.INTERSTITIAL:
            InterstitalAd = ad;
            break;
        case AdFormat.REWARDED_VIDEO:
           rewardedVideoAd = ad;
            break;
        default:
            break;
        }
    }

    void OnAdNotAvailable (AdFormat adFormat)
    {
        switch (adFormat)
        {
        case AdFormat.REWARDED_VIDEO:
            rewardedVideoAd = null;
            break;
        case AdFormat.INTERSTITIAL:
            InterstitalAd = null;
            break;
        default:
            break;
		}
	}

	// Request fail callback
	void OnRequestFail(RequestError error)
	{
		// A failed request sets Time.timeScale back from 0 to 1 so a frozen game resumes.
		if (Time.timeScale == 0) 
		{
			Time.timeScale = 1;
		}
		Debug.Log("OnRequestError: " + error.Description);
	}
    public bool IsRewardedVideoAvailable()
    {
        if (rewardedVideoAd != null)
        {
            return true;
        }
        return false;
    }
}
