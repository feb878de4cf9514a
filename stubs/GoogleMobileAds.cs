// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service that is not rebuilt.
// It reaches no network: LoadAd marks the ad loaded, and Show prints a line naming the ad unit.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}
	public enum AdSize { SmartBanner }
	public enum AdPosition { Top }

	// What banners and interstitials share.
	public class Ad {
		string adUnitId;
		bool loaded;
		public Ad (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () { Console.WriteLine ("Ad shown: " + adUnitId); }
	}
	public class BannerView : Ad {
		public BannerView (string adUnitId, AdSize size, AdPosition position) : base (adUnitId) { }
	}
	public class InterstitialAd : Ad {
		public InterstitialAd (string adUnitId) : base (adUnitId) { }
	}
}
