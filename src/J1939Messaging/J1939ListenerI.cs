namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Handles one received message; returns false if the message was not recognized.
    /// </summary>
    delegate bool ProcessMessageFuncDelegate(J1939Msg msg);

    /// <summary>
    /// Called when the connection of a listener is opened or closed.
    /// </summary>
    delegate void ConnectionStatusFuncDelegate();

    /// <summary>
    /// CAN bus listener: a PEAK adapter (J1939ListenerPeakSystem) or a CAN log file (J1939Listener_LogFile).
    /// </summary>
    interface J1939ListenerI
    {
        bool Connect(J1939Init initData);

        void Disconnect();

        bool IsConnected();

        string GetLastError();

        bool SendMessage(J1939Msg msg);

        bool SendCanTpMessage(J1939Msg msg);

        bool hasReceivedMsg();

        J1939Msg receiveMsg();

        /// <summary>
        /// Source address of this tool on the bus.
        /// </summary>
        byte GetSourceAddress { get; }

        ProcessMessageFuncDelegate ProcessMessageFunc { get; set; }

        ConnectionStatusFuncDelegate ConnectionStatusFunc { get; set; }
    }
}
