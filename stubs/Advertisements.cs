// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service. A video "plays" as a printed line
// and ends Finished, unless the host has set Host.NextVideo to Skipped or Failed for the next one.
using System;
using Stubs;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static string gameId { get; internal set; }

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
            Host.Print("Unity Ads: initialised " + gameId);
        }

        public static bool IsReady() => gameId != null;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = Host.NextVideo;
            Host.NextVideo = ShowResult.Finished;
            Host.Print("Unity Ads: video '" + placementId + "' " + result);
            showOptions.resultCallback(result);
        }
    }
}
