/*
 * The dialog for the plot update interval: a NumberEditorBox in whole milliseconds whose value the
 * caller reads as newInterval after OK.
 */
namespace SolbeRex
{
    public class PlotUpdIntervalForm : NumberEditorBox
    {
        public int newInterval
        {
            get { return (int)Value; }
        }

        public PlotUpdIntervalForm() : base(0, "Update interval [ms]", "Cancel", 10, 60000)
        {
            Value = 1000;
        }
    }
}
