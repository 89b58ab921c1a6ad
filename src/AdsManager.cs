/*
 * Interstitial ads are held back by timers. Startup enables them after 240 seconds.
 * ShowInterstitial shows one only when ads are enabled and loaded, then disables ads and waits
 * another 300 seconds, until the shown count reaches maxInterstitials.
 */
using UnityEngine;
using System.Collections;

public class AdsManager : MonoBehaviour, IGameManager 
{
	private const int InterstitialAdType = 1;

	[HideInInspector]
	public bool adsActive;
	private int shownInterstitials = 0;
	private int maxInterstitials = 2;
    
	public ManagerStatus status { get; private set; }
    
	public void Startup()
	{
		status = ManagerStatus.Initializing;
		StartCoroutine (WaitToEnableAds (240f));
		status = ManagerStatus.Started;
	}
    
	public void PostStartup() {
		status = ManagerStatus.Ready;
	}

	public void ShowInterstitial()
	{
		if (adsActive && AppodealAds.Unity.Api.Appodeal.isLoaded (InterstitialAdType))
		{
			AppodealAds.Unity.Api.Appodeal.show (InterstitialAdType); // To show Interstitial
			shownInterstitials++;
			adsActive = false;
			// With maxInterstitials at 2, the first show sets the count to 1 and starts the wait
			// again. The second sets it to 2, so no wait is started.
			if (shownInterstitials < maxInterstitials)
			{
				StartCoroutine (WaitToEnableAds (300f));
			}
		}
	}
    
	private IEnumerator WaitToEnableAds (float time)
	{
		yield return new WaitForSeconds (time);
		adsActive = true;
	}
}
