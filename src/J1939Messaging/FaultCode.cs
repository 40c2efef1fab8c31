namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Text of the first DTC of a diagnostic message (DM1, DM2, DM4, DM11: lamps in bytes 0-1,
    /// DTC in bytes 2-5).
    /// </summary>
    static class FaultCode
    {
        public static string Format(J1939Msg m)
        {
            DM1 dtc = new DM1(new byte[] { m.payload[2], m.payload[3], m.payload[4], m.payload[5] }, m.sourceAddr);
            return dtc.SPN + "-" + dtc.FMI;
        }
    }
}
