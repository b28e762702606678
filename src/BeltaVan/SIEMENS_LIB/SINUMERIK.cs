/*
 * Reads NC variables from a SINUMERIK controller over a TCP stream. Connect opens the socket and
 * runs two fixed handshake exchanges. Each public reader then builds one read request through
 * ReadVariable and decodes the returned bytes into words, doubles, floats, ints or strings. Per
 * axis and per spindle readers first read a line count, then read that many lines in one request.
 * All calls share one stream and one rolling request reference, so they must not run at the same
 * time on one instance.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SIEMENS_LIB
{
    // Reads the NC variables of a SINUMERIK CNC through S7 communication over ISO-on-TCP (RFC 1006).
    // Each member returns 0 on success; -1 when not connected, when the connection fails or when an answer
    // is not what the protocol says; else the controller's return code for the item (10: object does not exist).
    public class SINUMERIK
    {
        /// <summary>
        /// These values are shifted into the top three bits of the address byte that ReadVariable
        /// builds, above the unit number.
        /// </summary>
        private const int NckArea = 0;
        private const int ModeGroupArea = 1;
        private const int ChannelArea = 2;

        // Columns of /Channel/Configuration (module 0x10) that count the lines of per axis and per spindle variables.
        private const int NumMachAxes = 3;
        private const int NumSpindles = 4;

        /// <summary>
        /// Connect sends these unchanged. Bytes 2 and 3 hold the big-endian total length, 0x16 = 22
        /// and 0x19 = 25, matching each array's size.
        /// </summary>
        private static readonly byte[] ConnectionRequest = { 0x03, 0x00, 0x00, 0x16, 0x11, 0xE0, 0x00, 0x00, 0x00, 0x01, 0x00, 0xC1, 0x02, 0x04, 0x00, 0xC2, 0x02, 0x0D, 0x04, 0xC0, 0x01, 0x0A };
        private static readonly byte[] SetupCommunication = { 0x03, 0x00, 0x00, 0x19, 0x02, 0xF0, 0x80, 0x32, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x08, 0x00, 0x00, 0xF0, 0x00, 0x00, 0x01, 0x00, 0x01, 0x01, 0xE0 };
        private static readonly string[] ProgStatusNames = { "interrupted", "stopped", "in progress", "waiting", "aborted" };
        private static readonly string[] OpModeNames = { "JOG", "MDA", "AUTO" };

        /// <summary>
        /// When stream is null the object is not connected, and ReadVariable returns -1 without
        /// touching the network.
        /// </summary>
        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Copied big-endian into every read request. Being a ushort, it wraps from 65535 back to 0
        /// and is not reset on reconnect.
        /// </summary>
        private ushort pduReference;

        public int Connect(string ip)
        {
            // 102 is the TCP port that RFC 1006 assigns to ISO transport over TCP.
            return Connect(ip, 102);
        }

        public int Connect(string ip, int port)
        {
            // Drops any earlier connection first, so calling Connect again replaces it instead of
            // leaking the old socket.
            Close();
            try
            {
                client = new TcpClient();
                client.Connect(ip, port);
                stream = client.GetStream();
                byte[] answer = Exchange(ConnectionRequest);
                // The setup exchange runs only after the first answer has at least six bytes and
                // the expected byte at index 5. A failed check falls through to Close and -1, just
                // like a socket or stream error.
                if (answer.Length > 5 && answer[5] == 0xD0 && IsAckData(Exchange(SetupCommunication)))
                {
                    return 0;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException)
            {
            }

            Close();
            return -1;
        }

        public int Close()
        {
            // Nulling both fields makes later reads return -1 instead of writing to a closed
            // socket. A second Close is a no-op.
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
            }

            return 0;
        }

        public int ReadStatus(int channel, out string status)
        {
            int value;
            int result = ReadWord(ChannelArea, channel, 0x7F, 13, out value);
            // ProgStatusNames starts at value 1, so 3 gives "in progress", while an unknown value
            // such as 7 is returned as "7".
            status = result == 0 ? Name(ProgStatusNames, 1, value) : "";
            return result;
        }

        public int ReadAlarms(out int[] alarms)
        {
            int count;
            byte[] data = new byte[0];
            // The alarm count comes first and sets how many 4-byte lines are requested. A count of
            // 0 succeeds with an empty array, and any failure also leaves alarms empty.
            int result = ReadWord(NckArea, 1, 0x7F, 7, out count);
            if (result == 0)
            {
                result = ReadVariable(NckArea, 1, 0x77, 2, count, 4, out data);
            }

            alarms = Decode(data, 4, BitConverter.ToInt32);
            return result;
        }

        public int ReadMode(int channel, out string mode)
        {
            int value;
            int result = ReadWord(ModeGroupArea, channel, 0x7F, 3, out value);
            // OpModeNames starts at value 0, so 2 gives "AUTO".
            mode = result == 0 ? Name(OpModeNames, 0, value) : "";
            return result;
        }

        public int ReadProgName(int channel, out string progName)
        {
            return ReadString(channel, 0x7D, 3, out progName);
        }

        public int ReadLineNumber(int channel, out int lineNo)
        {
            byte[] data;
            int result = ReadVariable(ChannelArea, channel, 0x7D, 9, 1, 4, out data);
            lineNo = result == 0 ? BitConverter.ToInt32(data, 0) : 0;
            return result;
        }

        public int ReadPartNumber(int channel, out int partNumber)
        {
            double value;
            int result = ReadDouble(channel, 0x7F, 121, out value);
            // The controller value is a double, which is truncated toward zero. After a failed
            // read it is 0.
            partNumber = (int)value;
            return result;
        }

        public int ReadAxisNames(int channel, out string[] axisNames)
        {
            return ReadNames(channel, NumMachAxes, 0x74, 9, out axisNames);
        }

        public int ReadMachPos(int channel, out float[] machPos)
        {
            return ReadFloats(channel, NumMachAxes, 0x74, 2, out machPos);
        }

        public int ReadWorkPos(int channel, out float[] workPos)
        {
            return ReadFloats(channel, NumMachAxes, 0x70, 25, out workPos);
        }

        public int ReadDistToGo(int channel, out float[] distToGo)
        {
            return ReadFloats(channel, NumMachAxes, 0x74, 3, out distToGo);
        }

        public int ReadAxisLoad(int channel, out int[] axisLoad)
        {
            return ReadInts(channel, NumMachAxes, 0x71, 121, out axisLoad);
        }

        public int ReadAxisCurr(int channel, out float[] axisCurr)
        {
            return ReadFloats(channel, NumMachAxes, 0x71, 123, out axisCurr);
        }

        public int ReadAxisCurr2(int channel, out float[] axisCurr)
        {
            return ReadFloats(channel, NumMachAxes, 0x71, 185, out axisCurr);
        }

        public int ReadAxisPower(int channel, out float[] axisPower)
        {
            return ReadFloats(channel, NumMachAxes, 0x71, 124, out axisPower);
        }

        public int ReadAxisPower2(int channel, out float[] axisPower)
        {
            return ReadFloats(channel, NumMachAxes, 0x71, 184, out axisPower);
        }

        public int ReadFeedrate(int channel, out float feedrate)
        {
            double value;
            int result = ReadDouble(channel, 0x7F, 1, out value);
            feedrate = (float)value;
            return result;
        }

        public int ReadFeedrateovr(int channel, out int feedrateovr)
        {
            double value;
            int result = ReadDouble(channel, 0x7F, 3, out value);
            feedrateovr = (int)value;
            return result;
        }

        public int ReadSpindleNames(int channel, out string[] spNames)
        {
            return ReadNames(channel, NumSpindles, 0x72, 12, out spNames);
        }

        public int ReadSpindlerate(int channel, out float[] spindlerate)
        {
            return ReadFloats(channel, NumSpindles, 0x72, 2, out spindlerate);
        }

        public int ReadSpindlerateovr(int channel, out int spindlerateovr)
        {
            double value;
            int result = ReadDouble(channel, 0x72, 4, out value);
            spindlerateovr = (int)value;
            return result;
        }

        public int ReadSpindlerateLoad(int channel, out int[] spindleLoad)
        {
            return ReadInts(channel, NumSpindles, 0x72, 16, out spindleLoad);
        }

        public int ReadToolInUse(int channel, out string toolName, out float lengthOffset, out float radiusOffset)
        {
            double length = 0;
            double radius = 0;
            int result = ReadString(channel, 0x7F, 33, out toolName);
            if (result == 0)
            {
                result = ReadDouble(channel, 0x7F, 28, out length);
            }

            if (result == 0)
            {
                result = ReadDouble(channel, 0x7F, 27, out radius);
            }

            // Once one read fails, the later reads are skipped. The name is cleared and the length
            // is zeroed so partial results are not reported as valid.
            if (result != 0)
            {
                toolName = "";
                length = 0;
            }

            lengthOffset = (float)length;
            radiusOffset = (float)radius;
            return result;
        }

        private static string Name(string[] names, int first, int value)
        {
            // The first parameter shifts the table. Values outside it are returned as
            // invariant-culture digits instead of throwing.
            int index = value - first;
            return index >= 0 && index < names.Length ? names[index] : value.ToString(CultureInfo.InvariantCulture);
        }

        private static bool IsAckData(byte[] answer)
        {
            // Index 7 follows the 4-byte length header and the 3-byte header that precedes every
            // request body. Answers shorter than 19 bytes, or with a nonzero byte at 17 or 18, are
            // rejected.
            return answer.Length >= 19 && answer[7] == 0x32 && answer[8] == 0x03 && answer[17] == 0 && answer[18] == 0;
        }

        private static T[] Decode<T>(byte[] data, int size, Func<byte[], int, T> convert)
        {
            // Trailing bytes that do not fill a whole element are ignored. For example, 20 bytes
            // with size 8 give two values.
            var values = new T[data.Length / size];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = convert(data, i * size);
            }

            return values;
        }

        private byte[] Exchange(byte[] request)
        {
            stream.Write(request, 0, request.Length);
            // Reads the 4-byte header first, because its bytes 2 and 3 give the full answer
            // length. For example, 03 00 00 1B resizes the buffer to 27 bytes and 23 more bytes
            // are read. Math.Max keeps the buffer at least 4 bytes long, and Array.Resize keeps
            // the header already read.
            var answer = new byte[4];
            Fill(answer, 0);
            Array.Resize(ref answer, Math.Max(4, answer[2] << 8 | answer[3]));
            Fill(answer, 4);
            return answer;
        }

        private void Fill(byte[] buffer, int offset)
        {
            while (offset < buffer.Length)
            {
                // A stream read may return fewer bytes than requested, so the loop repeats until
                // the buffer is full. A return of 0 means the peer closed, and it becomes an
                // IOException.
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read == 0)
                {
                    throw new IOException("The controller closed the connection.");
                }

                offset += read;
            }
        }

        // Reads lines 1..lines of one NC variable; data holds their values back to back, size bytes each
        // (0 for a string, whose fixed length the controller gives).
        private int ReadVariable(int area, int unit, int module, int column, int lines, int size, out byte[] data)
        {
            data = new byte[0];
            if (stream == null)
            {
                return -1;
            }

            // With zero lines no request is sent, so a count of 0 from the controller yields
            // success and empty data.
            if (lines == 0)
            {
                return 0;
            }

            pduReference++;
            // The total length 0x1D is 29, the array's size. The address byte packs the area over
            // a 5-bit unit, so channel 1 in ChannelArea gives 2<<5|1 = 0x41. The column is sent
            // big-endian, while the module and the line count are one byte each.
            byte[] request =
            {
                0x03, 0x00, 0x00, 0x1D, 0x02, 0xF0, 0x80,
                0x32, 0x01, 0x00, 0x00, (byte)(pduReference >> 8), (byte)pduReference, 0x00, 0x0C, 0x00, 0x00,
                0x04, 0x01,
                0x12, 0x08, 0x82, (byte)(area << 5 | unit), (byte)(column >> 8), (byte)column, 0x00, 0x01, (byte)module, (byte)lines
            };
            byte[] answer;
            try
            {
                answer = Exchange(request);
            }
            catch (IOException)
            {
                return -1;
            }

            // Because the answer header carries two extra bytes, the request's function byte 0x04
            // appears at index 19 here. Index 21 is the item return code, bytes 23 and 24 give the
            // data length, and the data starts at 25.
            if (!IsAckData(answer) || answer.Length < 25 || answer[19] != 0x04)
            {
                return -1;
            }

            // Any code other than 0xFF is passed back to the caller as the result, which is how a
            // code such as 10 reaches the public methods.
            if (answer[21] != 0xFF)
            {
                return answer[21];
            }

            // The length is treated as a byte count. It must split evenly over the lines and, for
            // fixed sizes, equal lines times size: three axes of 8 bytes must give 24.
            int length = answer[23] << 8 | answer[24];
            if (answer.Length < 25 + length || length % lines != 0 || (size > 0 && length != lines * size))
            {
                return -1;
            }

            data = new byte[length];
            Array.Copy(answer, 25, data, 0, length);
            return 0;
        }

        private int ReadWord(int area, int unit, int module, int column, out int value)
        {
            byte[] data;
            int result = ReadVariable(area, unit, module, column, 1, 2, out data);
            // BitConverter reads in the host's byte order. The word is unsigned, so its value is
            // 0..65535.
            value = result == 0 ? BitConverter.ToUInt16(data, 0) : 0;
            return result;
        }

        private int ReadDouble(int channel, int module, int column, out double value)
        {
            byte[] data;
            int result = ReadVariable(ChannelArea, channel, module, column, 1, 8, out data);
            value = result == 0 ? BitConverter.ToDouble(data, 0) : 0;
            return result;
        }

        private int ReadString(int channel, int module, int column, out string value)
        {
            byte[] data;
            int result = ReadVariable(ChannelArea, channel, module, column, 1, 0, out data);
            // A failed read leaves data empty, which gives an empty string. Trailing NUL padding
            // of the fixed-length string is removed.
            value = Encoding.ASCII.GetString(data).TrimEnd('\0');
            return result;
        }

        // Reads one value a line for lines 1..n of a per axis or per spindle variable, n from countColumn.
        private int ReadPerLine(int channel, int countColumn, int module, int column, int size, out int lines, out byte[] data)
        {
            data = new byte[0];
            // The count column of module 0x10 supplies the line count. If that read fails, its
            // code is returned and the value read is never requested.
            int result = ReadWord(ChannelArea, channel, 0x10, countColumn, out lines);
            return result == 0 ? ReadVariable(ChannelArea, channel, module, column, lines, size, out data) : result;
        }

        private int ReadNames(int channel, int countColumn, int module, int column, out string[] names)
        {
            byte[] data;
            int lines;
            int result = ReadPerLine(channel, countColumn, module, column, 0, out lines, out data);
            // No names are produced on failure. On success each name takes an equal share of the
            // data: 24 bytes over 3 lines gives 8-byte names at offsets 0, 8 and 16.
            names = new string[result == 0 ? lines : 0];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Encoding.ASCII.GetString(data, i * data.Length / lines, data.Length / lines).TrimEnd('\0');
            }

            return result;
        }

        private int ReadFloats(int channel, int countColumn, int module, int column, out float[] values)
        {
            byte[] data;
            int lines;
            int result = ReadPerLine(channel, countColumn, module, column, 8, out lines, out data);
            // Each line is an 8-byte double narrowed to float, so precision beyond float is lost.
            values = Decode(data, 8, (bytes, index) => (float)BitConverter.ToDouble(bytes, index));
            return result;
        }

        private int ReadInts(int channel, int countColumn, int module, int column, out int[] values)
        {
            byte[] data;
            int lines;
            int result = ReadPerLine(channel, countColumn, module, column, 8, out lines, out data);
            // Values arrive as doubles and are cast to int, which truncates toward zero: 12.9
            // becomes 12.
            values = Decode(data, 8, (bytes, index) => (int)BitConverter.ToDouble(bytes, index));
            return result;
        }
    }
}
