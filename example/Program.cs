/*
 * Runs a console driver for ChannelAgent: Main starts the host player once, registers handlers
 * that print each callback, then reads standard input line by line. Run picks a command by a
 * line's first word and reads its arguments by position. A frame follows every non-blank line, so
 * components' Update work runs after each command. The role field is shared by the role command,
 * which stores it, and the refresh action, which reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Platform = com.nirvana.channelagent.Accessor;

namespace Nirvana.Example
{
    /// <summary>
    /// Plays the game and Unity's part of it: starts the stand-in player once, then reads one
    /// command a line from standard input and runs one frame after each.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The words of the last role command, which the refresh action hands to the platform.
        /// </summary>
        private static string[] role;

        public static void Main()
        {
            // Only static methods marked RuntimeInitializeOnLoadMethod in ChannelAgent's assembly
            // run, and only on this first call; this has to come before the first frame, because
            // components are added there.
            HostPlayer.Start(typeof(ChannelAgent).Assembly);
            // Handlers are registered before any command is read, so a callback raised by the
            // first command already has a handler.
            SetHandlers();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Repeated spaces collapse: "  charge o1   p1 " gives ["charge","o1","p1"]. Blank
                // lines are skipped without running a frame.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                // A failing command, such as a missing word (index out of range) or a bad number
                // (FormatException from int.Parse), prints only its message; the loop goes on.
                try
                {
                    Run(words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
                // The frame also runs after failed and unknown commands.
                HostPlayer.RunFrame();
            }
        }

        #region Game Handlers
        private static void SetHandlers()
        {
            ChannelAgent.SetInitCallBack(result => Console.WriteLine("init: " + result));
            ChannelAgent.SetLoginCallBack(loginData =>
            {
                Console.WriteLine(loginData);
                foreach (KeyValuePair<LoginKey, string> entry in loginData.CustomArray)
                {
                    Console.WriteLine("custom {0}={1}", entry.Key, entry.Value);
                }
                Console.WriteLine("dynamicParams=" + string.Join(",", loginData.DynamicParams));
            });
            ChannelAgent.SetLogoutCallBack(reason => Console.WriteLine("logout: " + reason));
            ChannelAgent.SetChargeCallBack(chargeData => Console.WriteLine(
                "charge: orderId={0} productId={1} error={2} sessionId={3} sessionType={4} payToken={5} timeStamp={6} openId={7} openKey={8} pf={9} pfKey={10} url={11} dynamicParams={12}",
                chargeData.OrderId, chargeData.ProductId, chargeData.Error, chargeData.SessionId, chargeData.SessionType, chargeData.PayToken,
                chargeData.TimeStamp, chargeData.OpenId, chargeData.OpenKey, chargeData.Pf, chargeData.PfKey, chargeData.Url,
                string.Join(",", chargeData.DynamicParams)));
            ChannelAgent.SetPayCallBack(payData => Console.WriteLine(payData));
            ChannelAgent.SetDoExitAction(() => Console.WriteLine("exit: the platform asks the game to exit"));
            // Fills the details from the stored role words: "role acc1 7 Hero 12 3" gives
            // AccountId acc1, RoleId 7, RoleName Hero, RoleLevel 12, ZoneId 3. Before any role
            // command, userInfo is left untouched. A short or non-numeric role line throws here,
            // not when it is typed.
            ChannelAgent.SetUserInfoRefreshAction(userInfo =>
            {
                if (role != null)
                {
                    userInfo.AccountId = role[1];
                    userInfo.RoleId = int.Parse(role[2]);
                    userInfo.RoleName = role[3];
                    userInfo.RoleLevel = int.Parse(role[4]);
                    userInfo.ZoneId = int.Parse(role[5]);
                }
            });
        }
        #endregion

        #region Commands
        private static void Run(string[] words)
        {
            switch (words[0])
            {
                case "init": ChannelAgent.Init(); break;
                // Keeps the whole line, including the word "role", which is why the refresh action
                // reads from index 1.
                case "role": role = words; break;
                case "login": ChannelAgent.Login(); break;
                case "logout": ChannelAgent.Logout(); break;
                case "charge":
                    // A fourth word selects the overload that takes a count: "charge o1 p1 3"
                    // calls Charge("o1","p1",3), while "charge o1 p1" calls the two-argument form.
                    if (words.Length > 3)
                    {
                        ChannelAgent.Charge(words[1], words[2], int.Parse(words[3]));
                    }
                    else
                    {
                        ChannelAgent.Charge(words[1], words[2]);
                    }
                    break;
                case "pay":
                    // Needs at least eight words. Everything after the product name becomes the
                    // description, joined by single spaces: "pay o1 p1 2 600 60 gems Gem Pack of
                    // gems" gives ProductName "Gem" and ProductDescription "Pack of gems". With
                    // nothing left over, the description is empty.
                    ChannelAgent.Pay(new PayRequest
                    {
                        OrderId = words[1],
                        ProductId = words[2],
                        Count = int.Parse(words[3]),
                        MoneyAmount = int.Parse(words[4]),
                        CurrencyAmount = int.Parse(words[5]),
                        CurrencyName = words[6],
                        ProductName = words[7],
                        ProductDescription = string.Join(" ", words.Skip(8)),
                    });
                    break;
                case "agent": Console.WriteLine("agent id: " + ChannelAgent.GetAgentId()); break;
                case "update": Console.WriteLine("sdk has update: " + ChannelAgent.SDKHasUpdateVoid()); break;
                case "hotcloud": Console.WriteLine("need hot cloud: " + ChannelAgent.NeedHotCloud()); break;
                case "sdkinfo":
                    SdkInfo sdkInfo = ChannelAgent.GetSDKInfo();
                    Console.WriteLine("sdkinfo: facebookShow={0} morePayShow={1} facebookEffectShow={2} evalShow={3} zoneId={4} ready={5}",
                        sdkInfo.FacebookShow, sdkInfo.MorePayShow, sdkInfo.FacebookEffectShow, sdkInfo.EvalShow, sdkInfo.ZoneId, sdkInfo.IsReady);
                    break;
                // The name is matched case-sensitively, as in "behaviour LevelUp". An unknown name
                // throws an ArgumentException, which Main reports.
                case "behaviour": ChannelAgent.BehaviourTrigger((BehaviourType)Enum.Parse(typeof(BehaviourType), words[1])); break;
                case "facebook": ChannelAgent.FacebookActive(words[1]); break;
                case "gm": ChannelAgent.ConnectSdkGM(); break;
                case "share": ChannelAgent.SdkShared(words[1]); break;
                case "web": ChannelAgent.OpenWebView(words[1]); break;
                // Exit and refresh call the platform singleton directly, acting out requests that
                // begin on the platform's side rather than the game's.
                case "exit": Platform.Singleton().RequestExit(); break;
                case "refresh": Platform.Singleton().RequestUserInfo(); break;
                case "record": AudioRecorder.Start(); break;
                case "stop": Console.WriteLine("clip: " + AudioRecorder.Stop()); break;
                // Takes the path that "stop" printed.
                case "play": Console.WriteLine("play: " + AudioRecorder.PlayRecord(words[1])); break;
                case "stopplay": AudioRecorder.StopPlayRecord(); break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        #endregion
    }
}
