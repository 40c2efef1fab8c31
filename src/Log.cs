namespace SolbeRex
{
    /// <summary>
    /// Writes to the program's Logger.
    /// </summary>
    static class Log
    {
        public static void Info(string s) { Logger.WriteLine(Logger.Level.Info, s); }

        public static void Trace(string s) { Logger.WriteLine(Logger.Level.Debug, s); }

        public static void Error(string s) { Logger.WriteLine(Logger.Level.Error, s); }
    }
}
