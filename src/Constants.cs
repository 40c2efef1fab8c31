namespace SolbeRex
{
    static class Constants
    {
        // Caption of the warning Program shows before the main window
        public const string strPOWER_LOSSINCOPLETE = "Power loss or incomplete operation";
    }
}
