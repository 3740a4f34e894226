// Stands in for the serial port class of the maker's library (RSCommon), which no registry serves.
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace RSCommon.DLT645
{
    public class Serial : SerialPort
    {
        private static readonly SerialDataReceivedEventArgs charsReceived = (SerialDataReceivedEventArgs)Activator.CreateInstance(
            typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
        private int opened;

        /// <summary>
        /// Raised on a worker thread while the port is open, once each time new bytes have arrived.
        /// Mono's SerialPort never raises its own DataReceived, so this one hides it.
        /// </summary>
        public new event SerialDataReceivedEventHandler DataReceived;

        public new void Open()
        {
            base.Open();
            new Thread(Watch) { IsBackground = true }.Start(++opened);
        }

        /// <summary>
        /// Reads into buffer until count bytes came or timeout milliseconds passed, and returns
        /// how many it read (0 when nothing came).
        /// </summary>
        public int WaitForData(byte[] buffer, int offset, int count, int timeout)
        {
            int read = 0;
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (read < count && DateTime.Now < end)
            {
                int ready = BytesToRead;
                if (ready > 0) read += Read(buffer, offset + read, Math.Min(ready, count - read));
                else Thread.Sleep(10);
            }
            return read;
        }

        private void Watch(object open)
        {
            int seen = 0;
            try
            {
                while (IsOpen && (int)open == opened)
                {
                    // Bytes left unread by the handler are not announced again, only new ones.
                    int ready = BytesToRead;
                    if (ready > seen && DataReceived != null)
                    {
                        DataReceived(this, charsReceived);
                        ready = BytesToRead;
                    }
                    seen = ready;
                    Thread.Sleep(20);
                }
            }
            catch (InvalidOperationException) { }  // closed meanwhile
            catch (IOException) { }
        }
    }
}
