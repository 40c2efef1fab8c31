namespace SolbeRex.J1939Messaging
{
    class J1939Init
    {
        public J1939Init()
        {
            // Default baudrate 250 kbits/s.
            baudrate = 250000; 
            extendedMode = false;
        }

        /// <summary>
        /// Connection baudrate in bits/s.
        /// </summary>
        public uint baudrate { get; set; }

        /// <summary>
        /// If true connection is open in extended CAN id mode.
        /// Else mode is the 11 bit mode.
        /// This needs to be in constructor for localization and interface to other modes.
        /// </summary>
        public bool extendedMode { get; set; }
    }
}
