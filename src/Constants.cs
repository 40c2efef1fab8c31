/*
 * Texts shared by the program. strPOWER_LOSSINCOPLETE is the caption of the warning that the
 * program shows before it starts: power loss or disconnecting during an operation leaves it
 * incomplete.
 */
namespace SolbeRex
{
    static class Constants
    {
        public const string strPOWER_LOSSINCOPLETE = "Power loss - incomplete operation";
    }
}
