namespace SolbeRex
{
    /// <summary>
    /// Static access to the program's signal handler (the one created last).
    /// </summary>
    static class M3_logger
    {
        public static SignalHandler SignalHandler { get; internal set; }

        public static SignalPgnEvents SignalPgnEvents { get; } = new SignalPgnEvents();
    }
}
