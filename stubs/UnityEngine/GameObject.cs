// Stand-in for the Unity engine, which does not run here.

namespace UnityEngine
{
    /// <summary>
    /// A named scene object that holds components.
    /// </summary>
    public class GameObject : Object
    {
        public readonly string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Creates the component; it is live from the next frame on.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            HostPlayer.components.Add(component);
            return component;
        }
    }
}
