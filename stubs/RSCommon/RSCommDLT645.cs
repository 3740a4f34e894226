// Stands in for the maker's serial library (RSCommon), which no registry serves: only the members
// that Form1 calls, doing their work on a System.IO.Ports.SerialPort.
namespace RSCommon.DLT645
{
    public class RSCommDLT645
    {
        public Serial Serial = new Serial();

        /// <summary>
        /// Reply wait time in milliseconds.
        /// </summary>
        public int WaitTimeout { get; set; }

        /// <summary>
        /// Discards what was received and not read yet.
        /// </summary>
        public void ClearBuffer()
        {
            Serial.DiscardInBuffer();
        }
    }
}
