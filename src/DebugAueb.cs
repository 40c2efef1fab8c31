/*
 * Multipliers for the Y-axis label interval of the graph: the visible Y axis shows one label per
 * (range / Y1Mul / number of custom labels), the invisible right-hand copy one per
 * (range / Y1MulInvis / number of custom labels).
 */
namespace SolbeRex
{
    static class DebugAueb
    {
        public static double Y1Mul = 1.0;
        public static double Y1MulInvis = 2.0;
    }
}
