/*
 * A label showing the title of the first Y axis of a chart area. The graph keeps it on the area
 * it is painting (parentChartArea) and passes mouse clicks on the chart to isClicked, which
 * raises the label's Click when the point lies on the label. The four floats of the second
 * constructor are the label's place (X, Y, width, height in percent of its parent, the chart's
 * own coordinate convention); without them the label's own bounds count. A label that sits on no
 * control ignores clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SolbeRex
{
    class Chart1stYAxisLabel : Label
    {
        private ChartArea _parentChartArea;
        private RectangleF positionInChart;

        public Chart1stYAxisLabel()
        {
            AutoSize = true;
        }

        public Chart1stYAxisLabel(ChartArea a, float x, float y, float w, float h) : this()
        {
            positionInChart = new RectangleF(x, y, w, h);
            parentChartArea = a;
        }

        public ChartArea parentChartArea
        {
            get { return _parentChartArea; }
            set
            {
                _parentChartArea = value;
                Text = value != null ? value.AxisY.Title : "";
            }
        }

        public void isClicked(Point p)
        {
            if (Parent == null)
                return;
            Rectangle r = Bounds;
            if (!positionInChart.IsEmpty)
            {
                Size ps = Parent.ClientSize;
                r = Rectangle.Round(new RectangleF(positionInChart.X * ps.Width / 100f, positionInChart.Y * ps.Height / 100f,
                    positionInChart.Width * ps.Width / 100f, positionInChart.Height * ps.Height / 100f));
            }
            if (r.Contains(p))
                OnClick(EventArgs.Empty);
        }
    }
}
