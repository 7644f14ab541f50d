using System;
using UnityEngine;

namespace Nirvana
{      
    /// <summary>
    /// Android implementation; all calls go through one cached Java accessor singleton.
    /// </summary>
    static class AndroidChannelAgent
    {
        private static AndroidJavaObject activity;
        #region Event Callback Variable
        /// <summary>
        /// Created once and registered with the Java side when the accessor is first obtained.
        /// </summary>
        private static ChannelAgentEventListener javaListener = new ChannelAgentEventListener();
        #endregion

        #region API Implement
        internal static void Init()
        {
            AndroidJavaObject activity = GetActivity();

            activity.Call("Init");
        }

        /// <summary>
        /// Player details are sent first so the platform has the current role when it handles the
        /// charge.
        /// </summary>
        internal static void Charge(string orderid, string productId, int count = 1)
        {
            OnUserInfoGet();
            AndroidJavaObject activity = GetActivity();
            activity.Call("Charge", orderid, productId, count);
        }

        internal static void Pay(PayRequest request)
        {
            OnUserInfoGet();
            // A fresh Java request is built per call; Type is not copied across.
            AndroidJavaObject payRequest = new AndroidJavaObject("com.nirvana.channelagent.PayRequest");
            AndroidJavaObject activity = AndroidChannelAgent.GetActivity();
             
            payRequest.Call("SetOrderId", request.OrderId);
            payRequest.Call("SetProductId", request.ProductId);
            payRequest.Call("SetProductName", request.ProductName);
            payRequest.Call("SetProductDescription", request.ProductDescription);
            payRequest.Call("SetCount", request.Count);
            payRequest.Call("SetMoneyAmount", request.MoneyAmount);
            payRequest.Call("SetCurrencyAmount", request.CurrencyAmount);
            payRequest.Call("SetCurrencyName", request.CurrencyName);
            activity.Call("Pay", payRequest);
        }

        internal static void Login()
        {
            OnUserInfoGet();
            AndroidJavaObject activity = GetActivity();
            activity.Call("Login");
        }

        internal static void Logout()
        {
            OnUserInfoGet();
            AndroidJavaObject activity = GetActivity();
            activity.Call("Logout");
        }

        internal static string GetAgentId()
        {
            AndroidJavaObject activity = GetActivity();
            return activity.Call<string>("AgentId");
        }

        internal static string GetAccountVariant()
        {
            AndroidJavaObject activity = GetActivity();
            return activity.Call<string>("AccountVariant");
        }

        internal static void BehaviourTrigger(BehaviourType behaviour)
        {
            OnUserInfoGet();
            AndroidJavaObject activity = GetActivity();
            activity.Call("OnBehaviourTrigger", behaviour.ToString());
        }

        internal static bool SDKHasUpdateVoid() {
            AndroidJavaObject activity = GetActivity();
            return activity.Call<bool>("SDKHasUpdateVoid");
        }

        internal static bool NeedHotCloud() {
            AndroidJavaObject activity = GetActivity();
            return activity.Call<bool>("NeedHotCloud");
        }

        internal static void OpenWebView(string url)
        {
            AndroidJavaObject activity = GetActivity();
            activity.Call("OpenWebView", url);
        }

        internal static void FacebookActive(string activeType)
        {
            AndroidJavaObject activity = GetActivity();
            activity.Call("FacebookActive", activeType);
        }

        internal static void GetSdkInfo()
        {
            AndroidJavaObject activity = GetActivity();
            AndroidJavaObject sdkDateSource = activity.Call<AndroidJavaObject>("GetSdkInfo");
            ChannelAgent.SdkData.FillAndroidDataSource(sdkDateSource);
        }

        internal static void ConnectSdkGM()
        {
            AndroidJavaObject activity = GetActivity();
            activity.Call("ConnectSdkGM");
        }

        internal static void SdkShared(string sharedType) {
            AndroidJavaObject activity = GetActivity();
            activity.Call("SdkShared", sharedType);
        }


        /// <summary>
        /// Order matters: the game's handler updates UserData first, then the data is copied into a
        /// new Java object and sent.
        /// </summary>
        private static void OnUserInfoGet()
        {
            AndroidJavaObject userInfo = new AndroidJavaObject("com.nirvana.channelagent.UserInfo");
            if (ChannelAgent.userInfoRefreshAction != null)
            {
                ChannelAgent.userInfoRefreshAction(ChannelAgent.UserData);
            }
            ChannelAgent.UserData.FillAndroidDataSource(userInfo);
            AndroidJavaObject activity = GetActivity();
            activity.Call("OnUserInfoGet", userInfo);
        }
        #endregion



        /// <summary>
        /// Lazily fetches the accessor and registers the listener once; every later call reuses it.
        /// </summary>
        private static AndroidJavaObject GetActivity()
        {
            if (activity == null)
            {
                var cls_Controller = new AndroidJavaClass("com.nirvana.channelagent.Accessor");
                activity = cls_Controller.CallStatic<AndroidJavaObject>("Singleton");

                activity.Call("SetEventListener", javaListener);
            }
            return activity;
        }

        #region ChannelAgent Arrived Event
        /// <summary>
        /// Receives Java callbacks on a non-Unity thread; each result is posted to the main thread
        /// before handlers run.
        /// </summary>
        private class ChannelAgentEventListener : AndroidJavaProxy
        {
            public ChannelAgentEventListener() : base("com.nirvana.channelagent.IEventListener") { }

            /// <summary>
            /// Results that arrive while no handler is set are dropped and not replayed later.
            /// </summary>
            void onInit(string result)
            {
                if (ChannelAgent.initCallback != null)
                {
                    ToMainThread.PostTask(()=> ChannelAgent.initCallback(result));
                }
            }

            void onLogin(AndroidJavaObject javaLoginData)
            {
                if (ChannelAgent.loginCallback != null)
                {
                    // Built here on the Java callback thread; only the handler call itself is
                    // posted to the main thread.
                    LoginData loginData = new LoginData();

                    loginData.AccountId = javaLoginData.Call<string>("GetAccountId");
                    loginData.Token = javaLoginData.Call<string>("GetToken");
                    loginData.UserName = javaLoginData.Call<string>("GetUserName");
                    loginData.Error = javaLoginData.Call<string>("GetError");
                    loginData.DynamicParams = javaLoginData.Call<string[]>("GetDynamicParams");
                    loginData.TimeStamp = javaLoginData.Call<string>("GetTimeStamp");
                    Debug.Log("onLogin SetCustomArray ");
                    AndroidJavaObject customAndArray = javaLoginData.Call<AndroidJavaObject>("GetCustomArray");
                    loginData.CustomArray = loginData.SetCustomArray(customAndArray);
                    ToMainThread.PostTask(() =>
                    {
                        // Checked again because the handler may be cleared before the posted task
                        // runs.
                        if (ChannelAgent.loginCallback != null)
                        {
                            ChannelAgent.loginCallback(loginData);
                        }
                    });
                }
            }

            void onPay(AndroidJavaObject javaPayData)
            {
                if (ChannelAgent.payCallback != null)
                {
                    // The request is not filled from the Java result, so Request stays null.
                    PayData payData = new PayData();
                    payData.SessionId = javaPayData.Call<string>("GetSessionId");
                    payData.TimeStamp = javaPayData.Call<string>("GetTimeStamp");
                    payData.Error = javaPayData.Call<string>("GetError");
                    payData.UserData = javaPayData.Call<string>("GetUserData");

                    ToMainThread.PostTask(() => ChannelAgent.payCallback(payData));
                }
            }

            void onCharge(AndroidJavaObject javaChargeData)
            {
                if (ChannelAgent.chargeCallback != null)
                {
                    ChargeData chargeDate = new ChargeData();
                    chargeDate.OpenId = javaChargeData.Call<string>("GetOpenId");
                    chargeDate.OpenKey = javaChargeData.Call<string>("GetOpenKey");
                    chargeDate.PayToken = javaChargeData.Call<string>("GetPayToken");
                    chargeDate.Pf = javaChargeData.Call<string>("GetPf");
                    chargeDate.PfKey = javaChargeData.Call<string>("GetPfKey");
                    chargeDate.SessionId = javaChargeData.Call<string>("GetSessionId");
                    chargeDate.SessionType = javaChargeData.Call<string>("GetSessionType");
                    chargeDate.TimeStamp = javaChargeData.Call<string>("GetTimeStamp");
                    chargeDate.Url = javaChargeData.Call<string>("GetUrl");
                    chargeDate.Error = javaChargeData.Call<string>("GetError");
                    chargeDate.OrderId = javaChargeData.Call<string>("GetOrderId");
                    chargeDate.ProductId = javaChargeData.Call<string>("GetProductId");
                    chargeDate.DynamicParams = javaChargeData.Call<string[]>("GetDynamicParams"); ;
                    ToMainThread.PostTask(() => ChannelAgent.chargeCallback(chargeDate));
                }
            }

            void onLogout(AndroidJavaObject reason)
            {
                if (ChannelAgent.logoutCallback != null)
                {
                    // Java reason objects are turned into text with toString; null is passed on as
                    // null.
                    ToMainThread.PostTask(() => ChannelAgent.logoutCallback(reason != null ? reason.Call<string>("toString") : null));
                }
            }

            /// <summary>
            /// Overload for when the platform sends the reason as plain text.
            /// </summary>
            void onLogout(string reason)
            {
                if (ChannelAgent.logoutCallback != null)
                {
                    ToMainThread.PostTask(() => ChannelAgent.logoutCallback(reason));
                }
            }


            /// <summary>
            /// The Java argument is ignored; the current player details are gathered again and
            /// resent from the main thread.
            /// </summary>
            void onRefreshUserInfo(AndroidJavaObject userInfo)
            {
                if (ChannelAgent.userInfoRefreshAction != null)
                {
                    ToMainThread.PostTask(() => AndroidChannelAgent.OnUserInfoGet());
                }
            }

            void onRequestExit()
            {
                if (ChannelAgent.doExitAction != null)
                {
                    ToMainThread.PostTask(() => ChannelAgent.doExitAction());
                }
            }
        }
        #endregion
    }
}
