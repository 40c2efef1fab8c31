namespace SolbeRex.J1939Messaging
{
    static class DM24
    {
        /// <summary>
        /// Resolution (hours per bit) of the NOx sensor operating hours counter: it counts whole
        /// hours (up to 65,535 hours per the manual).
        /// </summary>
        public static double PumpOpHoursToCJ1939(SignalHandler sh)
        {
            return 1.0;
        }
    }
}
