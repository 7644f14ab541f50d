// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.nirvana.channelagent
{
    /// <summary>
    /// The platform's entry point. Each call answers from inside itself, through the listener, as
    /// the Java thread would; the answers are made from what the game handed over.
    /// </summary>
    public class Accessor
    {
        private static readonly Accessor singleton = new Accessor();
        private AndroidJavaProxy listener;
        private bool detailsAsked;

        #region Stand-in Fields
        /// <summary>
        /// Billing answers unpaid unless a test sets this; then charges and payments answer paid.
        /// </summary>
        public bool Paid;
        public string AgentIdAnswer = "stand-in";
        public string AccountVariantAnswer = string.Empty;
        public bool SdkHasUpdate;
        public bool HotCloudNeeded;
        public SdkInfo Info = new SdkInfo();

        /// <summary>
        /// What the one-way calls received, in order.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        /// <summary>
        /// The player details last handed over.
        /// </summary>
        public UserInfo Details { get; private set; }
        #endregion

        public static Accessor Singleton()
        {
            return singleton;
        }

        public void SetEventListener(AndroidJavaProxy listener)
        {
            this.listener = listener;
        }

        #region Platform API
        public void Init()
        {
            listener.Invoke("onInit", new object[] { "init ok: agent " + AgentIdAnswer });
        }

        public void OnUserInfoGet(UserInfo userInfo)
        {
            Details = userInfo;
            if (detailsAsked)
            {
                detailsAsked = false;
                Console.WriteLine("platform got player details: " + userInfo);
            }
        }

        /// <summary>
        /// Signs in the account of the player details last handed over; without an account id it
        /// answers an error and empty fields.
        /// </summary>
        public void Login()
        {
            LoginResult result = new LoginResult();
            string accountId = (string)Details.Values["AccountId"];
            if (string.IsNullOrEmpty(accountId))
            {
                result.Error = "login failed: the player details hold no account id";
            }
            else
            {
                result.AccountId = accountId;
                result.UserName = (string)Details.Values["RoleName"];
                result.TimeStamp = Now();
                result.Token = "token-" + accountId + "-" + result.TimeStamp;
                result.DynamicParams = new[] { "roleId=" + Details.Values["RoleId"], "zoneId=" + Details.Values["ZoneId"] };
                result.CustomArray.Add("AccountType", "channel");
                result.CustomArray.Add("ChannelId", AgentIdAnswer);
            }
            listener.Invoke("onLogin", new object[] { result });
        }

        public void Logout()
        {
            listener.Invoke("onLogout", new object[] { "account " + Details.Values["AccountId"] + " signed out" });
        }

        public void Charge(string orderId, string productId, int count)
        {
            ChargeResult result = new ChargeResult { OrderId = orderId, ProductId = productId };
            if (Paid)
            {
                result.TimeStamp = Now();
                result.SessionId = "session-" + orderId;
                result.PayToken = "paytoken-" + orderId + "-" + result.TimeStamp;
            }
            else
            {
                result.Error = Unpaid(orderId, productId, count);
            }
            listener.Invoke("onCharge", new object[] { result });
        }

        public void Pay(PayRequest request)
        {
            string orderId = (string)request.Values["OrderId"];
            PayResult result = new PayResult { UserData = orderId };
            if (Paid)
            {
                result.TimeStamp = Now();
                result.SessionId = "session-" + orderId;
            }
            else
            {
                result.Error = Unpaid(orderId, (string)request.Values["ProductId"], (int)request.Values["Count"]);
            }
            listener.Invoke("onPay", new object[] { result });
        }

        public string AgentId()
        {
            return AgentIdAnswer;
        }

        public string AccountVariant()
        {
            return AccountVariantAnswer;
        }

        public bool SDKHasUpdateVoid()
        {
            return SdkHasUpdate;
        }

        public bool NeedHotCloud()
        {
            return HotCloudNeeded;
        }

        public SdkInfo GetSdkInfo()
        {
            return Info;
        }

        public void OnBehaviourTrigger(string behaviour)
        {
            Receive("OnBehaviourTrigger " + behaviour);
        }

        public void OpenWebView(string url)
        {
            Receive("OpenWebView " + url);
        }

        public void FacebookActive(string type)
        {
            Receive("FacebookActive " + type);
        }

        public void ConnectSdkGM()
        {
            Receive("ConnectSdkGM");
        }

        public void SdkShared(string type)
        {
            Receive("SdkShared " + type);
        }
        #endregion

        #region Platform Requests
        /// <summary>
        /// The platform asks the game to exit.
        /// </summary>
        public void RequestExit()
        {
            listener.Invoke("onRequestExit", new object[0]);
        }

        /// <summary>
        /// The platform asks for fresh player details; the details that then arrive are printed.
        /// </summary>
        public void RequestUserInfo()
        {
            detailsAsked = true;
            listener.Invoke("onRefreshUserInfo", new object[] { Details });
        }
        #endregion

        private void Receive(string command)
        {
            Received.Add(command);
            Console.WriteLine("platform received: " + command);
        }

        private static string Unpaid(string orderId, string productId, int count)
        {
            return "unpaid: order " + orderId + ", " + count + " x " + productId;
        }

        private static string Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
    }
}
