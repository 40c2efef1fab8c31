using System.Linq;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Log file initialization class. Used in combination of J1939ListenerI, J1939Listener_LogFile interface and
    /// implementation pair. Supported log file types .trc, .asc
    /// </summary>
    class J1939LogFileInit : J1939Init
    {


        /// <summary>
        /// Use this constructor to synchronize to time stamps of log file.
        /// </summary>
        /// <param name="fileName">Can log file to be read.</param>
        /// <param name="syncToLoggedTime">False to ignore logged time stamps</param>
        public J1939LogFileInit(string fileName, bool syncToLoggedTime)
        {
            this.logFileName = fileName;
            this.syncTime = syncToLoggedTime;
        }


        /// <summary>
        /// Use this constructor to read data fast from log file.
        /// </summary>
        /// <param name="fileName">Can log file to be read.</param>
        public J1939LogFileInit(string fileName)
            : this(fileName, false)
        {
        }


        public string logFileName { get; set; }

        public bool syncTime { get; set; }

    }
}
