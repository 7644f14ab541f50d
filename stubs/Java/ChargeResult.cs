// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.

namespace com.nirvana.channelagent
{
    /// <summary>
    /// A charge result, handed to the listener's onCharge.
    /// </summary>
    public class ChargeResult
    {
        public string OpenId = string.Empty;
        public string OpenKey = string.Empty;
        public string PayToken = string.Empty;
        public string Pf = string.Empty;
        public string PfKey = string.Empty;
        public string SessionId = string.Empty;
        public string SessionType = string.Empty;
        public string TimeStamp = string.Empty;
        public string Url = string.Empty;
        public string Error = string.Empty;
        public string OrderId = string.Empty;
        public string ProductId = string.Empty;
        public string[] DynamicParams = new string[0];

        public string GetOpenId() { return OpenId; }
        public string GetOpenKey() { return OpenKey; }
        public string GetPayToken() { return PayToken; }
        public string GetPf() { return Pf; }
        public string GetPfKey() { return PfKey; }
        public string GetSessionId() { return SessionId; }
        public string GetSessionType() { return SessionType; }
        public string GetTimeStamp() { return TimeStamp; }
        public string GetUrl() { return Url; }
        public string GetError() { return Error; }
        public string GetOrderId() { return OrderId; }
        public string GetProductId() { return ProductId; }
        public string[] GetDynamicParams() { return DynamicParams; }
    }
}
