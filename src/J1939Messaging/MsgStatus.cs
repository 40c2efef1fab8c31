namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Whether a received packet was taken into a multi-packet message.
    /// </summary>
    enum MsgStatus
    {
        unused,
        used,
    }
}
