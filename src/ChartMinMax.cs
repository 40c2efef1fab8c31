/*
 * Default Y-axis range of one signal, as listed in ChartMinMaxDefaults.
 */
namespace SolbeRex
{
    class ChartMinMax
    {
        public double min;
        public double max;

        public ChartMinMax(double min, double max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
