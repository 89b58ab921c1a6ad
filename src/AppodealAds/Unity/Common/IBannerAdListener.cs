/*
 * Callbacks an object implements to hear that a banner ad loaded, failed to load, was shown or was
 * clicked.
 */
namespace AppodealAds.Unity.Common
{
	public interface IBannerAdListener
	{
		void onBannerLoaded ();
		void onBannerFailedToLoad ();
		void onBannerShown ();
		void onBannerClicked ();
	}
}
