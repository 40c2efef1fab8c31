namespace SolbeRex
{
    static class Number
    {
        /// <summary>
        /// Marks a numeric signal value as not available.
        /// </summary>
        public static readonly double DoubleNAN = double.NaN;
    }
}
