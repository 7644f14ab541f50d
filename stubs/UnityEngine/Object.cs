// Stand-in for the Unity engine, which does not run here.

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// Keeps the object alive across scene loads; the stand-in loads no scenes, so every object
        /// already lives as long as the player.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }
}
