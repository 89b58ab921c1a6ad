// Stand-in for the Appodeal ad SDK: no ad is ever loaded unless a test's own call says so
// (SetLoaded); show on a loaded rewarded video calls the listener's onRewardedVideoFinished.
using System.Collections.Generic;

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed();
    }
}

namespace AppodealAds.Unity.Api
{
    using AppodealAds.Unity.Common;

    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int BANNER = 4;
        public const int REWARDED_VIDEO = 128;

        static readonly HashSet<int> loaded = new HashSet<int>();
        static IRewardedVideoAdListener rewardedListener;
        public static string appKey { get; private set; }
        public static int initializedTypes { get; private set; }
        /// <summary>Each ad type shown, in order.</summary>
        public static readonly List<int> shown = new List<int>();

        public static void initialize(string key, int adTypes) { appKey = key; initializedTypes = adTypes; }
        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { rewardedListener = listener; }

        /// <summary>Only a test's own call makes an ad of that type available (once).</summary>
        public static void SetLoaded(int adTypes, bool isLoaded)
        {
            foreach (int type in new[] { INTERSTITIAL, BANNER, REWARDED_VIDEO })
                if ((adTypes & type) != 0) { if (isLoaded) loaded.Add(type); else loaded.Remove(type); }
        }

        public static bool isLoaded(int adTypes)
        {
            foreach (int type in loaded) if ((adTypes & type) != 0) return true;
            return false;
        }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes)) return false;
            shown.Add(adTypes);
            SetLoaded(adTypes, false);
            if ((adTypes & REWARDED_VIDEO) != 0 && rewardedListener != null)
            {
                rewardedListener.onRewardedVideoShown();
                rewardedListener.onRewardedVideoFinished(7, "gems");
                rewardedListener.onRewardedVideoClosed();
            }
            return true;
        }
    }
}
