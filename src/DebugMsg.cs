namespace SolbeRex
{
    /// <summary>
    /// Writes to the program's Logger.
    /// </summary>
    static class DebugMsg
    {
        public enum MessageLevel
        {
            ERROR,
        }

        public static void Log(string s, MessageLevel l)
        {
            Logger.WriteLine(Logger.Level.Error, s);
        }
    }
}
