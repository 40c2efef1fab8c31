namespace SolbeRex
{
    /// <summary>
    /// Static access to the program's signal handler (the one created last).
    /// </summary>
    static class M3_logger
    {
        public static SignalHandler SignalHandler { get; internal set; }

        public static SignalPgnEvents signal_pgn_event_Class_public { get; } = new SignalPgnEvents();
    }
}
