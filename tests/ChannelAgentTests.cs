using System;
using System.IO;
using System.Linq;
using Nirvana;
using UnityEngine;
using Xunit;
using Platform = com.nirvana.channelagent.Accessor;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nirvana.Tests
{
    /// <summary>
    /// Each job through ChannelAgent, joined to the stand-in player and platform as the example
    /// joins them; handlers run only when a frame runs.
    /// </summary>
    public class ChannelAgentTests : IDisposable
    {
        /// <summary>
        /// The singleton outlives each test instance, so a value one test sets is still there for
        /// the next unless it is reset.
        /// </summary>
        private readonly Platform platform = Platform.Singleton();

        public ChannelAgentTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one, giving the
            // player the assembly that holds ChannelAgent.
            HostPlayer.Start(typeof(ChannelAgent).Assembly);
            // These values feed the login and logout tests: account acc-7 gives the token prefix
            // "token-acc-7-" and the reason "account acc-7 signed out", and role 1001 and zone 3
            // give the dynamic params.
            ChannelAgent.SetUserInfoRefreshAction(userInfo =>
            {
                userInfo.AccountId = "acc-7";
                userInfo.RoleId = 1001;
                userInfo.RoleName = "Aria";
                userInfo.ZoneId = 3;
            });
        }

        public void Dispose()
        {
            // The charge test turns Paid on, and later charges must answer unpaid again.
            platform.Paid = false;
        }

        #region Jobs
        [Fact]
        public void InitResultReachesTheHandlerOnTheNextFrame()
        {
            string result = null;
            ChannelAgent.SetInitCallBack(r => result = r);
            ChannelAgent.Init();
            // Still null right after Init, because delivery waits for the frame.
            Assert.Null(result);
            HostPlayer.RunFrame();
            Assert.Equal("init ok: agent stand-in", result);
        }

        [Fact]
        public void LoginDataCarriesTheSignInAndJustThePresentCustomKeys()
        {
            LoginData loginData = null;
            ChannelAgent.SetLoginCallBack(data => loginData = data);
            ChannelAgent.Login();
            HostPlayer.RunFrame();
            Assert.Equal("acc-7", loginData.AccountId);
            Assert.Equal("Aria", loginData.UserName);
            Assert.Equal("", loginData.Error);
            // The token is expected to join the account and the login data's own timestamp, so the
            // test reads TimeStamp back instead of fixing it.
            Assert.Equal("token-acc-7-" + loginData.TimeStamp, loginData.Token);
            Assert.Equal(new[] { "roleId=1001", "zoneId=3" }, loginData.DynamicParams);
            // Exactly two custom keys are present; sorting makes the check independent of
            // dictionary order.
            Assert.Equal(new[] { LoginKey.AccountType, LoginKey.ChannelId }, loginData.CustomArray.Keys.OrderBy(k => k));
            Assert.Equal("stand-in", loginData.CustomArray[LoginKey.ChannelId]);
        }

        [Fact]
        public void LogoutReasonReachesTheHandler()
        {
            string reason = null;
            ChannelAgent.SetLogoutCallBack(r => reason = r);
            ChannelAgent.Logout();
            HostPlayer.RunFrame();
            Assert.Equal("account acc-7 signed out", reason);
        }

        [Fact]
        public void ChargeAnswersUnpaidUnlessTheTestPays()
        {
            ChargeData chargeData = null;
            ChannelAgent.SetChargeCallBack(data => chargeData = data);
            ChannelAgent.Charge("ord-1", "gem60", 2);
            HostPlayer.RunFrame();
            // Unpaid, the error echoes order, count and product (2 x gem60) and SessionId stays
            // empty.
            Assert.Equal(("ord-1", "gem60", "unpaid: order ord-1, 2 x gem60", ""),
                (chargeData.OrderId, chargeData.ProductId, chargeData.Error, chargeData.SessionId));

            platform.Paid = true;
            // No count is passed here, so the optional count's default is used.
            ChannelAgent.Charge("ord-2", "gem60");
            HostPlayer.RunFrame();
            Assert.Equal(("ord-2", "", "session-ord-2"), (chargeData.OrderId, chargeData.Error, chargeData.SessionId));
            Assert.Equal("paytoken-ord-2-" + chargeData.TimeStamp, chargeData.PayToken);

            var orders = new System.Collections.Generic.List<string>();
            // Two charges before one frame must both be delivered, in call order, so results queue
            // and are not overwritten.
            ChannelAgent.SetChargeCallBack(data => orders.Add(data.OrderId));
            ChannelAgent.Charge("ord-3", "gem60");
            ChannelAgent.Charge("ord-4", "gem60");
            HostPlayer.RunFrame();
            Assert.Equal(new[] { "ord-3", "ord-4" }, orders);
        }

        [Fact]
        public void PayDataAnswersTheRequest()
        {
            PayData payData = null;
            ChannelAgent.SetPayCallBack(data => payData = data);
            ChannelAgent.Pay(new PayRequest { OrderId = "ord-3", ProductId = "gem300", Count = 4 });
            HostPlayer.RunFrame();
            Assert.Equal(("ord-3", "unpaid: order ord-3, 4 x gem300"), (payData.UserData, payData.Error));
        }

        [Fact]
        public void RefreshedPlayerDetailsReachThePlatformBeforeEachCallAndWhenAsked()
        {
            int refreshes = 0;
            // Replaces the constructor's action; the counter shows one refresh for Login and a
            // second one only after the platform asks for it.
            ChannelAgent.SetUserInfoRefreshAction(userInfo =>
            {
                refreshes++;
                userInfo.RoleId = 1; userInfo.RoleName = "Bo"; userInfo.RoleLevel = 2; userInfo.Profession = "mage";
                userInfo.ZoneId = 3; userInfo.ZoneName = "east"; userInfo.Currency = 4; userInfo.Diamond = 5;
                userInfo.Vip = 6; userInfo.PartyName = "owls"; userInfo.Sign = "sig"; userInfo.AccountId = "acc-" + refreshes;
                userInfo.LoginUrl = "login"; userInfo.ChargeUrl = "charge"; userInfo.IP = "ip"; userInfo.RoleCreateTime = "t0";
            });
            LoginData loginData = null;
            ChannelAgent.SetLoginCallBack(data => loginData = data);
            ChannelAgent.Login();
            HostPlayer.RunFrame();
            Assert.Equal("acc-1", loginData.AccountId);
            // The platform is expected to receive all sixteen fields, in this order, from the
            // refresh before Login.
            Assert.Equal("RoleId=1, RoleName=Bo, RoleLevel=2, Profession=mage, ZoneId=3, ZoneName=east, Currency=4, Diamond=5, "
                + "Vip=6, PartyName=owls, Sign=sig, AccountId=acc-1, LoginUrl=login, ChargeUrl=charge, IP=ip, RoleCreateTime=t0",
                platform.Details.ToString());

            platform.RequestUserInfo();
            // The request alone changes nothing: acc-1 stays until the frame runs the refresh and
            // makes the account acc-2.
            Assert.Equal("acc-1", platform.Details.Values["AccountId"]);
            HostPlayer.RunFrame();
            Assert.Equal("acc-2", platform.Details.Values["AccountId"]);
        }

        [Fact]
        public void ExitRequestRunsTheExitHandlerOnTheNextFrame()
        {
            int exits = 0;
            ChannelAgent.SetDoExitAction(() => exits++);
            // Init comes first so the exit request has a registered agent to reach; the handler
            // still waits for the next frame.
            ChannelAgent.Init();
            platform.RequestExit();
            Assert.Equal(0, exits);
            HostPlayer.RunFrame();
            Assert.Equal(1, exits);
        }

        [Fact]
        public void PlatformQueriesAnswerWhatThePlatformHolds()
        {
            platform.AgentIdAnswer = "agent-42";
            platform.SdkHasUpdate = true;
            platform.HotCloudNeeded = true;
            // The finally puts the singleton's default answers back even if the assertion fails.
            try
            {
                Assert.Equal(("agent-42", true, true), (ChannelAgent.GetAgentId(), ChannelAgent.SDKHasUpdateVoid(), ChannelAgent.NeedHotCloud()));
            }
            finally
            {
                platform.AgentIdAnswer = "stand-in";
                platform.SdkHasUpdate = false;
                platform.HotCloudNeeded = false;
            }
        }

        [Fact]
        public void SdkInfoIsRefreshedInPlace()
        {
            SdkInfo first = ChannelAgent.GetSDKInfo();
            platform.Info = new com.nirvana.channelagent.SdkInfo { FacebookShow = 1, MorePayShow = 2, FacebookEffectShow = 3, EvalShow = 4, ZoneId = "z9", Ready = false };
            SdkInfo second = ChannelAgent.GetSDKInfo();
            // The platform info is reset before the fields are read, so the values checked are
            // those copied into the object when GetSDKInfo ran, not a live view.
            platform.Info = new com.nirvana.channelagent.SdkInfo();
            // Both calls return one SdkInfo object, updated in place.
            Assert.Same(first, second);
            Assert.Equal((1, 2, 3, 4, "z9", false), (first.FacebookShow, first.MorePayShow, first.FacebookEffectShow, first.EvalShow, first.ZoneId, first.IsReady));
        }

        [Fact]
        public void BehaviourReachesThePlatformByName()
        {
            ChannelAgent.BehaviourTrigger(BehaviourType.LevelUp);
            // The enum is sent by its name, LevelUp, not its number.
            Assert.Equal("OnBehaviourTrigger LevelUp", platform.Received.Last());
        }

        [Fact]
        public void OneWayCommandsReachThePlatform()
        {
            ChannelAgent.FacebookActive("like");
            ChannelAgent.ConnectSdkGM();
            ChannelAgent.SdkShared("moments");
            Assert.Equal(new[] { "FacebookActive like", "ConnectSdkGM", "SdkShared moments" }, platform.Received.TakeLast(3));
        }

        [Fact]
        public void OpenWebViewHandsTheUrlToUnity()
        {
            // OpenWebView's effect is only visible as console output, so Console.Out is swapped
            // for a StringWriter and restored in finally even if the call throws.
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                ChannelAgent.OpenWebView("https://example.org/news");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("OpenURL: https://example.org/news", printed.ToString());
        }
        #endregion

        #region Delivery Rules
        [Fact]
        public void ResultWithNoHandlerIsDroppedAndNotReplayed()
        {
            // With no handler, the init result produced in the next frame is dropped.
            ChannelAgent.SetInitCallBack(null);
            ChannelAgent.Init();
            HostPlayer.RunFrame();
            string result = null;
            ChannelAgent.SetInitCallBack(r => result = r);
            // A handler set afterwards gets nothing on a later frame, so dropped results are not
            // kept for replay.
            HostPlayer.RunFrame();
            Assert.Null(result);
        }

        [Fact]
        public void LoginHandlerClearedBeforeTheFrameIsNotCalled()
        {
            LoginData loginData = null;
            ChannelAgent.SetLoginCallBack(data => loginData = data);
            ChannelAgent.Login();
            // The handler is read when the frame delivers, not when Login is called, so clearing
            // it here means nothing is called.
            ChannelAgent.SetLoginCallBack(null);
            HostPlayer.RunFrame();
            Assert.Null(loginData);
        }
        #endregion
    }
}
