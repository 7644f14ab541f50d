// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.

namespace com.nirvana.channelagent
{
    /// <summary>
    /// The platform's display flags and zone, answered by GetSdkInfo.
    /// </summary>
    public class SdkInfo
    {
        public int FacebookShow;
        public int MorePayShow;
        public int FacebookEffectShow;
        public int EvalShow;
        public string ZoneId = string.Empty;
        public bool Ready = true;

        public int GetFacebookShow() { return FacebookShow; }
        public int GetMorePayShow() { return MorePayShow; }
        public int GetFacebookEffectShow() { return FacebookEffectShow; }
        public int GetEvalShow() { return EvalShow; }
        public string GetSDKInfoZoneId() { return ZoneId; }
        public bool GetSDKInfoReady() { return Ready; }
    }
}
