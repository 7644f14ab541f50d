// Stand-in for the Unity engine, which does not run here.

namespace UnityEngine
{
    /// <summary>
    /// A Java class, reached by its name as AndroidJavaObject does, for static calls.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className))
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallMethod(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return ToResult<T>(CallMethod(methodName, args));
        }
    }
}
