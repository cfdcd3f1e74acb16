/*
 * Keeps one ad object alive across scene loads, holding top and bottom smart banners, an
 * interstitial and a rewarded video. Start creates both banners and loads them with a request that
 * lists test devices, then loads the interstitial and the rewarded video. Closing the interstitial
 * loads a new one, so one is ready for the next ShowInterstitial call. A granted reward sets the
 * public reward flag. When that video closes, Manager.instanca.youLostOnRestartLevelClick runs
 * after a delay, and BallUserControl.StartujIgru later reads and clears the flag. Banners and
 * interstitial are destroyed on quit and when this object is destroyed.
 */
using UnityEngine;
using System;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;



public class Admanager : MonoBehaviour
{
	/// <summary>
	/// Set by the first Awake. Later copies destroy themselves, so other scripts reach the ads only
	/// through this field.
	/// </summary>
	public static Admanager Instance;
	public BannerView bannerViewTop;
	public BannerView bannerViewBottom;
	private InterstitialAd interstitialView;
	private string bannerViewCA = "YOUR_BANNER_AD_UNIT_ID";
	private string interstitialAdCA = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private string rewardAdCA = "YOUR_REWARDED_AD_UNIT_ID"; 
	public RewardBasedVideoAd rewardAd;
	private bool InterAddShowed;
	[HideInInspector]
	public bool reward;
	private bool rewardBasedEventHandlersSet;

	/// <summary>
	/// Start builds the banners, so this must not be called before Start has run; until then
	/// bannerViewTop is null.
	/// </summary>
	public void BannerViewTopShow(bool s)
	{
		if (s) {
			bannerViewTop.Show();
		} else {
			bannerViewTop.Hide();
		}
	}
	public void BannerViewBottomShow(bool s)
	{
		if (s) {
			bannerViewBottom.Show();
		} else {
			bannerViewBottom.Hide();
		}
	}

	private void Awake()
	{
		// A second copy, such as one that comes with a reloaded scene, is removed at once, so only
		// the first keeps its ads and its reward flag.
		if (Instance)
			DestroyImmediate(gameObject);
		else
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	void Start()
	{
		reward = false;
		// Both banners use the same ad unit and the same request; only the screen position
		// differs.
		bannerViewTop = new BannerView(bannerViewCA, AdSize.SmartBanner, AdPosition.Top);
		bannerViewBottom = new BannerView(bannerViewCA, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
			.AddTestDevice("YOUR_TEST_DEVICE_ID_1")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_2")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_3")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_4")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_5")
			.Build();
		bannerViewTop.LoadAd(request);
		bannerViewBottom.LoadAd(request);
		interstitialView = new InterstitialAd(interstitialAdCA);
		interstitialView.OnAdClosed += HandleInterstitialAdClosed;
		// Load the interstitial with the request.
		requestNewInterstitial();
		requestNewReward();
	}
	/// <summary>
	/// Loading again on close keeps one interstitial queued for the next ShowInterstitial call.
	/// </summary>
	void HandleInterstitialAdClosed(object sender, EventArgs args)
	{
		requestNewInterstitial();
	}

	private void requestNewInterstitial()
	{

		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
			.AddTestDevice("YOUR_TEST_DEVICE_ID_1")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_2")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_3")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_4")
			.AddTestDevice("YOUR_TEST_DEVICE_ID_5")
			.Build();
		interstitialView.LoadAd(request);
	}

	/// <summary>
	/// The first call that finds an ad loaded only sets InterAddShowed and shows nothing; from the
	/// second such call on, the ad is shown. If nothing is loaded, a new load starts and nothing is
	/// shown this time.
	/// </summary>
	public void ShowInterstitial()
	{
		if (interstitialView.IsLoaded()) {
			if (!InterAddShowed) {
				InterAddShowed = true;
			} else {
				interstitialView.Show ();
			}
		} else {
			requestNewInterstitial();
		}
	}

	//________Start Reward__________
	public void requestNewReward()
	{
		// Get singleton reward based video ad reference.
		rewardAd = RewardBasedVideoAd.Instance;
          AdRequest adRequest = new AdRequest.Builder().Build();
		// The rewarded video object is a shared singleton, so its handlers are attached only once.
		// Without this flag, each reload would attach another copy and every event would run its
		// handler again.
		if (!rewardBasedEventHandlersSet)
		{
			// Called when an ad request has successfully loaded.
			rewardAd.OnAdLoaded += HandleRewardBasedVideoLoaded;
			// Called when an ad request failed to load.
			rewardAd.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
			// Called when an ad is shown.
			rewardAd.OnAdOpening += HandleRewardBasedVideoOpened;
			// Called when the ad starts to play.
			rewardAd.OnAdStarted += HandleRewardBasedVideoStarted;
			// Called when the user should be rewarded for watching a video.
			rewardAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
			// Called when the ad is closed.
			rewardAd.OnAdClosed += HandleRewardBasedVideoClosed;
			// Called when the ad click caused the user to leave the application.
			rewardAd.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
			rewardBasedEventHandlersSet = true;
		}
		// Load the rewarded video ad with the request.
        this.rewardAd.LoadAd(adRequest, rewardAdCA);
	}
	void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs e)
	{

	}
	void HandleRewardBasedVideoClosed(object sender, System.EventArgs e)
	{
		// Only a video that granted a reward leads to the delayed call. A video closed before its
		// reward leaves reward false, and nothing happens.
		if (reward) {
			StartCoroutine(AwInit(1.5f));
		}
	}
	/// <summary>
	/// Waits delay seconds (1.5 from the close handler) before calling Manager.
	/// </summary>
	IEnumerator AwInit(float delay)
	{
		yield return new WaitForSeconds(delay);
		Manager.instanca.youLostOnRestartLevelClick ();
	}
	void HandleRewardBasedVideoRewarded(object sender, Reward e)
	{

		string type = e.Type;
		double amount = e.Amount;
		// Any positive amount counts. The flag stays true until StartujIgru consumes it.
		if (amount > 0) {
			reward = true;
		}
	}
	void HandleRewardBasedVideoStarted(object sender, System.EventArgs e)
	{

	}
	void HandleRewardBasedVideoOpened(object sender, System.EventArgs e)
	{

	}
	void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{

	}

	void HandleRewardBasedVideoLoaded(object sender, System.EventArgs e)
	{

	}
	//_______End Reward_________
	private void OnApplicationQuit()
	{
		// Only the banners and the interstitial are destroyed here; the rewarded video singleton
		// is left as it is.
		if (bannerViewTop != null)
			bannerViewTop.Destroy();
		if (bannerViewBottom != null)
			bannerViewBottom.Destroy();
		if (interstitialView != null)
			interstitialView.Destroy();
	}
	void OnDestroy()
	{
		if (bannerViewTop != null)
			bannerViewTop.Destroy();
		if (bannerViewBottom != null)
			bannerViewBottom.Destroy();
		if (interstitialView != null)
			interstitialView.Destroy();	
	}
}
