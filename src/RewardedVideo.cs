/*
 * Shows Appodeal rewarded video ads and grants gems when one finishes. Start registers this
 * component as the rewarded video listener. ShowRewardedVideo plays an ad if one is loaded;
 * otherwise it shows an error alert, plays a sound and logs an analytics event. Only the finished
 * callback acts; the other listener callbacks are empty.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

public class RewardedVideo : MonoBehaviour, IRewardedVideoAdListener
{
	void Start () {
		Appodeal.setRewardedVideoCallbacks (this);
	}

	public void ShowRewardedVideo() {
        if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        } else {
            UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.SOMETHING_WENT_WRONG]);
            Managers.Audio.PlaySound("ERROR_SOUND");

            AnalyticsHelper.CreateEvent("TRIED_AD", new Dictionary<string, object>{
                {"TRIED_AD", true}
            });
        }
	}

    public void onRewardedVideoLoaded() {
        
    }

    public void onRewardedVideoFailedToLoad() {
        
    }

    public void onRewardedVideoShown() {
        
    }

    public void onRewardedVideoClosed() {
        
	}

	/// <summary>
	/// The amount and name passed in are ignored; each finished ad grants 7 gems, and 7 is
	/// formatted into the localized obtained-gems text.
	/// </summary>
	public void onRewardedVideoFinished(int amount, string name) {
        int gemAmount = 7;
        
        Managers.Resources.AddResources ("GEM_RESOURCE", gemAmount);
        UIManagers.Shop.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.OBTAINED_GEMS], gemAmount));
        Managers.Audio.PlaySound("REWARD_SOUND");

        AnalyticsHelper.CreateEvent("AD_WATCHED", new Dictionary<string, object>{
            {"AD_WATCHED", true}
        });
    }
}
