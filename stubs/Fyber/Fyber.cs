// Plain stand-in for the Fyber ad SDK (an ad service, not rebuilt): every request is answered with a blank ad
// of its format, and an ad that is started finishes at once with status OK.
using System;

namespace FyberPlugin
{
    public class Settings { }

    public class Fyber
    {
        public static Fyber With(string appId) { return new Fyber(); }
        public Fyber WithSecurityToken(string securityToken) { return this; }
        public Fyber WithManualPrecaching() { return this; }
        public Settings Start() { return new Settings(); }
    }

    public enum AdFormat { INTERSTITIAL, REWARDED_VIDEO }

    public enum AdStatus { OK }

    public class RequestError
    {
        public string Description;
    }

    public class AdResult
    {
        public AdFormat AdFormat;
        public AdStatus Status;
        public string Message;
    }

    public class Ad
    {
        public AdFormat AdFormat;

        public void Start()
        {
            FyberCallback.AdStarted?.Invoke(this);
            FyberCallback.AdFinished?.Invoke(new AdResult { AdFormat = AdFormat, Status = AdStatus.OK, Message = "blank ad" });
        }
    }

    public static class FyberCallback
    {
        public static Action<RequestError> RequestFail;
        public static Action<Ad> AdAvailable;
        public static Action<AdFormat> AdNotAvailable;
        public static Action<Ad> AdStarted;
        public static Action<AdResult> AdFinished;
    }

    public static class CacheManager
    {
        public static void StartPrecaching() { }
    }

    public static class FyberLogger
    {
        public static void EnableLogging(bool enable) { }
    }

    public class InterstitialRequester
    {
        public static InterstitialRequester Create() { return new InterstitialRequester(); }
        /// <summary>
        /// This stub calls AdAvailable at once inside Request and never calls AdNotAvailable or
        /// RequestFail, whereas the real Fyber SDK answers after its ad network replies and may
        /// report no ad.
        /// </summary>
        public void Request() { FyberCallback.AdAvailable?.Invoke(new Ad { AdFormat = AdFormat.INTERSTITIAL }); }
    }

    public class RewardedVideoRequester
    {
        public static RewardedVideoRequester Create() { return new RewardedVideoRequester(); }
        public RewardedVideoRequester NotifyUserOnCompletion(bool notify) { return this; }
        public void Request() { FyberCallback.AdAvailable?.Invoke(new Ad { AdFormat = AdFormat.REWARDED_VIDEO }); }
    }
}
