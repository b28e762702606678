using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using net.sf.jni4net;
using net.sf.jni4net.jni;
using net.sf.jni4net.utils;
using SinumerikStub;
using Xunit;

namespace SIEMENS_LIB.Tests
{
    // The controller stand-in serving its shipped machine file on a free loopback port.
    public sealed class ControllerFixture
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, and the port actually bound is what the tests
        /// connect to.
        /// </summary>
        public int Port { get; } = new Controller("machine.txt").Start(0);
    }

    // Calls SIEMENS_LIB as the example does: the stand-in bridge, then the natives of j4SINUMERIK.cs.
    public class SINUMERIKTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// Registered once for the whole test run, while each test still gets its own instance
        /// handle below.
        /// </summary>
        private static readonly List<JNINativeMethod> Natives = Bridge.RegisterAssembly(typeof(SINUMERIK).Assembly);
        private readonly JniLocalHandle sinumerik = new JniLocalHandle(new object());
        private readonly int port;

        public SINUMERIKTests(ControllerFixture controller)
        {
            port = controller.Port;
            Natives.Find(m => m.Name == "__ctorSINUMERIK0").Invoke(new JniLocalHandle(SINUMERIK_._class), sinumerik);
        }

        /// <summary>
        /// Channel 1 of machine.txt; each expected string is return code 0 followed by the out
        /// values as Format renders them.
        /// </summary>
        [Theory]
        [InlineData("ReadStatus", "0 in progress")]
        [InlineData("ReadAlarms", "0 700012 10601")]
        [InlineData("ReadMode", "0 AUTO")]
        [InlineData("ReadProgName", "0 _N_SHAFT_MPF")]
        [InlineData("ReadLineNumber", "0 120")]
        [InlineData("ReadPartNumber", "0 42")]
        [InlineData("ReadAxisNames", "0 X1 Y1 Z1")]
        [InlineData("ReadMachPos", "0 150.5 -20.25 35.125")]
        [InlineData("ReadWorkPos", "0 50.5 80.75 -10")]
        [InlineData("ReadDistToGo", "0 12.5 0 -2.25")]
        [InlineData("ReadAxisLoad", "0 12 8 30")]
        [InlineData("ReadAxisCurr", "0 1.5 0.75 2.25")]
        [InlineData("ReadAxisCurr2", "0 1.25 0.5 2")]
        [InlineData("ReadAxisPower", "0 320.5 150.25 600")]
        [InlineData("ReadAxisPower2", "0 310 140.5 590.75")]
        [InlineData("ReadFeedrate", "0 1500.5")]
        [InlineData("ReadFeedrateovr", "0 100")]
        [InlineData("ReadSpindleNames", "0 S1")]
        [InlineData("ReadSpindlerate", "0 8000.5")]
        [InlineData("ReadSpindlerateovr", "0 110")]
        [InlineData("ReadSpindlerateLoad", "0 45")]
        [InlineData("ReadToolInUse", "0 END_MILL_D10 75.25 5")]
        public void ReadGivesWhatTheControllerHolds(string name, string expected)
        {
            Assert.Equal(0, Connect(port));
            Assert.Equal(expected, Read(name, 1));
        }

        [Fact]
        public void CloseEndsTheConnection()
        {
            Assert.Equal(0, Connect(port));
            Assert.Equal(0, Natives.Find(m => m.Name == "Close").Invoke(sinumerik));
            // After Close a read gives -1, and its single out value renders as empty text, hence
            // the trailing space.
            Assert.Equal("-1 ", Read("ReadStatus", 1));
        }

        [Fact]
        public void EveryReadBeforeConnectGivesMinusOneAndEmptyValues()
        {
            foreach (JNINativeMethod read in Natives.Where(m => m.Name.StartsWith("Read")))
            {
                // Before any connect, each read must give -1 with out values that are left empty
                // or zero.
                Assert.Matches("^-1[ 0]*$", Read(read.Name, 1));
            }
        }

        [Fact]
        public void ConnectWithoutPortGivesMinusOneWhenNothingListensOn102()
        {
            Assert.Equal(-1, Natives.Find(m => m.Signature == "(Ljava/lang/String;)I").Invoke(sinumerik, new JniLocalHandle("127.0.0.1")));
        }

        /// <summary>
        /// Channels 2 and 3 lack these variables, so the controller answers an error item and the
        /// read returns 10; for ReadToolInUse that is an empty name and two zeros.
        /// </summary>
        [Theory]
        [InlineData("ReadProgName", 2, "10 ")]
        [InlineData("ReadMachPos", 3, "10 ")]
        [InlineData("ReadToolInUse", 2, "10  0 0")]
        public void AVariableOrChannelTheControllerLacksGivesItsReturnCode(string name, int channel, string expected)
        {
            Assert.Equal(0, Connect(port));
            Assert.Equal(expected, Read(name, channel));
        }

        /// <summary>
        /// Channel 2 holds a status and a mode with no name, so their number comes back as text.
        /// </summary>
        [Theory]
        [InlineData("ReadStatus", "0 9")]
        [InlineData("ReadMode", "0 7")]
        public void StatusAndModeOutsideTheNamedValuesComeBackAsTheirNumber(string name, string expected)
        {
            Assert.Equal(0, Connect(port));
            Assert.Equal(expected, Read(name, 2));
        }

        [Fact]
        public void NoAlarmsGiveAnEmptyArray()
        {
            string machineFile = Path.GetTempFileName();
            // A machine file with only a word 0 at area/unit 01, module 7F, column 7; this
            // instance connects to a second controller on its own free port.
            File.WriteAllText(machineFile, "01 7F 7 word 0\n");
            Assert.Equal(0, Connect(new Controller(machineFile).Start(0)));
            Assert.Equal("0 ", Read("ReadAlarms", 1));
            File.Delete(machineFile);
        }

        private int Connect(int controllerPort)
        {
            return (int)Natives.Find(m => m.Signature == "(Ljava/lang/String;I)I").Invoke(sinumerik, new JniLocalHandle("127.0.0.1"), controllerPort);
        }

        // The return code and the out values, as the example prints them.
        private string Read(string name, int channel)
        {
            JNINativeMethod read = Natives.Find(m => m.Name == name);
            var call = new List<object> { sinumerik };
            if (read.Signature.StartsWith("(I"))
            {
                call.Add(channel);
            }

            var outs = new List<Out>();
            // Splitting on "Out;" gives one piece more than there are out parameters, so a
            // signature with two Out types yields three pieces and two holders.
            while (outs.Count < read.Signature.Split("Out;").Length - 1)
            {
                outs.Add(new Out());
                call.Add(new JniLocalHandle(outs[outs.Count - 1]));
            }

            // The return code, one space, then the values; with no values or empty ones the string
            // ends in that space.
            return read.Invoke(call.ToArray()) + " " + string.Join(" ", outs.Select(holder => Format(holder.Value)));
        }

        private static string Format(object value)
        {
            var values = value as IEnumerable;
            return value is string || values == null
                ? Convert.ToString(value, CultureInfo.InvariantCulture)
                : string.Join(" ", values.Cast<object>().Select(Format));
        }
    }
}
