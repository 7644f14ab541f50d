/*
 * Bridges the game to a Java channel SDK object through Unity's JNI wrappers. Outgoing calls go
 * through GetAccessor, which fetches the Java singleton once and registers the nested listener
 * proxy on it, so the first call of any kind also wires up events. Login, Logout, Charge, Pay and
 * BehaviourTrigger first run OnUserInfoGet, which lets the game refresh the shared
 * ChannelAgent.UserData and then pushes it to Java. Events come back through
 * ChannelAgentEventListener, which turns Java result objects into C# data classes and hands each
 * registered ChannelAgent callback to ToMainThread.PostTask instead of invoking it on the Java
 * calling thread.
 */
using System;
using UnityEngine;

namespace Nirvana
{      
    static class AndroidChannelAgent
    {
        /// <summary>
        /// Cached Java accessor singleton; null until GetAccessor first runs, after which every
        /// call reuses it.
        /// </summary>
        private static AndroidJavaObject accessor;
        #region Event Callback Variable
        /// <summary>
        /// One proxy instance created with the class; GetAccessor gives this same object to Java,
        /// so all SDK events arrive here.
        /// </summary>
        private static ChannelAgentEventListener javaListener = new ChannelAgentEventListener();
        #endregion

        #region API Implement
        internal static void Init()
        {
            // Returns nothing; the SDK reports the init result later through onInit.
            GetAccessor().Call("Init");
        }

        internal static void Charge(string orderid, string productId, int count = 1)
        {
            // User data is pushed before the charge request so the SDK holds the current role;
            // count defaults to 1.
            OnUserInfoGet();
            GetAccessor().Call("Charge", orderid, productId, count);
        }

        internal static void Pay(PayRequest request)
        {
            OnUserInfoGet();
            // Only the eight fields set below cross the bridge; PayRequest.Type is not copied into
            // the Java object.
            AndroidJavaObject payRequest = new AndroidJavaObject("com.nirvana.channelagent.PayRequest");
             
            payRequest.Call("SetOrderId", request.OrderId);
            payRequest.Call("SetProductId", request.ProductId);
            payRequest.Call("SetProductName", request.ProductName);
            payRequest.Call("SetProductDescription", request.ProductDescription);
            payRequest.Call("SetCount", request.Count);
            payRequest.Call("SetMoneyAmount", request.MoneyAmount);
            payRequest.Call("SetCurrencyAmount", request.CurrencyAmount);
            payRequest.Call("SetCurrencyName", request.CurrencyName);
            // The filled Java object goes over as a single argument; the outcome comes back
            // through onPay, not as a return value.
            GetAccessor().Call("Pay", payRequest);
        }

        internal static void Login()
        {
            OnUserInfoGet();
            GetAccessor().Call("Login");
        }

        internal static void Logout()
        {
            OnUserInfoGet();
            GetAccessor().Call("Logout");
        }

        internal static string GetAgentId()
        {
            // Read straight from Java on every call; nothing is cached on the C# side.
            return GetAccessor().Call<string>("AgentId");
        }

        internal static string GetAccountVariant()
        {
            return GetAccessor().Call<string>("AccountVariant");
        }

        internal static void BehaviourTrigger(BehaviourType behaviour)
        {
            OnUserInfoGet();
            // The enum is sent by member name via ToString, not by its numeric value, so renaming
            // a BehaviourType member changes the string Java receives.
            GetAccessor().Call("OnBehaviourTrigger", behaviour.ToString());
        }

        internal static bool SDKHasUpdateVoid() {
            return GetAccessor().Call<bool>("SDKHasUpdateVoid");
        }

        internal static bool NeedHotCloud() {
            return GetAccessor().Call<bool>("NeedHotCloud");
        }

        internal static void OpenWebView(string url)
        {
            GetAccessor().Call("OpenWebView", url);
        }

        internal static void FacebookActive(string activeType)
        {
            GetAccessor().Call("FacebookActive", activeType);
        }

        internal static void GetSdkInfo()
        {
            AndroidJavaObject javaSdkInfo = GetAccessor().Call<AndroidJavaObject>("GetSdkInfo");
            // Overwrites the shared ChannelAgent.SdkData in place, so any SdkInfo reference handed
            // out earlier also sees the new values.
            ChannelAgent.SdkData.FillAndroidDataSource(javaSdkInfo);
        }

        internal static void ConnectSdkGM()
        {
            GetAccessor().Call("ConnectSdkGM");
        }

        internal static void SdkShared(string sharedType) {
            GetAccessor().Call("SdkShared", sharedType);
        }


        /// <summary>
        /// Runs the game's refresh delegate first so it can update ChannelAgent.UserData, then
        /// copies that shared object into a fresh Java UserInfo and gives it to the SDK. Swapping
        /// the two steps would send the data from before the refresh. With no delegate set,
        /// whatever UserData already holds is sent.
        /// </summary>
        private static void OnUserInfoGet()
        {
            AndroidJavaObject userInfo = new AndroidJavaObject("com.nirvana.channelagent.UserInfo");
            if (ChannelAgent.userInfoRefreshAction != null)
            {
                ChannelAgent.userInfoRefreshAction(ChannelAgent.UserData);
            }
            ChannelAgent.UserData.FillAndroidDataSource(userInfo);
            GetAccessor().Call("OnUserInfoGet", userInfo);
        }
        #endregion



        private static AndroidJavaObject GetAccessor()
        {
            if (accessor == null)
            {
                // Singleton is a static Java method; the listener is set only inside this branch,
                // so it is registered once per process, on the first call of any API.
                accessor = new AndroidJavaClass("com.nirvana.channelagent.Accessor").CallStatic<AndroidJavaObject>("Singleton");

                accessor.Call("SetEventListener", javaListener);
            }
            return accessor;
        }

        #region ChannelAgent Arrived Event
        /// <summary>
        /// Implements the Java listener interface named in the base call; Java invokes these
        /// methods by name, so their names and parameter types must match that interface.
        /// </summary>
        private class ChannelAgentEventListener : AndroidJavaProxy
        {
            public ChannelAgentEventListener() : base("com.nirvana.channelagent.IEventListener") { }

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
                    // All Java getters run here on the calling thread before posting, so only
                    // plain C# data is carried into the posted task.
                    LoginData loginData = new LoginData();

                    loginData.AccountId = javaLoginData.Call<string>("GetAccountId");
                    loginData.Token = javaLoginData.Call<string>("GetToken");
                    loginData.UserName = javaLoginData.Call<string>("GetUserName");
                    loginData.Error = javaLoginData.Call<string>("GetError");
                    loginData.DynamicParams = javaLoginData.Call<string[]>("GetDynamicParams");
                    loginData.TimeStamp = javaLoginData.Call<string>("GetTimeStamp");
                    Debug.Log("onLogin SetCustomArray ");
                    AndroidJavaObject javaCustomArray = javaLoginData.Call<AndroidJavaObject>("GetCustomArray");
                    // CustomArray is replaced by a new dictionary built from the Java map; see
                    // LoginData.SetCustomArray for which keys are read.
                    loginData.CustomArray = loginData.SetCustomArray(javaCustomArray);
                    ToMainThread.PostTask(() =>
                    {
                        // Checked again because the callback may have been cleared with
                        // SetLoginCallBack(null) between posting and running.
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
                    // Built with the parameterless constructor, so Request stays null in the
                    // PayData handed to the game.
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
                    // Thirteen getters copy every ChargeData property, including DynamicParams.
                    ChargeData chargeData = new ChargeData();
                    chargeData.OpenId = javaChargeData.Call<string>("GetOpenId");
                    chargeData.OpenKey = javaChargeData.Call<string>("GetOpenKey");
                    chargeData.PayToken = javaChargeData.Call<string>("GetPayToken");
                    chargeData.Pf = javaChargeData.Call<string>("GetPf");
                    chargeData.PfKey = javaChargeData.Call<string>("GetPfKey");
                    chargeData.SessionId = javaChargeData.Call<string>("GetSessionId");
                    chargeData.SessionType = javaChargeData.Call<string>("GetSessionType");
                    chargeData.TimeStamp = javaChargeData.Call<string>("GetTimeStamp");
                    chargeData.Url = javaChargeData.Call<string>("GetUrl");
                    chargeData.Error = javaChargeData.Call<string>("GetError");
                    chargeData.OrderId = javaChargeData.Call<string>("GetOrderId");
                    chargeData.ProductId = javaChargeData.Call<string>("GetProductId");
                    chargeData.DynamicParams = javaChargeData.Call<string[]>("GetDynamicParams");
                    ToMainThread.PostTask(() => ChannelAgent.chargeCallback(chargeData));
                }
            }

            /// <summary>
            /// Overload for a Java object reason: its toString text is passed on, and a null reason
            /// becomes a null string.
            /// </summary>
            void onLogout(AndroidJavaObject reason)
            {
                if (ChannelAgent.logoutCallback != null)
                {
                    ToMainThread.PostTask(() => ChannelAgent.logoutCallback(reason != null ? reason.Call<string>("toString") : null));
                }
            }

            /// <summary>
            /// Overload for a plain string reason, forwarded unchanged.
            /// </summary>
            void onLogout(string reason)
            {
                if (ChannelAgent.logoutCallback != null)
                {
                    ToMainThread.PostTask(() => ChannelAgent.logoutCallback(reason));
                }
            }


            /// <summary>
            /// The Java argument is not read; the posted task reruns OnUserInfoGet, which asks the
            /// game to refresh UserData and pushes it back to the SDK. Nothing is posted when no
            /// refresh delegate is set.
            /// </summary>
            void onRefreshUserInfo(AndroidJavaObject userInfo)
            {
                if (ChannelAgent.userInfoRefreshAction != null)
                {
                    ToMainThread.PostTask(() => AndroidChannelAgent.OnUserInfoGet());
                }
            }

            /// <summary>
            /// Only posted when an exit action is set; otherwise the request is dropped on this
            /// side.
            /// </summary>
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
