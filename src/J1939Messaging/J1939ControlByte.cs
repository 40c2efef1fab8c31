namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Control byte (data[0]) of transport protocol connection management frames.
    /// </summary>
    enum J1939ControlByte : byte
    {
        RequestToSend = 0x10,
        ClearToSendToStartX = 0x11,
        EndOfMsgAcknowledgment = 0x13,
        BAM = 0x20,
        ClearAllActiveFaults = 0xFE,
    }
}
