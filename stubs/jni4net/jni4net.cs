// Stand-in for the jni4net runtime (jni4net.n), which no registry here serves.
// It holds only what j4SINUMERIK.cs, the example and the tests call: the Java side is played by
// the caller, which registers an assembly through Bridge, holds Java objects through JniLocalHandle
// and calls the registered native methods through JNINativeMethod.Invoke.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace net.sf.jni4net
{
    public static class Bridge
    {
        // What jni4net's Bridge does when Java loads an assembly: each JavaProxy type gets its Java class
        // and registers its native methods, which are handed back to the Java side.
        public static List<jni.JNINativeMethod> RegisterAssembly(Assembly assembly)
        {
            var natives = new List<jni.JNINativeMethod>();
            jni.JNIEnv env = jni.JNIEnv.Current;
            foreach (Type type in assembly.GetTypes())
            {
                if (!type.IsDefined(typeof(attributes.JavaProxyAttribute), false))
                {
                    continue;
                }

                var @class = new java.lang.Class(env);
                var flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
                natives.AddRange((List<jni.JNINativeMethod>)type.GetMethod("__Init", flags).Invoke(null, new object[] { env, @class }));
                type.GetMethod("InitJNI", flags).Invoke(null, new object[] { env, @class });
            }

            return natives;
        }
    }

    // The holder that a Java caller passes for an out parameter.
    public class Out
    {
        public object Value;

        /// <summary>
        /// This stub sets the field directly. jni4net instead writes the converted value into the
        /// Java Out object through JNI.
        /// </summary>
        public static void SetValue<T>(jni.JNIEnv env, utils.JniLocalHandle handle, T value)
        {
            ((Out)handle.Target).Value = value;
        }
    }
}

namespace net.sf.jni4net.attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ClrWrapperAttribute : Attribute
    {
        public ClrWrapperAttribute(Type clrType, Type staticType)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaProxyAttribute : Attribute
    {
        public JavaProxyAttribute(Type clrType, Type staticType)
        {
        }
    }
}

namespace net.sf.jni4net.jni
{
    public interface IJvmProxy
    {
    }

    // The environment of the thread that calls a native method; the native gets it as a pointer.
    public sealed class JNIEnv
    {
        private static readonly ThreadLocal<JNIEnv> current = new ThreadLocal<JNIEnv>(() => new JNIEnv());
        private Exception pending;

        private JNIEnv()
        {
            Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        internal static JNIEnv Current
        {
            get { return current.Value; }
        }

        internal IntPtr Pointer { get; }

        public static JNIEnv Wrap(IntPtr envp)
        {
            return (JNIEnv)GCHandle.FromIntPtr(envp).Target;
        }

        // Keeps the exception for the Java caller, who gets it when the native method returns.
        public void ThrowExisting(Exception ex)
        {
            // This stub keeps the CLR exception, and Invoke rethrows it. jni4net instead hands the
            // JVM a Java throwable.
            pending = ex;
        }

        internal Exception TakePending()
        {
            Exception ex = pending;
            pending = null;
            return ex;
        }
    }

    public sealed class JNINativeMethod
    {
        private readonly MethodInfo method;

        private JNINativeMethod(string name, string signature, MethodInfo method)
        {
            Name = name;
            Signature = signature;
            this.method = method;
        }

        public string Name { get; }

        public string Signature { get; }

        public static JNINativeMethod Create(Type type, string name, string clrName, string signature)
        {
            return new JNINativeMethod(name, signature, type.GetMethod(clrName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public));
        }

        // The Java side's call: the arguments after the environment, which the JVM passes itself.
        public object Invoke(params object[] args)
        {
            JNIEnv env = JNIEnv.Current;
            var all = new object[args.Length + 1];
            all[0] = env.Pointer;
            args.CopyTo(all, 1);
            object result = method.Invoke(null, all);
            Exception ex = env.TakePending();
            if (ex != null)
            {
                ExceptionDispatchInfo.Capture(ex).Throw();
            }

            return result;
        }
    }
}

namespace net.sf.jni4net.utils
{
    // A handle to a Java-side object: a Java proxy object, a string, an Out holder.
    public sealed class JniLocalHandle
    {
        public JniLocalHandle(object target)
        {
            Target = target;
        }

        internal object Target { get; }
    }

    public interface IConstructionHelper
    {
        jni.IJvmProxy CreateProxy(jni.JNIEnv env);
    }

    public static class Convertor
    {
        private static readonly ConditionalWeakTable<object, object> bound = new ConditionalWeakTable<object, object>();

        public static void InitProxy(jni.JNIEnv env, JniLocalHandle obj, object clrObject)
        {
            bound.Add(obj.Target, clrObject);
        }

        public static T StrongJp2C<T>(jni.JNIEnv env, JniLocalHandle obj)
        {
            object clrObject;
            if (!bound.TryGetValue(obj.Target, out clrObject))
            {
                throw new InvalidOperationException("The Java object is bound to no CLR object.");
            }

            return (T)clrObject;
        }

        public static string StrongJ2CString(jni.JNIEnv env, JniLocalHandle obj)
        {
            // The handle holds the CLR string itself here. jni4net reads the characters of a Java
            // string through JNI.
            return (string)obj.Target;
        }
    }
}

namespace java.lang
{
    public class Object : net.sf.jni4net.jni.IJvmProxy
    {
        public Object(net.sf.jni4net.jni.JNIEnv env)
        {
        }
    }

    public sealed class Class : Object
    {
        internal Class(net.sf.jni4net.jni.JNIEnv env) : base(env)
        {
        }
    }
}
