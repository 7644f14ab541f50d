// Stand-in for the Unity engine, which does not run here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's player loop: the program that plays the game starts it once and then runs its
    /// frames.
    /// </summary>
    public static class HostPlayer
    {
        private const BindingFlags AnyAccess = BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        private static bool started;

        /// <summary>
        /// Runs every [RuntimeInitializeOnLoadMethod] method of the game's assemblies, on the first
        /// call only.
        /// </summary>
        public static void Start(params Assembly[] gameAssemblies)
        {
            if (started)
            {
                return;
            }
            started = true;
            IEnumerable<MethodInfo> methods = gameAssemblies.SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetMethods(AnyAccess | BindingFlags.Static))
                .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)));
            foreach (MethodInfo method in methods)
            {
                method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        /// <summary>
        /// Runs one frame: Update on each live component, in the order they were added.
        /// </summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour component in components.ToArray())
            {
                MethodInfo update = component.GetType().GetMethod("Update", AnyAccess | BindingFlags.Instance);
                update?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
