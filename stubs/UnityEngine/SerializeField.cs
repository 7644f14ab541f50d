// Stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a non-public field that JsonUtility serializes; it may stand on any declaration.
    /// </summary>
    public sealed class SerializeField : Attribute
    {
    }
}
