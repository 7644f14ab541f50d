// Stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a static method that HostPlayer.Start runs once when the player starts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
    }
}
