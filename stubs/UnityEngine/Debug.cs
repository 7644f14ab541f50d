// Stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's log, written to standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
