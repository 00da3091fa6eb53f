// Stand-in for Unity Ads (not the ad service): every ad that is shown plays to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool hidden, complete;
        public static bool isInitialized { get; private set; }
        public static bool isShowing { get; private set; }

        public static void Initialize(string appId, bool testMode) { isInitialized = true; }

        public static bool isReady() { return isInitialized && !isShowing; }

        /// <summary>Plays the ad to its end and closes it, then reports Finished.</summary>
        public static void Show(string zoneId, ShowOptions options)
        {
            isShowing = true;
            Console.WriteLine("an ad plays to its end");
            isShowing = false;
            hidden = complete = true;
            options.resultCallback(ShowResult.Finished);
        }

        public static bool IsHide() { return hidden; }
        public static bool IsvideoComplete() { return complete; }
    }
}
