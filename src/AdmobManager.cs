/*
 * Keeps one persistent Google Mobile Ads interstitial and bottom banner for the whole game. Every
 * load and display first checks two things: the PlayerPrefs key "noad" must not be 1, and the
 * device must have network reachability. Awake builds both ad objects, and Start loads them and
 * keeps the banner hidden. Scene code later calls BannerOn, BannerClose, BannerReset, AdmobOn or
 * AdmobInterstitial. AdRate_, set through AdRateSet, is a percentage: while it is 0, no banner is
 * shown and no random interstitial fires.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;


public class AdmobManager : MonoSingleton<AdmobManager>
{
    protected InterstitialAd interstitial;
    protected BannerView bannerView;

    protected string InterstitialID = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_ID";    
    protected string BannerViewID = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_ID";    
      
    /// <summary>
    /// True while the banner is treated as shown. BannerClose only hides the banner when this is
    /// set, and clears it.
    /// </summary>
    bool b_ad;
    /// <summary>
    /// Percentage from AdRateSet. It stays 0 until that call, so BannerOn and BannerReset return
    /// early until then.
    /// </summary>
    int AdRate_;

    void Awake()
    {
        InterstitialID = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_ID";
        BannerViewID = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_ID";

        interstitial = new InterstitialAd(InterstitialID);
        bannerView = new BannerView(BannerViewID, AdSize.Banner, AdPosition.Bottom);
    }

	void Start()
    {
        // Keeps the manager alive across scene loads, so the same ad objects are reused in every
        // scene.
        DontDestroyOnLoad(this);    

        if ((PlayerPrefs.GetInt("noad", 0) != 1) && (Application.internetReachability != NetworkReachability.NotReachable))
        {
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);

            AdRequest request_ = new AdRequest.Builder().Build();
            bannerView.LoadAd(request_);
            // The banner is requested up front but hidden until a scene calls BannerOn or
            // BannerReset.
            bannerView.Hide();
            b_ad = true;
        }
    }

    public void ResetAD()
    {
        if (!(Application.internetReachability == NetworkReachability.NotReachable))
        {
            if ((PlayerPrefs.GetInt("noad", 0) != 1))
            {
                // The old interstitial is destroyed before a new one is created and requested, so
                // only one instance is held.
                if (interstitial != null)
                    interstitial.Destroy();
                interstitial = new InterstitialAd(InterstitialID);
                AdRequest request = new AdRequest.Builder().Build();
                interstitial.LoadAd(request);
            }
        }
    }

    public void BannerReset()
    {
        if (AdRate_ == 0) return;

        if (PlayerPrefs.GetInt("noad", 0) == 1) return;

        if (Application.internetReachability == NetworkReachability.NotReachable) return;

        if (bannerView != null)
            bannerView.Destroy();
        bannerView = new BannerView(BannerViewID, AdSize.Banner, AdPosition.Bottom);
        
        b_ad = true;

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

        // The banner is shown only in the three roulette scenes named here and hidden in any other
        // scene.
        if (Application.loadedLevelName == "Roulette")
        {
            bannerView.Show();
        }
        else if (Application.loadedLevelName == "BonusRoullete")
        {
            bannerView.Show();
        }
        else if (Application.loadedLevelName == "LevelRoulette")
        {
            bannerView.Show();
        }
        else
            bannerView.Hide();
    }
    
    public void BannerOn()
    {
        if (AdRate_ == 0) return;                   //광고비율이 0이라면 보여주지 않겠다

        if (!(Application.internetReachability == NetworkReachability.NotReachable))    // 인터넷이 연결되어있다면
        {
            if ((PlayerPrefs.GetInt("noad", 0) != 1))
            {
                b_ad = true;
                bannerView.Show();
            }
        }
    }

    public void BannerClose()
    {        
        if(b_ad)
        {
            b_ad = false;
            bannerView.Hide();
        }  
    }

    public void AdmobOn()           //무조건 광고보여줌
    {
        if (!(Application.internetReachability == NetworkReachability.NotReachable))    // 인터넷이 연결되어있다면
        {
            int AdNoad = PlayerPrefs.GetInt("noad", 0);
           if (!(AdNoad == 1))
            {
                if (interstitial.IsLoaded())
                    interstitial.Show();
                else
                {
                    // When no ad is loaded, the interstitial is replaced and a new request is
                    // issued before Show is called.
                    ResetAD();
                    interstitial.Show();
                }
            }
        }
        else
            return;
    }

    public void AdmobInterstitial()      //AdRate_변수에 따라 광고가 보여질수도있고, 보여지지않을수도있다
    {
        if (!(Application.internetReachability == NetworkReachability.NotReachable))    // 인터넷이 연결되어있다면
        {
            if ((PlayerPrefs.GetInt("noad", 0) != 1))
            {
                // Range with int arguments returns 0 to 99, so AdRate_ acts as a percent chance.
                // With AdRate_ 30, draws 0 through 29 show an ad, which is 30 of 100.
                int random = UnityEngine.Random.Range(0, 100);
                if ((random < AdRate_))
                {
                    // The ad appears after a random 0.4 to 0.6 seconds. Invoke calls AdmobOn by
                    // its name, so renaming that method breaks this path.
                    float Randomrange = UnityEngine.Random.Range(400.0f, 600.0f);
                    Invoke("AdmobOn", Randomrange / 1000.0f);
                }
            }
        }
        else
            return;
    }

    public void AdRateSet(int AdPercent)
    {
        AdRate_ = AdPercent;
    }

    public bool isLoad()
    {
        if (!(Application.internetReachability == NetworkReachability.NotReachable))    // 인터넷이 연결되어있다면
        {
            // Rebuilds and requests the interstitial if it is null. IsLoaded then reports whether
            // an ad is ready right now.
            if (interstitial == null)
            {
                InterstitialID = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_ID";
                interstitial = new InterstitialAd(InterstitialID);
                AdRequest request = new AdRequest.Builder().Build();
                interstitial.LoadAd(request);
            }
            return interstitial.IsLoaded();
        }
        else
            return false;
    }
}
