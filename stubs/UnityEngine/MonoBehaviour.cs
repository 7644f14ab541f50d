// Stand-in for the Unity engine, which does not run here.

namespace UnityEngine
{
    /// <summary>
    /// A script component; HostPlayer.RunFrame calls its Update method, public or not, once a frame.
    /// </summary>
    public class MonoBehaviour : Object
    {
    }
}
