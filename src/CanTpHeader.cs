namespace SolbeRex
{
    /// <summary>
    /// Packet type byte of a CAN-TP frame.
    /// </summary>
    enum CanTpHeader : byte
    {
        NONE = 0x00,
        CONN_MSG = 0x10,
        FLOW_CTR = 0x11,
        DATA_MSG = 0x12,
    }
}
