/*
 * Public entry point for the channel SDK: most calls forward to AndroidChannelAgent, and callbacks
 * are stored here in internal static fields that the Android listener reads. Each setter replaces
 * the previous delegate rather than adding to it, and setting null silences that event because
 * each listener checks for null first. The static constructor creates the single UserData and
 * SdkData objects that both classes share for the life of the process.
 */
using UnityEngine;

namespace Nirvana
{
    public static class ChannelAgent
    {
        #region Event Callback Definition
        public delegate void LoginCallBack(LoginData loginData);
        public delegate void LogoutCallBack(string reason);

        public delegate void UserInfoRefreshAction(UserInfo userInfo);
        public delegate void DoExitAction();

        public delegate void ChargeCallBack(ChargeData chargedata);
        public delegate void PayCallBack(PayData payData);
        public delegate void PayResultVerifyCallBack(PayResultVerifyData verifyData);
        public delegate void InitCallBack(string result);
        #endregion

        #region Simple API

        public static void Init()
        {
            //我们目前只支持安卓
            AndroidChannelAgent.Init();
        }

        public static void Login()
        {
            AndroidChannelAgent.Login();
        }

        public static string GetAgentId()
        {
            return AndroidChannelAgent.GetAgentId();
        }

        public static void Logout()
        {
            AndroidChannelAgent.Logout();
        }

        public static void Charge(string orderid, string productId, int count = 1)
        {
            AndroidChannelAgent.Charge(orderid, productId, count);
        }

        public static void Pay(PayRequest request)
        {
            AndroidChannelAgent.Pay(request);
        }

        public static void OnPayResultVerify(string transactionKey, PayVerifyResult result)
        {

        }

        public static string GetProductId(string key)
        {
            return string.Empty;
        }
        
        public static void BehaviourTrigger(BehaviourType behaviour)
        {
            AndroidChannelAgent.BehaviourTrigger(behaviour);
        }

        public static bool SDKHasUpdateVoid()
        {
            return AndroidChannelAgent.SDKHasUpdateVoid();
        }
        
        public static   bool NeedHotCloud()
        {
            return AndroidChannelAgent.NeedHotCloud();
        }

        public static void OpenWebView(string url)
        {
            // Opens the URL through Unity's Application.OpenURL rather than the Java accessor, so
            // AndroidChannelAgent.OpenWebView is not reached from here.
            Application.OpenURL(url);
        }

        public static void FacebookActive(string type)
        {
            AndroidChannelAgent.FacebookActive(type);
        }

        public static SdkInfo GetSDKInfo()
        {
            // Refreshes the shared SdkData from Java before returning it; the same instance is
            // returned every time, so callers holding it see later refreshes.
            AndroidChannelAgent.GetSdkInfo();
            return SdkData;
        }

        public static void ConnectSdkGM()
        {
            AndroidChannelAgent.ConnectSdkGM();
        }

        public static void SdkShared(string sharedType) {
            AndroidChannelAgent.SdkShared(sharedType);
        }

        #endregion

        #region Set CallBack Function

        /// <summary>
        /// Replaces any earlier login callback; it runs through ToMainThread.PostTask after the SDK
        /// reports a login.
        /// </summary>
        public static void SetLoginCallBack(LoginCallBack loginCallback)
        {
            ChannelAgent.loginCallback = loginCallback;
        }

        public static void SetLogoutCallBack(LogoutCallBack logoutCallback)
        {
            ChannelAgent.logoutCallback = logoutCallback;
        }

        /// <summary>
        /// The delegate receives ChannelAgent.UserData and should set its fields;
        /// AndroidChannelAgent sends that object to Java right after it returns, before Login,
        /// Logout, Charge, Pay and BehaviourTrigger.
        /// </summary>
        public static void SetUserInfoRefreshAction(UserInfoRefreshAction userInfoRefreshAction)
        {
            ChannelAgent.userInfoRefreshAction = userInfoRefreshAction;
        }

        public static void SetDoExitAction(DoExitAction doExitAction)
        {
            ChannelAgent.doExitAction = doExitAction;
        }

        public static void SetChargeCallBack(ChargeCallBack chargeCallback)
        {
            ChannelAgent.chargeCallback = chargeCallback;
        }

        public static void SetPayCallBack(PayCallBack payCallback)
        {
            ChannelAgent.payCallback = payCallback;
        }

        public static void SetInitCallBack(InitCallBack initCallback)
        {
            ChannelAgent.initCallback = initCallback;
        }

        #endregion

        #region Callback Field

        /// <summary>
        /// Read by AndroidChannelAgent's listener; each starts null, and a null field means that
        /// event is dropped.
        /// </summary>
        internal static LoginCallBack loginCallback = null;
        internal static LogoutCallBack logoutCallback = null;
        internal static UserInfoRefreshAction userInfoRefreshAction = null;
        internal static DoExitAction doExitAction = null;
        internal static ChargeCallBack chargeCallback = null;
        internal static PayCallBack payCallback = null;
        internal static InitCallBack initCallback = null;

        #endregion

        /// <summary>
        /// Runs once before the class is first used, so UserData and SdkData are never null when
        /// read through ChannelAgent.
        /// </summary>
        static ChannelAgent()
        {
            UserData = new UserInfo();
            SdkData = new SdkInfo();
        }

        /// <summary>
        /// Private setters keep these two objects fixed; other code updates them in place instead
        /// of replacing them.
        /// </summary>
        internal static UserInfo UserData { get; private set; }
        internal static SdkInfo SdkData { get; private set; }
    }
}
