/*
 * Wraps Google Mobile Ads banner and interstitial calls behind one persistent instance that other
 * scripts reach through the static instance field. Start creates and loads both ads, then shows
 * the banner. The Show, Hide, Destroy and readiness methods act on those objects, so the matching
 * Request call must run first. A debug flag turns each public method into a log-only call.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsScript : MonoBehaviour {

    /// <summary>
    /// Set by the first Awake; any later copy destroys its own GameObject.
    /// </summary>
    public static AdsScript instance = null;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Start sets this false, so the real ad calls run; when true, interstitialIsReady reports true
    /// without an ad.
    /// </summary>
    private bool debug;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;

        }
        if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start () {
        debug = false;
        DontDestroyOnLoad(this);
        RequestBanner();
        RequestInterstitial();
        ShowBanner();
    }
	
	public void RequestBanner()
    {
        if (debug)
        {
            Debug.Log("requestBanner");
            return;
        }
        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

 

    public void RequestInterstitial()
    {
        if (debug)
        {
            Debug.Log("requestInstantiater");
            return;
        }
        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        interstitial.LoadAd(new AdRequest.Builder().Build());

    }

    public void ShowBanner()
    {
        if (debug)
        {
            Debug.Log("showBanner");
            return;
        }
        bannerView.Show();
    }

    public void HideBanner()
    {
        if (debug)
        {
            Debug.Log("hideBanner");
            return;
        }
        bannerView.Hide();
    }

    public void ShowInterstitial()
    {
        if (debug)
        {
            Debug.Log("showInterstitial");
            return;
        }
        interstitial.Show();
    }

    public bool interstitialIsReady()
    {
        if (debug)
        {
            Debug.Log("intersitialIsReady");
            return true;
        }
        return interstitial.IsLoaded();
    }

    public void DestroyInterstitial()
    {
        if (debug)
        {
            Debug.Log("destroyInterstitial");
            return;
        }
        // After this, RequestInterstitial is what creates and loads a fresh object for the field.
        interstitial.Destroy();
    }

  


}
