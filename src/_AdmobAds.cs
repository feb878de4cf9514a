using UnityEngine;
using GoogleMobileAds.Api;

public class _AdmobAds : MonoBehaviour {
	/// <summary>
	/// The first instance to run Start claims this; later copies leave it unchanged.
	/// </summary>
	public static _AdmobAds Instance;
	public string adUnitIdBanner = "unused";
	public string adUnitIdInterstitial = "unused";
	private BannerView bannerView;
	private InterstitialAd interstitial;

	void Start () {
		if (Instance == null) {
			Instance = this;
		}
	
	}
	void Update () {
	
	}
	public void RequestBanner () {
		bannerView?.Destroy ();
		bannerView = new BannerView(adUnitIdBanner, AdSize.SmartBanner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
		bannerView.Show();
	}
	
	public void LoadInterstitial() {
		interstitial?.Destroy ();
		interstitial = new InterstitialAd(adUnitIdInterstitial);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public void ShowInterstitial () {
		// Shows only once the ad from the latest LoadInterstitial call has loaded; otherwise
		// nothing appears.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}
}
