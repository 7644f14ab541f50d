// Stand-in for the Unity engine, which does not run here.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A Java object. The Java class name reaches the C# type of that full name in this assembly;
    /// a method is found by name and argument count and called with wrapped objects unwrapped.
    /// </summary>
    public class AndroidJavaObject
    {
        private readonly Type type;
        private readonly object instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = FindClass(className);
            instance = Activator.CreateInstance(type, Unwrap(args));
        }

        internal AndroidJavaObject(object instance)
        {
            this.instance = instance;
            type = instance.GetType();
        }

        /// <summary>
        /// A class without an instance, whose static methods are called.
        /// </summary>
        protected AndroidJavaObject(Type type)
        {
            this.type = type;
        }

        public void Call(string methodName, params object[] args)
        {
            CallMethod(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return ToResult<T>(CallMethod(methodName, args));
        }

        #region Java Bridge
        protected static Type FindClass(string className)
        {
            return typeof(AndroidJavaObject).Assembly.GetType(className, true);
        }

        protected object CallMethod(string methodName, object[] args)
        {
            MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new MissingMethodException(type.FullName, methodName);
            }
            return method.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, Unwrap(args), null);
        }

        /// <summary>
        /// A returned object is wrapped when an AndroidJavaObject is asked for; strings, numbers,
        /// booleans and arrays pass as they are.
        /// </summary>
        protected static T ToResult<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)ToJava(value);
            }
            return (T)value;
        }

        /// <summary>
        /// Wraps a Java object as it crosses into C#; null, strings, numbers, booleans and arrays
        /// cross as they are.
        /// </summary>
        internal static object ToJava(object value)
        {
            if (value == null || value is string || value is Array || value.GetType().IsPrimitive)
            {
                return value;
            }
            return new AndroidJavaObject(value);
        }

        private static object[] Unwrap(object[] args)
        {
            return args.Select(a => a is AndroidJavaObject javaObject ? javaObject.instance : a).ToArray();
        }
        #endregion
    }
}
