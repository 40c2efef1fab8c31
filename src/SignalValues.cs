namespace SolbeRex
{
    /// <summary>
    /// Two-bit J1939 discrete states a valve is set to.
    /// </summary>
    static class SignalValues
    {
        public static byte noneValue = 0;
        public static byte activeValue = 1;
    }
}
