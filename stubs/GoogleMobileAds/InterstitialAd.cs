// Stand-in for the GoogleMobileAds SDK (AdMob): only what Ads.cs calls. There is no ad network
// here: LoadAd makes the ad loaded, Show prints it and closes it, as a viewer would, and Destroy
// unloads it.
using System;

namespace GoogleMobileAds.Api
{
	/// <summary>A request for an ad.</summary>
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build(){
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	/// <summary>A full-screen ad.</summary>
	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		/// <summary>Never raised: with no ad network, loading does not fail.</summary>
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId){
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request){
			loaded = true;
		}

		public bool IsLoaded(){
			return loaded;
		}

		public void Show(){
			Console.WriteLine("Interstitial " + adUnitId + " shown");
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy(){
			loaded = false;
		}
	}
}
