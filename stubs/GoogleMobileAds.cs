// Stand-in for the Google Mobile Ads SDK's GoogleMobileAds.Api classes that the game uses; its enums and client
// interfaces are the first commit's own files under src/GoogleMobileAds. No ad service: every load succeeds, unless a
// test sets the rewarded video offline, and a shown ad is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class Reward : EventArgs { }

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => Engine.Print("ads: banner " + adUnitId + " loaded");

		public void Show() => Engine.Print("ads: banner shown");

		public void Hide() => Engine.Print("ads: banner hidden");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Engine.Print("ads: interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Engine.Print("ads: interstitial shown");
		}
	}

	/// <summary>
	/// A shown video rewards the viewer and closes on a later frame, after it has been watched.
	/// </summary>
	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public static bool offline;
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = !offline;
			Engine.Print("ads: rewarded video " + adUnitId + (offline ? " failed to load" : " loaded"));
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Engine.Print("ads: rewarded video shown");
			Engine.Schedule(null, 0, () =>
			{
				OnAdRewarded?.Invoke(this, new Reward());
				OnAdClosed?.Invoke(this, EventArgs.Empty);
				return null;
			});
		}
	}
}
