// Stands in for the protocol converter device on the other end of the serial link. It answers the
// AT commands that Form1 sends and keeps the values it is set to, in memory.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Device
{
    public class Converter
    {
        // UAR2/UAR1: baud index, data bits, parity index, stop index. MID: '0', protocol, '0', meter number.
        private static readonly string[,] defaults =
        {
            { "UAR2", "3820" }, { "UAR1", "2820" }, { "MID", "000000000000001" }, { "ID", "000000000001" },
            { "NETID", "0001" }, { "DATAMODE", "030" }, { "CLIENTID", "01" },
        };
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly SerialPort port;
        private volatile bool running;

        /// <summary>
        /// Every command line received, "\r\n" included.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        public Converter(string portName)
        {
            port = new SerialPort(portName) { ReadTimeout = 100 };
            Init();
        }

        public static void Main(string[] args)
        {
            Converter converter = new Converter(args[0]);
            converter.Start();
            Console.WriteLine("device stand-in on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            port.Open();
            running = true;
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            running = false;
            port.Close();
        }

        private void Init()
        {
            for (int i = 0; i < defaults.GetLength(0); i++) values[defaults[i, 0]] = defaults[i, 1];
        }

        private void Run()
        {
            StringBuilder line = new StringBuilder();
            while (running)
            {
                try
                {
                    line.Append((char)port.ReadByte());
                }
                catch (TimeoutException) { continue; }
                catch (Exception) { return; }  // closed by Stop
                if (line.Length < 2 || line[line.Length - 2] != '\r' || line[line.Length - 1] != '\n') continue;
                string command = line.ToString();
                line.Clear();
                lock (Received) Received.Add(command);
                Console.WriteLine("rx: " + command.TrimEnd());
                string reply = command + Answer(command.Substring(0, command.Length - 2));
                Thread.Sleep(100);  // a device answers after a short pause
                Console.WriteLine("tx: " + reply.TrimEnd().Replace("\r\n", " | "));
                port.Write(reply);
            }
        }

        private string Answer(string command)
        {
            int eq = command.IndexOf('=');
            if (!command.StartsWith("AT+") || eq < 0) return "ERROR\r\n";
            string name = command.Substring(3, eq - 3);
            string value = command.Substring(eq + 1);
            if (name == "READ" && value == "?")
            {
                StringBuilder all = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in values) all.Append(pair.Key + ":" + pair.Value + "\r\n");
                return all.ToString();
            }
            if (name == "INIT") { Init(); return "OK\r\n"; }
            if (!values.ContainsKey(name)) return "ERROR\r\n";
            if (value == "?") return values[name] + "\r\n";
            values[name] = value;
            return "OK\r\n";
        }
    }
}
