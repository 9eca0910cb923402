/*
 * On Android, loads an interstitial ad each time the scene starts and shows it on every second
 * start. A counter stored in PlayerPrefs flips between 0 and 1 on each start. Update waits until
 * the ad has loaded and shows it once when the counter is 1. The event handlers only log, and
 * OnDestroy releases the interstitial.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	/// <summary>
	/// Keeps Show from being called more than once per scene load.
	/// </summary>
	private bool isAdShown;
	private BannerView bannerView;
	private InterstitialAd interstitial;
	int AdCount;

	//================================
	
	public void Start()
	{
		if (Application.platform == RuntimePlatform.Android) {
			// The default is the field's own value, which is 0 on the first run.
			AdCount = PlayerPrefs.GetInt("AdCount", AdCount);
			isAdShown=false;
			// The counter flips on each start: the first start reads 0 and stores 1, so the ad
			// shows, and the next start reads 1 and stores 0.
			if (AdCount>=1) {
				AdCount=0;
			} else {
				AdCount++;
			}
			PlayerPrefs.SetInt("AdCount", AdCount);

			// The ad is requested even on starts where AdCount is 0 and it will not be shown.
			this.RequestInterstitial (); //interstitial
		}
	}

	//================================

	void Update() {
		if (Application.platform == RuntimePlatform.Android) {
			// Polled every frame because the ad loads asynchronously, and the same Android check
			// as in Start guarantees interstitial has been created.
			if (!isAdShown)
			if (interstitial.IsLoaded())
			if (AdCount==1) {
				isAdShown=true;
				interstitial.Show (); 
			}
		}
	}


	//================================

	void OnDestroy() {
		// Releases this load's ad, so that ads and their handlers don't pile up across reloads.
		if (interstitial != null) interstitial.Destroy();
	}

	//================================

	private void RequestInterstitial()
	{
		string ID="YOUR_AD_UNIT_ID";
		
		// All handlers are attached before LoadAd, so the load events reach them.
		interstitial = new InterstitialAd(ID);
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		interstitial.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Builds the ad request with a fixed birthday and an extra keyed color_bg.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.SetBirthday (new DateTime (1985, 1, 1))
				.AddExtra ("color_bg", "9B30FF")
				.Build ();
		
	}

	/// <summary>
	/// Shows the ad only if it has loaded, and otherwise logs that it is not ready.
	/// </summary>
	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}
	
	#region Banner callback handlers
	
	/// <summary>
	/// Banner handlers write each event to the console.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}
	
	/// <summary>
	/// The failure message from the SDK is appended to the log line.
	/// </summary>
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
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
	
	/// <summary>
	/// Interstitial handlers, attached in RequestInterstitial, only log, because showing is driven
	/// by polling in Update.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "+ args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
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
}
