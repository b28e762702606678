// Plays the Java host's part: registers SIEMENS_LIB through the jni4net stand-in, as Java does when it loads
// the assembly, then calls the natives of the Java class SIEMENS_LIB.SINUMERIK as its Java proxy would.
// Arguments: <ip> [port] [channel]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using net.sf.jni4net;
using net.sf.jni4net.jni;
using net.sf.jni4net.utils;

namespace SIEMENS_LIB.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Every later step finds its native in this list by name or JNI signature, and Invoke
            // adds the thread's environment pointer itself.
            List<JNINativeMethod> natives = Bridge.RegisterAssembly(typeof(SINUMERIK).Assembly);
            var sinumerik = new JniLocalHandle(new object());
            natives.Find(m => m.Name == "__ctorSINUMERIK0").Invoke(new JniLocalHandle(SINUMERIK_._class), sinumerik);

            var ip = new JniLocalHandle(args[0]);
            // The two connect overloads are told apart only by signature: (String, int) when a
            // port is given, (String) otherwise.
            object connected = args.Length > 1
                ? natives.Find(m => m.Signature == "(Ljava/lang/String;I)I").Invoke(sinumerik, ip, int.Parse(args[1], CultureInfo.InvariantCulture))
                : natives.Find(m => m.Signature == "(Ljava/lang/String;)I").Invoke(sinumerik, ip);
            Console.WriteLine("Connect " + connected);

            int channel = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 1;
            foreach (JNINativeMethod read in natives.Where(m => m.Name.StartsWith("Read")))
            {
                var call = new List<object> { sinumerik };
                // A signature opening with "(I" has an int first parameter, which gets the
                // channel.
                if (read.Signature.StartsWith("(I"))
                {
                    call.Add(channel);
                }

                var outs = new List<Out>();
                // Each occurrence of the Out type is one out parameter, and searching on from at +
                // 1 finds the next one; "(ILnet/sf/jni4net/Out;Lnet/sf/jni4net/Out;)I" thus gives
                // the call [instance, channel, holder, holder].
                for (int at = read.Signature.IndexOf("Lnet/sf/jni4net/Out;"); at >= 0; at = read.Signature.IndexOf("Lnet/sf/jni4net/Out;", at + 1))
                {
                    outs.Add(new Out());
                    call.Add(new JniLocalHandle(outs[outs.Count - 1]));
                }

                object code = read.Invoke(call.ToArray());
                Console.WriteLine(read.Name + " " + code + " " + string.Join(" ", outs.Select(holder => Format(holder.Value))));
            }

            Console.WriteLine("Close " + natives.Find(m => m.Name == "Close").Invoke(sinumerik));
        }

        /// <summary>
        /// Strings print whole although they are enumerable, other sequences are flattened
        /// recursively, and null gives an empty string; a double[] {150.5, -20.25} prints "150.5
        /// -20.25".
        /// </summary>
        private static string Format(object value)
        {
            var values = value as IEnumerable;
            return value is string || values == null
                ? Convert.ToString(value, CultureInfo.InvariantCulture)
                : string.Join(" ", values.Cast<object>().Select(Format));
        }
    }
}
