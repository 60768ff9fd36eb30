/*
 * Wraps the Google Mobile Ads SDK for a banner, an interstitial and a rewarded video. Start
 * initializes the SDK, hooks logging handlers onto the shared rewarded-video instance, and loads a
 * bottom banner and an interstitial. The public Request and Show wrappers let other scripts load
 * and show ads later, and every load builds its request through CreateAdRequest. A missing
 * interstitial is only logged. A missing rewarded video calls nointernet, and a granted reward
 * calls Givereward, both on the Gamemanager found through an object named "Gamemanger".
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Smoothed frame time, kept by Update as an exponential moving average.
    /// </summary>
    private float deltaTime = 0.0f;
    /// <summary>
    /// Static, so one value is shared by every instance, and the property only lets other code
    /// write it.
    /// </summary>
    private static string outputMessage = string.Empty;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }
    public void Start()
    {

        string appId = "YOUR_ADMOB_APP_ID";

        // Initialize the Google Mobile Ads SDK.
        MobileAds.SetiOSAppPauseOnBackground(true);
        // Initialization comes before any ad object below is created or loaded.
        MobileAds.Initialize(appId);
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        // The load-failure handlers for all three ad types only log, so nothing here retries a
        // failed load; a fresh Request call is needed.
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.
                HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication +=
                this.HandleRewardBasedVideoLeftApplication;

        // Only the banner and interstitial load here. The rewarded video is first requested by
        // Gamemanager's Start through RequestReward, which needs rewardBasedVideo already set by
        // this Start.
        loadbanner();
        RequestFullbanner();

        

    }

    public void Update()
    {
        // Moves 10% of the way toward the latest frame time each frame. From 0, a 0.02 s frame
        // gives 0.002, and the next 0.02 s frame gives 0.002 + 0.018 × 0.1 = 0.0038.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

    }

    public void loadbanner()
    {
        RequestBanner();
    }
    public void Destroybanner()
    {
        // Needs bannerView set by RequestBanner, which Start runs through loadbanner.
        bannerView.Destroy();
    }
    public void RequestFullbanner()
    {


        // Each call destroys the current interstitial, loaded or not, and starts loading a new
        // one.
        RequestInterstitial();
    }

    public void ShowFullbanner()
    {


        // Nothing in this class requests another interstitial after one is shown. A new one comes
        // only from a later RequestFullbanner call, such as the one in Gamemanager's Start.
        ShowInterstitial();
    }
    public void RequestReward()
    {

        RequestRewardBasedVideo();
    }

    public void ShowReward()
    {

        ShowRewardBasedVideo();
    }


    private AdRequest CreateAdRequest()
    {
        // A fresh request is built for every load and used by all three ad types. Devices listed
        // with AddTestDevice receive test ads.
        return new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }


    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        // Clean up banner ad before creating a new one.
        if (this.bannerView != null)
        {
            // Destroying the previous banner first keeps a repeated call from leaving an earlier
            // banner view alive beside the new one.
            this.bannerView.Destroy();
        }

        // A smart banner sized to the screen width and anchored at the bottom edge.
        this.bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        this.bannerView.LoadAd(this.CreateAdRequest());
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Clean up interstitial ad before creating a new one.
        if (this.interstitial != null)
        {
            // Same replace-on-request rule as the banner: the old interstitial is destroyed even
            // if it was loaded and never shown.
            this.interstitial.Destroy();
        }

        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        // The rewarded video is one shared SDK instance, so this loads into it instead of creating
        // a new object. The ad unit id travels with each load.
        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }

    private void ShowInterstitial()
    {
        // An interstitial that is not loaded is skipped and only logged, so leaving a scene before
        // it loads shows nothing.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
    }

    private void ShowRewardBasedVideo()
    {
        // The video must already be loaded, which needs an earlier RequestReward call.
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            // Find matches the exact name "Gamemanger". With no such active object it returns
            // null, and this line throws before the log below.
            GameObject.Find("Gamemanger").GetComponent<Gamemanager>().nointernet();
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }
    #region Banner callback handlers

    /// <summary>
    /// The banner and interstitial handlers, and every rewarded-video handler except the reward
    /// one, only print to the log.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {



        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
        
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {

            MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Revives the run on the Gamemanager found by the same exact name. The reward type and
        // amount are only logged.
        GameObject.Find("Gamemanger").GetComponent<Gamemanager>().Givereward();
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion
}
