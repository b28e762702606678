// Stand-in for a SINUMERIK controller, a device that is not rebuilt here: it serves the NC variables of a
// machine file over S7 communication on ISO-on-TCP (RFC 1006), as far as SIEMENS_LIB.SINUMERIK asks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SinumerikStub
{
    public class Controller
    {
        // The lines of each NC variable, by area/unit, module and column.
        private readonly Dictionary<Tuple<int, int, int>, byte[][]> variables = new Dictionary<Tuple<int, int, int>, byte[][]>();
        private TcpListener listener;

        // Machine file: one NC variable a line, "<area/unit hex> <module hex> <column> <type> <line 1> <line 2> ...";
        // type word, int, double or string (zero-padded to 32 bytes); lines starting with # are comments.
        public Controller(string machineFile)
        {
            foreach (string text in File.ReadAllLines(machineFile))
            {
                string[] fields = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0 || fields[0].StartsWith("#"))
                {
                    continue;
                }

                var lines = new byte[fields.Length - 4][];
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = Encode(fields[3], fields[i + 4]);
                }

                variables[Tuple.Create(Convert.ToInt32(fields[0], 16), Convert.ToInt32(fields[1], 16), int.Parse(fields[2], CultureInfo.InvariantCulture))] = lines;
            }
        }

        // Serves the port (0 for a free one) on 127.0.0.1 on a background thread, each connection on its own; returns the port.
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private static byte[] Encode(string type, string value)
        {
            switch (type)
            {
                case "word":
                    return BitConverter.GetBytes(ushort.Parse(value, CultureInfo.InvariantCulture));
                case "int":
                    return BitConverter.GetBytes(int.Parse(value, CultureInfo.InvariantCulture));
                case "double":
                    return BitConverter.GetBytes(double.Parse(value, CultureInfo.InvariantCulture));
                case "string":
                    var bytes = new byte[32];
                    Encoding.ASCII.GetBytes(value).CopyTo(bytes, 0);
                    return bytes;
                default:
                    throw new FormatException("Unknown type: " + type);
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] answer;
                    while ((answer = Answer(Receive(stream))) != null)
                    {
                        stream.Write(answer, 0, answer.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static byte[] Receive(NetworkStream stream)
        {
            var message = new byte[4];
            for (int offset = 0, read; offset < message.Length; offset += read)
            {
                read = stream.Read(message, offset, message.Length - offset);
                if (read == 0)
                {
                    throw new IOException("The client closed the connection.");
                }

                if (offset + read == 4)
                {
                    Array.Resize(ref message, Math.Max(4, message[2] << 8 | message[3]));
                }
            }

            return message;
        }

        // The answer to a COTP connection request, an S7 setup communication or an S7 read-variable job; null for anything else.
        private byte[] Answer(byte[] request)
        {
            // The confirm is the request with only the TPDU code changed to 0xD0, so the
            // references and parameters come back unchanged. A real controller puts its own source
            // reference into the confirm.
            if (request.Length > 5 && request[5] == 0xE0)
            {
                var confirm = (byte[])request.Clone();
                confirm[5] = 0xD0;
                return confirm;
            }

            if (request.Length < 19 || request[5] != 0xF0 || request[7] != 0x32 || request[8] != 0x01)
            {
                return null;
            }

            if (request[17] == 0xF0)
            {
                // The setup answer is fixed at one job each way and a PDU of 0x01E0 (480) bytes,
                // whatever the request asks. A real controller answers with the values it accepts.
                return AckData(request, new byte[] { 0xF0, 0x00, 0x00, 0x01, 0x00, 0x01, 0x01, 0xE0 }, new List<byte>());
            }

            if (request[17] != 0x04)
            {
                return null;
            }

            var data = new List<byte>();
            for (int item = 19; item + 10 <= request.Length && item < 19 + 10 * request[18]; item += 10)
            {
                byte[][] lines;
                int first = (request[item + 6] << 8 | request[item + 7]) - 1;
                int count = request[item + 9];
                if (variables.TryGetValue(Tuple.Create((int)request[item + 3], (int)request[item + 8], request[item + 4] << 8 | request[item + 5]), out lines)
                    && first >= 0 && first + count <= lines.Length)
                {
                    int length = count * lines[first].Length;
                    data.AddRange(new byte[] { 0xFF, 0x09, (byte)(length >> 8), (byte)length });
                    for (int line = first; line < first + count; line++)
                    {
                        data.AddRange(lines[line]);
                    }
                }
                else
                {
                    data.AddRange(new byte[] { 0x0A, 0x00, 0x00, 0x00 });
                }
            }

            return AckData(request, new byte[] { 0x04, request[18] }, data);
        }

        private static byte[] AckData(byte[] request, byte[] parameters, List<byte> data)
        {
            var message = new List<byte>
            {
                0x03, 0x00, 0x00, 0x00, 0x02, 0xF0, 0x80,
                0x32, 0x03, 0x00, 0x00, request[11], request[12],
                (byte)(parameters.Length >> 8), (byte)parameters.Length, (byte)(data.Count >> 8), (byte)data.Count, 0x00, 0x00
            };
            message.AddRange(parameters);
            message.AddRange(data);
            message[2] = (byte)(message.Count >> 8);
            message[3] = (byte)message.Count;
            return message.ToArray();
        }
    }

    public static class Program
    {
        // dotnet run --project stubs/sinumerik -- <port> <machine file>
        public static void Main(string[] args)
        {
            int port = new Controller(args[1]).Start(int.Parse(args[0], CultureInfo.InvariantCulture));
            Console.WriteLine("SINUMERIK stand-in serving " + args[1] + " on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
