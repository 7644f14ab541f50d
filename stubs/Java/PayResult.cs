// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.

namespace com.nirvana.channelagent
{
    /// <summary>
    /// A payment result, handed to the listener's onPay.
    /// </summary>
    public class PayResult
    {
        public string SessionId = string.Empty;
        public string TimeStamp = string.Empty;
        public string Error = string.Empty;
        public string UserData = string.Empty;

        public string GetSessionId() { return SessionId; }
        public string GetTimeStamp() { return TimeStamp; }
        public string GetError() { return Error; }
        public string GetUserData() { return UserData; }
    }
}
