// Stand-in for the mobile ad SDK (GoogleMobileAds.Api). An ad service is not rebuilt: nothing goes
// to the network. Banners keep whether they show and print a line when that changes;
// interstitials and the rewarded video load at once and play out as a viewer would watch them.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        readonly string name;
        AdSize(string name) { this.name = name; }
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        public override string ToString() { return name; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        public List<string> TestDevices { get; private set; }

        public class Builder
        {
            readonly List<string> devices = new List<string>();
            public Builder AddTestDevice(string deviceId) { devices.Add(deviceId); return this; }
            public AdRequest Build() { return new AdRequest { TestDevices = new List<string>(devices) }; }
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class BannerView
    {
        readonly AdPosition position;
        bool loaded, destroyed;
        public bool IsShowing { get; private set; }

        /// <summary>
        /// Ignores the unit id and size, which the SDK uses to request an ad.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

        /// <summary>A loaded banner shows, as the SDK's banners do.</summary>
        public void LoadAd(AdRequest request) { loaded = true; Show(); }

        public void Show() { Set(true); }

        public void Hide() { Set(false); }

        public void Destroy() { Set(false); destroyed = true; }

        void Set(bool show)
        {
            if (destroyed || !loaded || IsShowing == show) return;
            IsShowing = show;
            Console.WriteLine("[ad] " + position.ToString().ToLowerInvariant() + " banner " + (show ? "shown" : "hidden"));
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            Console.WriteLine("[ad] interstitial shown");
            loaded = false;
            // Closing is raised inside Show here; the SDK raises it when the viewer dismisses the
            // ad.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() { loaded = false; }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        bool loaded;

        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            // Loads at once and never fails; the SDK loads over the network and may raise
            // OnAdFailedToLoad.
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        /// <summary>Plays the video to its end: opening, started, rewarded, then closed.</summary>
        public void Show()
        {
            if (!loaded) return;
            Console.WriteLine("[ad] rewarded video shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            // The SDK passes the reward set for the ad unit; here it is always type retry, amount
            // 1.
            OnAdRewarded?.Invoke(this, new Reward { Type = "retry", Amount = 1 });
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        internal static void Reset() { instance = null; }
    }
}
