// Stand-in for the Google Mobile Ads plug-in, not rebuilt: LoadAd marks an ad loaded, Show prints its unit.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}
	public enum AdSize { SmartBanner }
	public enum AdPosition { Top }

	public class Ad {
		string adUnitId;
		bool loaded;
		public Ad (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public void Destroy () { loaded = false; }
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
