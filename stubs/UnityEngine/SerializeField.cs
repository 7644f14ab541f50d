// Stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a non-public field that JsonUtility serializes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
