// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad is shown; the result handed to the
// callback is the one the host's ad viewer gives.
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
        static bool initialized;
        /// <summary>What the viewer does with the next video: set by the host.</summary>
        public static ShowResult ViewerResult = ShowResult.Finished;
        public static bool isSupported { get { return true; } }
        public static void Initialize(string gameId, bool testMode) { initialized = true; }
        public static bool isReady() { return initialized; }
        public static bool isReady(string zone) { return initialized; }
        public static void Show(string zone, ShowOptions options)
        {
            Debug.Log("(video ad " + zone + ": " + ViewerResult + ")");
            options?.resultCallback?.Invoke(ViewerResult);
        }
    }
}
