/*
 * Lets Java code drive a CLR SINUMERIK object through jni4net by binding the native methods of a
 * Java-side class to the static bridge methods of __SINUMERIK. __Init gives jni4net a table that
 * pairs each Java method name and JNI descriptor with a bridge method, and InitJNI records the
 * Java class that SINUMERIK_._class later returns. The Java constructor reaches __ctorSINUMERIK0,
 * which creates a SINUMERIK and attaches it to the Java object. Each later call turns that object
 * handle back into the same CLR instance, runs the matching SINUMERIK method, copies any out
 * results into the caller's Out holders and returns the method's int result. Exceptions raised on
 * the CLR side go to the JNI environment through ThrowExisting instead of unwinding across the
 * native boundary.
 */
using net.sf.jni4net.attributes;

namespace SIEMENS_LIB
{
    /// <summary>
    /// Java-facing companion that only exposes the Java class registered for this proxy; the
    /// attributes on __SINUMERIK link it to SINUMERIK.
    /// </summary>
    public class SINUMERIK_
    {
        public static global::java.lang.Class _class
        {
            get
            {
                // staticClass is assigned only in InitJNI, so this getter returns null until
                // InitJNI has run.
                return global::SIEMENS_LIB.__SINUMERIK.staticClass;
            }
        }
    }


    /// <summary>
    /// These two attributes tie SINUMERIK, the CLR type that does the work, and SINUMERIK_ to this
    /// proxy, so jni4net can find the native methods to register and the wrapper to use. The proxy
    /// derives from java.lang.Object so it can stand in for a Java reference on the CLR side.
    /// </summary>
    [global::net.sf.jni4net.attributes.ClrWrapperAttribute(typeof(global::SIEMENS_LIB.SINUMERIK), typeof(global::SIEMENS_LIB.SINUMERIK_))]
    [global::net.sf.jni4net.attributes.JavaProxyAttribute(typeof(global::SIEMENS_LIB.SINUMERIK), typeof(global::SIEMENS_LIB.SINUMERIK_))]
    sealed class __SINUMERIK : global::java.lang.Object
    {
        /// <summary>
        /// Written once by InitJNI and read by every caller of SINUMERIK_._class; it stays null
        /// before that call.
        /// </summary>
        internal static global::java.lang.Class staticClass;

        /// <summary>
        /// Private, so new instances come only from ContructionHelper.CreateProxy, which passes the
        /// current JNI environment to the java.lang.Object base.
        /// </summary>
        private __SINUMERIK(global::net.sf.jni4net.jni.JNIEnv @__env) : base(@__env)
        {
        }

        /// <summary>
        /// Builds the registration table for jni4net. Each entry names the Java method, the static
        /// bridge method in this class that implements it, and the JNI descriptor. The descriptor
        /// has to agree with both the Java declaration and the bridge's parameter list, so a change
        /// on one side needs the same change here. Each bridge name is the Java name followed by a
        /// running number from 0 to 24, so two Java overloads can map to distinct CLR methods.
        /// </summary>
        private static global::System.Collections.Generic.List<global::net.sf.jni4net.jni.JNINativeMethod> @__Init(global::net.sf.jni4net.jni.JNIEnv @__env, global::java.lang.Class @__class)
        {
            // Create looks up each bridge by its string name on this type, so renaming a bridge
            // method means changing its string in this table as well.
            var thisType = typeof(__SINUMERIK);
            var __methods = new global::System.Collections.Generic.List<global::net.sf.jni4net.jni.JNINativeMethod>() 
            {
            };
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "Connect", "Connect0", "(Ljava/lang/String;)I"));
            // Same Java name as the entry above: the two Java overloads differ only in their
            // descriptors. Here the descriptor adds I, an int after the String, and routes to
            // Connect1 and the two-argument Connect.
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "Connect", "Connect1", "(Ljava/lang/String;I)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "Close", "Close2", "()I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadStatus", "ReadStatus3", "(ILnet/sf/jni4net/Out;)I"));
            // This is the only Read entry without a leading I, which matches ReadAlarms4, the one
            // reader that takes no channel.
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAlarms", "ReadAlarms4", "(Lnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadMode", "ReadMode5", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadProgName", "ReadProgName6", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadLineNumber", "ReadLineNumber7", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadPartNumber", "ReadPartNumber8", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisNames", "ReadAxisNames9", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadMachPos", "ReadMachPos10", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadWorkPos", "ReadWorkPos11", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadDistToGo", "ReadDistToGo12", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisLoad", "ReadAxisLoad13", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisCurr", "ReadAxisCurr14", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisCurr2", "ReadAxisCurr215", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisPower", "ReadAxisPower16", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadAxisPower2", "ReadAxisPower217", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadFeedrate", "ReadFeedrate18", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadFeedrateovr", "ReadFeedrateovr19", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadSpindleNames", "ReadSpindleNames20", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadSpindlerate", "ReadSpindlerate21", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadSpindlerateovr", "ReadSpindlerateovr22", "(ILnet/sf/jni4net/Out;)I"));
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadSpindlerateLoad", "ReadSpindlerateLoad23", "(ILnet/sf/jni4net/Out;)I"));
            // Three Out holders follow the channel, one for each out parameter of ReadToolInUse,
            // in the same order the bridge fills them.
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "ReadToolInUse", "ReadToolInUse24", "(ILnet/sf/jni4net/Out;Lnet/sf/jni4net/Out;Lnet/sf/jni4net/Out;)I"));
            // Registers the constructor bridge. Its argument is the IClrProxy Java object that
            // will receive the new CLR instance, and V marks a void result.
            __methods.Add(global::net.sf.jni4net.jni.JNINativeMethod.Create(thisType, "__ctorSINUMERIK0", "__ctorSINUMERIK0", "(Lnet/sf/jni4net/inj/IClrProxy;)V"));
            return __methods;
        }

        /// <summary>
        /// Stores the Java class it is given. This assignment is the only thing that makes
        /// SINUMERIK_._class non-null.
        /// </summary>
        private static void InitJNI(global::net.sf.jni4net.jni.JNIEnv @__env, global::java.lang.Class @__class)
        {
            global::SIEMENS_LIB.__SINUMERIK.staticClass = @__class;
        }

        private static int Connect0(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, global::net.sf.jni4net.utils.JniLocalHandle @ip)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            // Stays 0 if anything below throws, so the Java side gets 0 together with the pending
            // exception.
            int __ret = 0;
            try
            {
                // StrongJp2C maps the Java proxy handle back to its CLR object; it depends on
                // __ctorSINUMERIK0 having attached one to this Java object.
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                // StrongJ2CString turns the Java String handle into a CLR string before Connect
                // receives it.
                int @__value = @__real.Connect(global::net.sf.jni4net.utils.Convertor.StrongJ2CString(@__env, @ip));
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                // A CLR exception may not unwind through the native JNI frame. ThrowExisting hands
                // it to the JNI environment, so the Java caller sees an exception and the 0 in
                // __ret is returned alongside it.
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for Connect(String, int). The port arrives as a plain JNI int and goes straight
        /// to Connect without conversion; only the ip handle needs StrongJ2CString.
        /// </summary>
        private static int Connect1(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, global::net.sf.jni4net.utils.JniLocalHandle @ip, int @port)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;
            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__value = @__real.Connect(global::net.sf.jni4net.utils.Convertor.StrongJ2CString(@__env, @ip), @port);
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for Close(). It takes no arguments beyond the target object and returns Close's
        /// int unchanged, or 0 if an exception was handed to Java.
        /// </summary>
        private static int Close2(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;
            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__value = @__real.Close();
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadStatus. The channel int passes straight through, and the status string
        /// comes back through the Java Out holder rather than through the return value.
        /// </summary>
        private static int ReadStatus3(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @status)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string @__stat;
                int @__value;
                // C# requires ReadStatus to assign @__stat before it returns normally, so the
                // variable is set by the time it reaches SetValue.
                @__value = @__real.ReadStatus(@channel, out @__stat);
                // Out.SetValue stores the CLR string in the Java holder @status. It runs only
                // after ReadStatus returns, so if ReadStatus throws, this bridge never writes to
                // the holder.
                global::net.sf.jni4net.Out.SetValue<string>(@__env, @status, @__stat);
        
                // The int result is stored after the out value, so an exception thrown inside
                // SetValue also leaves the return value at 0.
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadAlarms, the only reader without a channel argument. Its int[] result goes
        /// to the Java holder as one array value.
        /// </summary>
        private static int ReadAlarms4(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, global::net.sf.jni4net.utils.JniLocalHandle @alarms)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int[] @__alarms;
                int @__value;
                @__value = @__real.ReadAlarms(out @__alarms);
                // The array is handed over exactly as ReadAlarms returned it; this bridge changes
                // neither its length nor its contents.
                global::net.sf.jni4net.Out.SetValue<int[]>(@__env, @alarms, @__alarms);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadMode5(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @mode)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string @__mode;
                int @__value;
                @__value = @__real.ReadMode(@channel, out @__mode);
                global::net.sf.jni4net.Out.SetValue<string>(@__env, @mode, @__mode);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadProgName6(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @progName)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string @__progName;
                int @__value;
                @__value = @__real.ReadProgName(@channel, out @__progName);
                global::net.sf.jni4net.Out.SetValue<string>(@__env, @progName, @__progName);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadLineNumber. The out value here is a single int, so it is written with
        /// SetValue&lt;int&gt; instead of the string form.
        /// </summary>
        private static int ReadLineNumber7(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @lineNo)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__lineNo;
                int @__value;
                @__value = @__real.ReadLineNumber(@channel, out @__lineNo);
                global::net.sf.jni4net.Out.SetValue<int>(@__env, @lineNo, @__lineNo);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadPartNumber8(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @partNumber)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__partNumber;
                int @__value;
                @__value = @__real.ReadPartNumber(@channel, out @__partNumber);
                global::net.sf.jni4net.Out.SetValue<int>(@__env, @partNumber, @__partNumber);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadAxisNames. The string[] from the CLR call is stored in the Java holder as
        /// one array value rather than one element at a time.
        /// </summary>
        private static int ReadAxisNames9(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisNames)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string[] @__axisNames;
                int @__value;
                @__value = @__real.ReadAxisNames(@channel, out @__axisNames);
                global::net.sf.jni4net.Out.SetValue<string[]>(@__env, @axisNames, @__axisNames);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadMachPos10(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @machPos)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__machPos;
                int @__value;
                @__value = @__real.ReadMachPos(@channel, out @__machPos);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @machPos, @__machPos);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadWorkPos11(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @workPos)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__workPos;
                int @__value;
                @__value = @__real.ReadWorkPos(@channel, out @__workPos);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @workPos, @__workPos);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadDistToGo12(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @distToGo)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__distToGo;
                int @__value;
                @__value = @__real.ReadDistToGo(@channel, out @__distToGo);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @distToGo, @__distToGo);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadAxisLoad. Unlike the position readers, its out value is int[], written
        /// with SetValue&lt;int[]&gt;, so the Java side receives an int array here.
        /// </summary>
        private static int ReadAxisLoad13(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisLoad)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int[] @__axisLoad;
                int @__value;
                @__value = @__real.ReadAxisLoad(@channel, out @__axisLoad);
                global::net.sf.jni4net.Out.SetValue<int[]>(@__env, @axisLoad, @__axisLoad);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadAxisCurr14(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisCurr)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__axisCurr;
                int @__value;
                @__value = @__real.ReadAxisCurr(@channel, out @__axisCurr);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @axisCurr, @__axisCurr);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadAxisCurr2. The registered bridge name is ReadAxisCurr2 followed by the
        /// running number 15, while the CLR method called is ReadAxisCurr2 itself.
        /// </summary>
        private static int ReadAxisCurr215(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisCurr)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__axisCurr;
                int @__value;
                @__value = @__real.ReadAxisCurr2(@channel, out @__axisCurr);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @axisCurr, @__axisCurr);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadAxisPower16(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisPower)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__axisPower;
                int @__value;
                @__value = @__real.ReadAxisPower(@channel, out @__axisPower);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @axisPower, @__axisPower);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadAxisPower217(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @axisPower)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__axisPower;
                int @__value;
                @__value = @__real.ReadAxisPower2(@channel, out @__axisPower);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @axisPower, @__axisPower);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadFeedrate. Its out value is a single float, written with
        /// SetValue&lt;float&gt;, unlike the per-axis array readers.
        /// </summary>
        private static int ReadFeedrate18(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @feedrate)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float @__feedrate;
                int @__value;
                @__value = @__real.ReadFeedrate(@channel, out @__feedrate);
                global::net.sf.jni4net.Out.SetValue<float>(@__env, @feedrate, @__feedrate);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadFeedrateovr19(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @feedrateovr)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__feedrateovr;
                int @__value;
                @__value = @__real.ReadFeedrateovr(@channel, out @__feedrateovr);
                global::net.sf.jni4net.Out.SetValue<int>(@__env, @feedrateovr, @__feedrateovr);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadSpindleNames20(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @spNames)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string[] @__spNames;
                int @__value;
                @__value = @__real.ReadSpindleNames(@channel, out @__spNames);
                global::net.sf.jni4net.Out.SetValue<string[]>(@__env, @spNames, @__spNames);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadSpindlerate21(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @spindlerate)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                float[] @__spindlerate;
                int @__value;
                @__value = @__real.ReadSpindlerate(@channel, out @__spindlerate);
                global::net.sf.jni4net.Out.SetValue<float[]>(@__env, @spindlerate, @__spindlerate);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadSpindlerateovr22(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @spindlerateovr)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int @__spindlerateovr;
                int @__value;
                @__value = @__real.ReadSpindlerateovr(@channel, out @__spindlerateovr);
                global::net.sf.jni4net.Out.SetValue<int>(@__env, @spindlerateovr, @__spindlerateovr);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        private static int ReadSpindlerateLoad23(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @spindleLoad)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                int[] @__spindleLoad;
                int @__value;
                @__value = @__real.ReadSpindlerateLoad(@channel, out @__spindleLoad);
                global::net.sf.jni4net.Out.SetValue<int[]>(@__env, @spindleLoad, @__spindleLoad);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Bridge for ReadToolInUse, the only reader with three out values: a string and two
        /// floats, each sent to its own Java holder.
        /// </summary>
        private static int ReadToolInUse24(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__obj, int @channel, global::net.sf.jni4net.utils.JniLocalHandle @toolName, global::net.sf.jni4net.utils.JniLocalHandle @lengthOffset, global::net.sf.jni4net.utils.JniLocalHandle @radiusOffset)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            int __ret = 0;

            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = global::net.sf.jni4net.utils.Convertor.StrongJp2C<global::SIEMENS_LIB.SINUMERIK>(@__env, @__obj);
                string @__toolName;
                float @__lengthOffset;
                float @__radiusOffset;
                int @__value;
                // All three out variables are assigned by the CLR call before any holder is
                // written, because C# requires every out parameter to be set on a normal return.
                @__value = @__real.ReadToolInUse(@channel, out @__toolName, out @__lengthOffset, out @__radiusOffset);
                // The holders are filled in order: name, length offset, radius offset. If one
                // SetValue throws, the later holders are left unwritten and the method returns 0.
                global::net.sf.jni4net.Out.SetValue<string>(@__env, @toolName, @__toolName);
                global::net.sf.jni4net.Out.SetValue<float>(@__env, @lengthOffset, @__lengthOffset);
                global::net.sf.jni4net.Out.SetValue<float>(@__env, @radiusOffset, @__radiusOffset);
        
                __ret = @__value;
            }
            catch (global::System.Exception __ex)
            {
                @__env.ThrowExisting(__ex);
            }

            return __ret;
        }

        /// <summary>
        /// Constructor bridge. It receives the Java class and the new Java object, builds a
        /// SINUMERIK with its parameterless constructor and attaches it to that object.
        /// </summary>
        private static void __ctorSINUMERIK0(global::System.IntPtr @__envp, global::net.sf.jni4net.utils.JniLocalHandle @__class, global::net.sf.jni4net.utils.JniLocalHandle @__obj)
        {
            global::net.sf.jni4net.jni.JNIEnv @__env = global::net.sf.jni4net.jni.JNIEnv.Wrap(@__envp);
            try
            {
                global::SIEMENS_LIB.SINUMERIK @__real = new global::SIEMENS_LIB.SINUMERIK();
                // InitProxy attaches the new CLR object to the Java object @__obj. The other
                // bridges resolve @__obj with StrongJp2C and rely on this attached instance to
                // make their calls.
                global::net.sf.jni4net.utils.Convertor.InitProxy(@__env, @__obj, (object)@__real);
            }
            catch (global::System.Exception __ex)
            {
                // A failure in the SINUMERIK constructor or in InitProxy is handed to Java,
                // leaving that Java object with no CLR instance attached.
                @__env.ThrowExisting(__ex);
            }
        }

        /// <summary>
        /// Implements IConstructionHelper so jni4net can obtain __SINUMERIK proxies. As a nested
        /// class it can reach the private constructor, which code outside __SINUMERIK cannot.
        /// </summary>
        internal sealed class ContructionHelper : global::net.sf.jni4net.utils.IConstructionHelper
        {
            public global::net.sf.jni4net.jni.IJvmProxy CreateProxy(global::net.sf.jni4net.jni.JNIEnv @__env)
            {
                // Creates only the proxy around the given environment; it does not construct a
                // SINUMERIK, which happens solely in __ctorSINUMERIK0.
                return new global::SIEMENS_LIB.__SINUMERIK(@__env);
            }
        }
    }
}
