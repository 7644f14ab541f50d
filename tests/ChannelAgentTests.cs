using System;
using System.IO;
using Nirvana;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nirvana.Tests
{
    /// <summary>
    /// Each job through ChannelAgent, joined to the stand-in player as the example joins it.
    /// </summary>
    public class ChannelAgentTests
    {
        public ChannelAgentTests()
        {
            HostPlayer.Start(typeof(ChannelAgent).Assembly);
        }

        [Fact]
        public void OpenWebViewHandsTheUrlToUnity()
        {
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
    }
}
