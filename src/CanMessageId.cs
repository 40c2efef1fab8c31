namespace SolbeRex
{
    /// <summary>
    /// CAN ids of CAN-TP frames: connection and flow control frames go under TP_DM, the numbered
    /// data frames under the next id.
    /// </summary>
    static class CanMessageId
    {
        public static readonly uint TP_DM = 0x18FFA0F9;
        public static readonly uint DATA_PACKET = TP_DM + 1;
    }
}
