namespace SolbeRex
{
    /// <summary>
    /// Pump status byte of a UDA2 pump status reply.
    /// </summary>
    enum PumpStatus
    {
    }

    static class PumpStatusExt
    {
        public static string ToGuiString(this PumpStatus s)
        {
            return s.ToString();
        }
    }
}
