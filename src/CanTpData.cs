namespace SolbeRex
{
    /// <summary>
    /// Byte positions in a CAN-TP connection frame.
    /// </summary>
    enum CanTpData
    {
        PACKET_TYPE_BYTE_IDX = 0,
        MSG_LEN_BYTE_IDX = 1,
    }
}
