namespace SolbeRex
{
    static class Enumerations
    {
        /// <summary>
        /// Device the adapter was last connected to.
        /// </summary>
        public enum ConnectedDevice
        {
            None,
            Pump,
        }

        public enum UnitOfMeasure
        {
            Metric,
            English,
        }
    }
}
