// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.
using java.util;

namespace com.nirvana.channelagent
{
    /// <summary>
    /// A sign-in result, handed to the listener's onLogin.
    /// </summary>
    public class LoginResult
    {
        public string AccountId = string.Empty;
        public string Token = string.Empty;
        public string UserName = string.Empty;
        public string Error = string.Empty;
        public string TimeStamp = string.Empty;
        public string[] DynamicParams = new string[0];
        public readonly HashMap CustomArray = new HashMap();

        public string GetAccountId() { return AccountId; }
        public string GetToken() { return Token; }
        public string GetUserName() { return UserName; }
        public string GetError() { return Error; }
        public string GetTimeStamp() { return TimeStamp; }
        public string[] GetDynamicParams() { return DynamicParams; }
        public HashMap GetCustomArray() { return CustomArray; }
    }
}
