namespace SolbeRex.J1939Messaging
{
    static class J1939MsgDM1
    {
        /// <summary>
        /// "spn-fmi" of the active DTC of a DM1, or an empty text when it carries none (SPN 0).
        /// </summary>
        public static string FormatFaultCode(J1939Msg m)
        {
            if (m.payload[2] == 0 && m.payload[3] == 0 && (m.payload[4] & 0xE0) == 0)
                return string.Empty;
            return FaultCode.Format(m);
        }
    }
}
