// Stand-in for the Unity engine, which does not run here.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A C# object that the Java side holds as an implementation of a Java interface.
    /// </summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        /// <summary>
        /// Called by the Java side: runs this object's own method, public or not, whose name and
        /// parameter types fit the arguments, with Java objects wrapped.
        /// </summary>
        public virtual void Invoke(string methodName, object[] args)
        {
            object[] javaArgs = args.Select(AndroidJavaObject.ToJava).ToArray();
            MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), javaArgs));
            if (method == null)
            {
                throw new MissingMethodException(GetType().FullName, methodName);
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, javaArgs, null);
        }

        private static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            return parameters.Length == args.Length && parameters.Zip(args).All(p => p.Second == null
                ? !p.First.ParameterType.IsValueType
                : p.First.ParameterType.IsInstanceOfType(p.Second));
        }
    }
}
