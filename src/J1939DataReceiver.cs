namespace SolbeRex
{
    /// <summary>
    /// Singleton that passes J1939DataEvents to the program's signal handler as received messages.
    /// </summary>
    class J1939DataReceiver
    {
        private static readonly J1939DataReceiver instance = new J1939DataReceiver();

        public static J1939DataReceiver Instance()
        {
            return instance;
        }

        internal void Receive(J1939DataEvent e)
        {
            M3_logger.SignalHandler?.Receive(e.J1939msg);
        }
    }
}
