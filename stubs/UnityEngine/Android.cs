// Stand-in for Unity's Android Java bridge. A "Java class" is the stand-in class in this assembly
// whose full C# name is the Java class name (see stubs/Android); members are reached by name through
// reflection, and AndroidJavaObject arguments reach them unwrapped.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// Unity's class wraps a Java object and is disposable. This one holds a C# instance and has no
    /// Dispose.
    /// </summary>
    public class AndroidJavaObject
    {
        readonly Type type;
        readonly object instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = Find(className);
            instance = Activator.CreateInstance(type, Unwrap(args));
        }

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, BindingFlags.InvokeMethod | BindingFlags.Instance, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return As<T>(Invoke(methodName, BindingFlags.InvokeMethod | BindingFlags.Instance, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, BindingFlags.InvokeMethod | BindingFlags.Static, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return As<T>(Invoke(methodName, BindingFlags.InvokeMethod | BindingFlags.Static, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            return As<T>(Invoke(fieldName, BindingFlags.GetField | BindingFlags.Static, new object[0]));
        }

        internal static Type Find(string className)
        {
            Type type = typeof(AndroidJavaObject).Assembly.GetType(className);
            if (type == null)
            {
                // This stub throws InvalidOperationException, where Unity raises an
                // AndroidJavaException for the Java ClassNotFoundException.
                throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
            }
            return type;
        }

        static object[] Unwrap(object[] args)
        {
            return args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).instance : a).ToArray();
        }

        static T As<T>(object value)
        {
            return (T)(typeof(T) == typeof(AndroidJavaObject) && value != null ? new AndroidJavaObject(value.GetType(), value) : value);
        }

        object Invoke(string name, BindingFlags flags, object[] args)
        {
            try
            {
                return type.InvokeMember(name, flags | BindingFlags.Public, null, instance, Unwrap(args));
            }
            catch (TargetInvocationException e)
            {
                // The C# exception from the called member is rethrown as it is. Unity turns a Java
                // exception into an AndroidJavaException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Find(className), null)
        {
        }
    }

    /// <summary>A C# object that stands for a Java interface: Java calls its methods by name.</summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        public virtual object Invoke(string methodName, object[] args)
        {
            return GetType().InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, this, args);
        }
    }
}
