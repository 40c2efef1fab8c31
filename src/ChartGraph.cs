/*
 * Shows a live trend window that plots up to eight signals held by a shared GraphDataCollector.
 * Each selected signal gets its own line series on its own transparent chart area, stacked over
 * the designer area, with Y axes built from that signal's hardware limits and scale labels. A
 * Forms timer reads new samples from the collector's cdvs buffer, starting after
 * dataCollectionIndex, and trims each series to the collector's maxValuesInSeries. Series hold no
 * signal reference; the signal is recovered from the series colour, so signalToGraphColor and
 * graphColorToSignal must stay inverse. Menu actions rebuild the series, clear data, change timing
 * and toggle the collector's recording flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Charting = System.Windows.Forms.DataVisualization.Charting;

using SolbeRex.J1939Messaging;

using static SolbeRex.MainForm;
using System.Diagnostics;
using System.Collections.Concurrent;


namespace SolbeRex
{
    public class ChartGraph : Form
    {
        /// <summary>
        /// Guards the rebuilding and clearing of series and chart areas. The C# lock is re-entrant,
        /// so UpdateSignalsIfChanged can call SetNewGraphSignals while it already holds this lock.
        /// </summary>
        object lockObj = new object();
        /// <summary>
        /// CreateYAxis appends this to an area's name once it installs the invisible right-hand
        /// axis. updateChartAreaYAxisMinMax checks for the suffix to decide which axis's labels to
        /// count.
        /// </summary>
        const string strInvisiblePostfix = "_invisible";
        private int maxValuesInSeries;
        private readonly GraphDataCollector gdc;
        /// <summary>
        /// The "ChartArea1" area from InitializeComponent. It owns the X axis labels and title, and
        /// every signal area copies its Y axes and plot position from it.
        /// </summary>
        private Charting.ChartArea designerChartArea;
        private List<SignalName> oldSignalList;

        private System.ComponentModel.IContainer components;
        private Chart chartBase;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuItemSettings;
        private ToolStripMenuItem menuItemSettingsSelectData;
        private ToolStripMenuItem menuItemSettingsClear;
        private ToolStripMenuItem menuItemSettingsSetUpdInterval;
        private System.Windows.Forms.Timer timerUpdateGraphData;
        /// <summary>
        /// chart1_PrePaint returns early while this is null.
        /// </summary>
        private Chart1stYAxisLabel labelFirstYAxis;
        private ToolStripMenuItem menuItemSettingsSampAtXAxis;
        private ToolStripMenuItem menuItemRecord;
        private ToolStripMenuItem menuItemStartRecord;
        private ToolStripMenuItem menuItemStopRecord;

        /// <summary>
        /// For internal use only (do not make public accessor)! From "Settings->Trends" menu item click.
        /// </summary>
        internal ChartGraph(GraphDataCollector existingCollector)
        {
            this.InitializeComponent();
            // The dummy area sits at index 1, after the designer area at index 0. removeAllSeries
            // keeps exactly these two and deletes every area added for a signal.
            chartBase.ChartAreas.Add(new Charting.ChartArea("DummyBaseTwinAxisChart"));

            gdc = existingCollector;
            gdc.ActiveSignlsChanged += Gdc_ActiveSignlsChanged;

            // Must be read before SetNewGraphSignals, because addNewSeries copies axes and
            // position from this area.
            designerChartArea = chartBase.ChartAreas["ChartArea1"];
            oldSignalList = gdc.ActiveSignals;
            SetNewGraphSignals(gdc.ActiveSignals);

            // Timers
            timerUpdateGraphData.Interval = gdc.dataCollectionIntervalMilliseconds;
            // Overrides the enabled state that SetNewGraphSignals chose, so the window starts
            // without sample updates no matter how many series were added.
            timerUpdateGraphData.Enabled = false;
        }
        // this should not be used
        private ChartGraph()
        {
            InitializeComponent();
            chartBase.ChartAreas.Add(new Charting.ChartArea("DummyBaseTwinAxisChart"));

            // Construction is refused after the designer setup has run, so only the internal
            // constructor that receives a collector yields a usable window.
            throw new InvalidOperationException("This constructor should not be used. ChartGraph");
        }

        /// <summary>
        /// Rebuilds the series for the collector's current active signals. Everything is removed
        /// first because SetNewGraphSignals only adds series and would otherwise create duplicates.
        /// </summary>
        private void Gdc_ActiveSignlsChanged(object sender, EventArgs e)
        {
            Utility.RunOnUIThreadSynchronously(() =>
            {
                removeAllSeries();
                UpdateSignalsIfChanged(gdc.ActiveSignals);
            }
                ,this
                );
        }

        private void selectDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The handler is detached while the dialog runs, so a change event raised by
            // SetActiveSignals does not start a second remove-and-rebuild on top of the explicit
            // one below. It is reattached whether the dialog returns OK or not.
            gdc.ActiveSignlsChanged -= Gdc_ActiveSignlsChanged;
            SignalSelector signSelector = SignalSelector.GetBaseSelector();     // Singleton pattern! only one instance of this form
            // Pre-checks the signals already plotted, so the dialog opens on the current
            // selection.
            signSelector.ResetSelectedItemsFromList(gdc.ActiveSignals);
            if (signSelector.ShowDialog(this) == DialogResult.OK)
            {
                removeAllSeries();
                gdc.SetActiveSignals(signSelector.ActiveSignals);
                UpdateSignalsIfChanged(gdc.ActiveSignals);
            }
            gdc.ActiveSignlsChanged += Gdc_ActiveSignlsChanged;
        }

        /// <summary>
        /// Rebuilds unconditionally under the lock, whether or not the list differs from what is
        /// shown.
        /// </summary>
        private void UpdateSignalsIfChanged(List<SignalName> newSignals)
        {
            lock (lockObj)
            {
                SetNewGraphSignals(newSignals);
            }
        }
        /// <summary>
        /// Adds one series per signal in list order and stops after maxSeries, so ten signals plot
        /// only the first eight. It never removes existing series, so callers clear first. The
        /// timer runs only while at least one series exists, which timerUpdateGraphData_Tick relies
        /// on when it reads Series[0].
        /// </summary>
        private void SetNewGraphSignals(List<SignalName> newSignals)
        {
            lock (lockObj)
            {
                int c = 0;
                foreach (var sn in newSignals)
                {
                    addNewSeries(sn);
                    c++;
                    if (c == maxSeries) break;
                }
                timerUpdateGraphData.Enabled = chartBase.Series.Count > 0;
            }
        }

        // most signals the graph shows at once
        private const int maxSeries = 8;

        // Each signal has its own colour (hues spread by the golden angle over the signal number),
        // so a series' colour tells its signal.
        private Color signalToGraphColor(SignalName sn)
        {
            // Worked example: signal number 1 gives 0.618 × 6 = 3.708, so sector is 3 and f =
            // 0.708 × 255 ≈ 180, producing RGB (0, 75, 255). Taking the fractional part keeps h
            // below 6, so sectors 0 to 5 cover the hue circle.
            double h = ((int)sn * 0.618033988749895) % 1.0 * 6.0;
            int sector = (int)h;
            int f = (int)((h - sector) * 255);
            switch (sector)
            {
                case 0: return Color.FromArgb(255, f, 0);
                case 1: return Color.FromArgb(255 - f, 255, 0);
                case 2: return Color.FromArgb(0, 255, f);
                case 3: return Color.FromArgb(0, 255 - f, 255);
                case 4: return Color.FromArgb(f, 0, 255);
                default: return Color.FromArgb(255, 0, 255 - f);
            }
        }

        /// <summary>
        /// Compares ARGB values against the colour of every SignalName value in enum order, and the
        /// first match wins. Two signals with the same colour would both read as the first one, and
        /// a colour with no match yields INVALID_OR_NONE. The whole enum is scanned on each call,
        /// and the tick calls this for every series at every sample.
        /// </summary>
        private SignalName graphColorToSignal(Color c)
        {
            foreach (SignalName sn in Enum.GetValues(typeof(SignalName)))
            {
                if (signalToGraphColor(sn).ToArgb() == c.ToArgb())
                    return sn;
            }
            return SignalName.INVALID_OR_NONE;
        }

        // removes every signal's series and the chart areas added for them
        private void removeAllSeries()
        {
            lock (lockObj)
            {
                // Removing index 0 repeatedly empties the collection. Areas from index 2 onward
                // are the per-signal areas, so the designer and dummy areas survive.
                while (chartBase.Series.Count > 0)
                    chartBase.Series.Remove(chartBase.Series[0]);
                while (chartBase.ChartAreas.Count > 2)
                    chartBase.ChartAreas.Remove(chartBase.ChartAreas[2]);
            }
        }

        // drops the plotted points (the collector's samples are reset by its own ResetPoints)
        public void Reset()
        {
            lock (lockObj)
            {
                foreach (Charting.Series s in chartBase.Series)
                    s.Points.Clear();
                // Also drops the time labels placed on the designer X axis.
                designerChartArea.AxisX.CustomLabels.Clear();
            }
        }

        // shows the time the plot begins at under the X axis
        public void calcBeginTime(DateTime t)
        {
            // Uses 24-hour time with seconds, for example 14:05:09.
            designerChartArea.AxisX.Title = t.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Builds one signal's line series and its overlay area. The area is transparent, shares
        /// the designer's Y axes and inner plot position, and sits at fixed offsets inside it, so
        /// all signals plot over the same region. CreateYAxis then replaces the area's AxisY2
        /// twice: first with a visible titled axis, then with an invisible copy that also renames
        /// the area. Setting calculateYAxisLimits makes the next tick reapply every area's limits
        /// and rescale.
        /// </summary>
        private void addNewSeries(SignalName sn)
        {
            // create a new 'Graph series' for each new signal
            Series newSeries = new Charting.Series();
            string name = SignalInfo.GetShortName(sn);
            newSeries.Name = name;
            newSeries.YAxisType = Charting.AxisType.Secondary;
            newSeries.ChartType = SeriesChartType.Line;
            newSeries.Color = signalToGraphColor(sn);
            newSeries.BorderWidth = 2;

            Charting.ChartArea newArea = new Charting.ChartArea("chartArea" + name)
            {
                BackColor = Color.Transparent,
                AxisY = designerChartArea.AxisY,
                AxisY2 = designerChartArea.AxisY2,
                InnerPlotPosition = designerChartArea.InnerPlotPosition,
            };  
            // ChartArea positions are percentages of the chart, so these offsets scale with the
            // window size.
            newArea.Position.FromRectangleF(new RectangleF(82, 7,
                (designerChartArea.Position.Width-98),
                (designerChartArea.Position.Height-13)));

            newArea.AxisX.LabelStyle.Angle = 0;
            // Runs before CreateYAxis appends the invisible suffix, so the label count here comes
            // from AxisY's custom labels.
            updateChartAreaYAxisMinMax(newArea, sn);

            // Series.ChartArea links by name, so the area name built from the signal's short name
            // must be unique among the plotted signals.
            newSeries.ChartArea = newArea.Name;      // link of Series to ChartArea
            chartBase.ChartAreas.Add(newArea);
            newSeries.IsVisibleInLegend = true;
            newSeries.IsXValueIndexed = false;      // to enable numerical values for x values property setup
            chartBase.Series.Add(newSeries);        // add new series to chart

            const float axisOffsetOfYs = 25f;
            const float rectWidthOfLabels = 70f;
            this.CreateYAxis(chartBase, newArea, newSeries, axisOffsetOfYs, rectWidthOfLabels, false);
            // This second call copies its settings from the axis the first call just installed as
            // AxisY2. It then installs a transparent copy at a forced offset of 50.
            this.CreateYAxis(chartBase, newArea, newSeries, axisOffsetOfYs, rectWidthOfLabels - 10, true);
            if (chartBase.ChartAreas.Count == 2)
            {
                // first Y axis label is only on 1st Y axis
                Chart1stYAxisLabel ch1stYL = new Chart1stYAxisLabel(designerChartArea, -3.0f, 21.0f, 8.0f, 4.0f);
                designerChartArea.CursorY.IsUserEnabled = true;
                designerChartArea.CursorY.LineColor = Color.White;
                designerChartArea.CursorY.LineDashStyle = ChartDashStyle.Dot;
                designerChartArea.CursorY.LineWidth = 1;

                Debug.Assert(this.labelFirstYAxis == null);
                this.labelFirstYAxis = ch1stYL;
                this.chartBase.PrePaint += chart1_PrePaint;
                this.chartBase.MouseClick += chart1_MouseClick;
            }

            gdc.calculateYAxisLimits = true;
        }
        /// <summary>
        /// Needs at least one series because it reads Series[0] directly. When calculateYAxisLimits
        /// is set, limits are reapplied at the start and the scales recalculated at the end, and
        /// only then is the flag cleared, so both passes happen within the same tick.
        /// </summary>
        private void timerUpdateGraphData_Tick(object sender, EventArgs e)
        {
            if (gdc.calculateYAxisLimits == true)
            {
                bool addRightAxis = false;
                int areaIndex = 0;
                foreach (Charting.Series series in chartBase.Series)
                {
                    SignalName sn = graphColorToSignal(series.Color);
                    // Areas are taken by position starting at index 0, and addRightAxis flips on
                    // every pass. The first, third and fifth areas visited are shown with their
                    // right axis enabled; the others are hidden.
                    var area = chartBase.ChartAreas[areaIndex++];
                    updateChartAreaYAxisMinMax(area, sn);
                    addRightAxis = !addRightAxis;
                    if (addRightAxis)
                    {
                        area.Visible = true;
                        area.AxisY2.IsMarginVisible = true;
                        area.AxisY2.Enabled = Charting.AxisEnabled.True;
                    }
                    else
                    {
                        area.Visible = false;
                        area.AxisY2.IsMarginVisible = false;
                        area.AxisY2.Enabled = Charting.AxisEnabled.False;
                    }
                }
            }
            chartBase.Series[0].Points.Clear();    // necessary to remove the unwanted line to 0-value in the graph
            chartBase.Series.ElementAtOrDefault(3)?.Points.Clear();    // necessary to remove the unwanted line to 0-value in the graph
            chartBase.Series.ElementAtOrDefault(4)?.Points.Clear();    // necessary to remove the unwanted line to 0-value in the graph

            // Populate series data
            int i = gdc.dataCollectionIndex  + 1;
            // Resumes one past dataCollectionIndex. A real timer tick (non-null sender) stores
            // that start index back before the loop. For example, index 9 and lastIdx 12 plot
            // samples 10, 11 and 12.
            if(sender!=null)
                gdc.dataCollectionIndex = i;

            while (i <= gdc.cdvs.lastIdx)
            {
                chartBase.Series[0].Points.AddXY(i, 0.0d);
                foreach (Charting.Series s in chartBase.Series)
                {
                    // Each series finds its signal through its colour and reads that signal's
                    // value at sample i.
                    SignalName sn = graphColorToSignal(s.Color);
                    double d = gdc.cdvs.GetValue(sn, i);
                    // Negative readings are plotted as 0.
                    if (d < 0.0)
                    {
                        if (double.IsNaN(d))
                            d = 0.0d;
                        else
                            d = 0.0;
                    }
                    // After each point is added, the oldest points are dropped until the series
                    // holds at most gdc.maxValuesInSeries, so the X range scrolls as samples
                    // arrive.
                    chartBase.Series[s.Name].Points.AddXY(i, d);
                    while (s.Points.Count > gdc.maxValuesInSeries) s.Points.RemoveAt(0);
                }
                ++i;
                gdc.dataCollectionIndex = i;
                // Once the index reaches maxCDLsampleNumber, gdc.cdvs.TakeSample is called on
                // every further pass of the loop.
                if (gdc.dataCollectionIndex >= gdc.cdvs.maxCDLsampleNumber)
                    gdc.cdvs.TakeSample();
            }

            // update 2nd Y axis labels
            if (gdc.dataCollectionIndex > chartBase.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                chartBase.ChartAreas[chartBase.ChartAreas.Count/2].RecalculateAxesScale();

            // updated: out of while loop 2016/07/01
            if (gdc.calculateYAxisLimits == true)
            {
                // Each series' own area is rescaled by name, which picks up the limits set at the
                // start of this tick.
                foreach (Charting.Series series in chartBase.Series)
                {
                    chartBase.ChartAreas[series.ChartArea].RecalculateAxesScale();
                }
                gdc.calculateYAxisLimits = false;
            }

        }
        /// <summary>
        /// Sets both Y axes of an area to the signal's hardware limit range and rebuilds their
        /// custom scale labels. It then derives the major interval from how many labels fall inside
        /// that range.
        /// </summary>
        private void updateChartAreaYAxisMinMax(Charting.ChartArea ca, SignalName sn)
        {
            ca.AxisY.Minimum = SignalConstants.signalLowerHwLimits[sn];
            ca.AxisY.Maximum = SignalConstants.signalUpperHwLimits[sn];
            ca.AxisY2.Minimum = SignalConstants.signalLowerHwLimits[sn];
            ca.AxisY2.Maximum = SignalConstants.signalUpperHwLimits[sn];
            ca.AxisY.CustomLabels.Clear();
            ca.AxisY2.CustomLabels.Clear();
            Tuple<double[], string[]> scaleAndLabels = SignalInfo.GetDataScaleFactor(sn);
            // Without scale labels the axis labels step by 1; with them the step is automatic.
            ca.AxisY.LabelStyle.Interval = scaleAndLabels != null ? double.NaN : 1;
            if (scaleAndLabels != null)
            {
                // Item1 holds band boundaries and Item2 holds texts. Label i spans boundary i to
                // i+1 and shows text i+1, so boundaries {0, 1, 2} with texts {x, y, z} give 0–1
                // labelled y and 1–2 labelled z, and the first text is never shown. Item2 must be
                // at least as long as Item1. Tag alternates between 0 and 1 for neighbouring
                // bands.
                for (int i = 0; i < scaleAndLabels.Item1.Length - 1; i++)
                {
                    var cl = new Charting.CustomLabel(scaleAndLabels.Item1[i], scaleAndLabels.Item1[i + 1], scaleAndLabels.Item2[i + 1], 0, Charting.LabelMarkStyle.TriangleSolid);
                    cl.Tag = i % 2;
                    ca.AxisY.CustomLabels.Add(cl);
                    var cl2 = new Charting.CustomLabel(scaleAndLabels.Item1[i], scaleAndLabels.Item1[i + 1], scaleAndLabels.Item2[i + 1], 0, Charting.LabelMarkStyle.TriangleSolid);
                    cl2.Tag = i % 2;
                    ca.AxisY2.CustomLabels.Add(cl2);
                }
            }

            // calculate number of visible Y axis labels
            double mul = 0.0;
            System.Collections.IList labels;
            int numbOfLabels = 0;
            if (ca.Name.EndsWith(strInvisiblePostfix))      // Invisible right side is to show more lables and assist on valve bank labels!
            {
                labels = ca.AxisY2.CustomLabels;
                mul = DebugAueb.Y1MulInvis;
            }
            else
            {
                labels = ca.AxisY.CustomLabels;
                mul = DebugAueb.Y1Mul;
            }
            // Only labels whose upper end lies within AxisY2's range are counted. A count of zero
            // is raised to one so the division below cannot divide by zero.
            foreach (CustomLabel cl2 in labels)
            {
                if (cl2.ToPosition >= ca.AxisY2.Minimum && cl2.ToPosition <= ca.AxisY2.Maximum)
                    numbOfLabels++;
            }
            if (numbOfLabels == 0) numbOfLabels = 1;
            ca.AxisY.IntervalAutoMode = Charting.IntervalAutoMode.FixedCount;
            ca.AxisY.LabelAutoFitMaxFontSize = 12;
            // For example, limits 0 to 100, a multiplier of 2 and 5 labels in range give an
            // interval of 100 / 2 / 5 = 10. The interval mode is set to FixedCount around the
            // assignment and back to VariableCount after it.
            ca.AxisY.Interval = (ca.AxisY.Maximum - ca.AxisY.Minimum) / mul / numbOfLabels;
            ca.AxisY.IntervalAutoMode = Charting.IntervalAutoMode.VariableCount;

            ca.AxisY2.IntervalAutoMode = Charting.IntervalAutoMode.FixedCount;
            ca.AxisY2.LabelAutoFitMaxFontSize = 12;
            // The right axis labels step by the same interval as the left axis.
            ca.AxisY2.LabelStyle.Interval = ca.AxisY.Interval;
            ca.AxisY2.IntervalAutoMode = Charting.IntervalAutoMode.VariableCount;
        }
        /// <summary>
        /// Builds a new Y axis copied from the area's current AxisY2, titles it with the series'
        /// short name, pins it at the right and installs it as the area's AxisY2. labelsSize sets
        /// both the axis position width and the title font size. With makeInvisibleCopy, the axis
        /// line, title and labels become transparent and the offset is forced to 50. The area is
        /// also renamed with strInvisiblePostfix, resized, and its own X and primary Y axes hidden.
        /// </summary>
        public void CreateYAxis(Chart chart, Charting.ChartArea area, Charting.Series series, float axisOffset, float labelsSize, bool makeInvisibleCopy)
        {
            Charting.Axis yOld = area.AxisY2;
            Charting.Axis y = new Charting.Axis(area, Charting.AxisName.Y);

            // Set up axes
            y.ArrowStyle = yOld.ArrowStyle;
            y.CustomLabels.AddRange(yOld.CustomLabels);
            y.IsLabelAutoFit = false;
            y.IsMarginVisible = yOld.IsMarginVisible;
            y.IsMarksNextToAxis = yOld.IsMarksNextToAxis;
            y.LabelAutoFitMaxFontSize = yOld.LabelAutoFitMaxFontSize;
            y.LabelAutoFitMinFontSize = yOld.LabelAutoFitMinFontSize;
            y.LabelAutoFitStyle = yOld.LabelAutoFitStyle;

            Charting.LabelStyle yLabelStyle = yOld.LabelStyle;
            yLabelStyle.Format = "0.#";
            yLabelStyle.IsEndLabelVisible = false;
            yLabelStyle.IsStaggered = false;
            yLabelStyle.IsStartLabelVisible = false;
            y.LabelStyle = yLabelStyle;

            y.LineColor = yOld.LineColor;
            y.LineDashStyle = yOld.LineDashStyle;
            y.LineWidth = yOld.LineWidth;
            y.IntervalAutoMode = yOld.IntervalAutoMode;
            y.MajorGrid.Enabled = false;
            y.LabelStyle.Enabled = yOld.LabelStyle.Enabled;
            y.LineWidth = yOld.LineWidth;
            y.Maximum = yOld.Maximum;
            y.MaximumAutoSize = yOld.MaximumAutoSize;
            y.Minimum = yOld.Minimum;
            y.IsInterlaced = false;
            y.Title = $"{SignalInfo.GetShortName(series.Name)}";
            if(makeInvisibleCopy)
            {
                y.LineColor = Color.Transparent;
                y.TextOrientation = Charting.TextOrientation.Horizontal;
                y.Title = "";
            }
            y.TitleFont = yOld.TitleFont;
            y.TitleForeColor = yOld.TitleForeColor;
            y.TitleAlignment = StringAlignment.Center;

            y.TitleFont = new System.Drawing.Font(y.TitleFont.FontFamily, labelsSize, y.TitleFont.Style);

            // set Y position
            axisOffset = makeInvisibleCopy ? 50 : axisOffset;
            // Turning Position.Auto off makes the explicit X, Y, width and height below take
            // effect.
            y.Position.Auto = false;
            y.AxisPosition = Charting.AxisPosition.Right;
            y.Position.X = -axisOffset;
            y.Position.Y = 90;
            y.Position.Width = labelsSize;
            y.Position.Height = 12;

            area.AxisY2 = y;
            if (makeInvisibleCopy)
            {
                area.Name += strInvisiblePostfix;
                area.Position.X = 0f;
                // Narrows the area by the offset as a share of the chart width. On an 800 pixel
                // chart with an offset of 50, the width becomes 750 × 100 / 800 = 93.75 percent.
                area.Position.Width = (chart.Width-axisOffset)*100f/chart.Width;
                area.AxisX.LineColor = Color.Transparent;
                area.AxisX.LabelStyle.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.TitleFont = new Font("Arial", 2);

                area.AxisY.LineColor = Color.Transparent;
                area.AxisY.LabelStyle.Enabled = false;
                area.AxisY.MinorTickMark.Enabled = false;
                area.AxisY.MajorTickMark.Enabled = false;
                area.AxisY.TitleFont = new Font("Arial", 2);

                y.ArrowStyle = Charting.AxisArrowStyle.None;
                y.IsMarginVisible = false;
                y.IsMarksNextToAxis = false;
                y.IsStartedFromZero = true;
                y.IsStartedFromZero = false;
                y.LabelStyle.ForeColor = Color.Transparent;
                y.LabelStyle.Enabled = true;
                y.LineColor = Color.Transparent;
                y.LineWidth = 0;
                y.MajorGrid.Enabled = false;
                y.MajorTickMark.Enabled = false;
                y.MajorTickMark.TickMarkStyle = Charting.TickMarkStyle.None;
                y.MinorGrid.Enabled = false;
                y.MinorTickMark.Enabled = false;
                y.MinorTickMark.TickMarkStyle = Charting.TickMarkStyle.None;
                y.Title = "";
                y.TitleForeColor = Color.Transparent;
                y.TitleFont = new Font("Arial", 2);
            }
        }

        /// <summary>
        /// Forwards the click position, in chart pixels, to the first-Y-axis label.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            labelFirstYAxis.isClicked(p);
        }

        /// <summary>
        /// Puts the timestamp of buffer row rowIdx on the X axis at the position of the axis's
        /// first existing custom label, which must exist. Rows outside firstIdx to lastIdx are
        /// ignored. The label spans 0.2 on either side of that position. It goes to row 1 when
        /// labels are inside upper, row -4 when inside lower, and otherwise keeps the default row.
        /// It replaces every existing custom label on the axis.
        /// </summary>
        private void setCustomLabelAtOrigo(Charting.Axis axisX, string name, int rowIdx)
        {
            if(rowIdx < gdc.cdvs.firstIdx || rowIdx > gdc.cdvs.lastIdx)
            {
                return;
            }
            double dateValue = axisX.CustomLabels[0].ToPosition;
            // Create a custom label and initialize it
            CustomLabel myLabel = new CustomLabel(
                dateValue - 0.2,
                dateValue + 0.2,
                gdc.cdvs.cdl[rowIdx].SStime.ToString("HH:mm:ss.fff"),
                0,
                Charting.LabelMarkStyle.None);
            myLabel.ForeColor = Color.Wheat;

            switch (GraphDataCollector.DetermineXLabelsLocation())
            {
                case X_axis_labels_location.inside_upper:
                    {
                        myLabel.RowIndex = 1;
                    }
                    break;
                case X_axis_labels_location.inside_lower:
                    {
                        myLabel.RowIndex = -4;
                    }
                    break;
            }

            // Set label style
            myLabel.LabelStyle.BackColor = Color.Transparent;
            myLabel.LabelStyle.ForeColor = Color.Wheat;
            myLabel.LabelStyle.Font = new Font("Arial", 8, FontStyle.Bold);

            // First clear all custom labels
            axisX.CustomLabels.Clear();
            CustomLabel myLabelX = axisX.CustomLabels.FirstOrDefault(label => label.Text == myLabel.Text);
            if (myLabelX == null)
            {
                // Add custom label to the axis
                axisX.CustomLabels.Add(myLabel);
            }
        }

        /// <summary>
        /// Keeps the first-Y-axis label attached to whichever chart area is being painted. Does
        /// nothing until that label exists.
        /// </summary>
        private void chart1_PrePaint(object sender, ChartPaintEventArgs e)
        {
            if (labelFirstYAxis == null) return;

            if (e.ChartElement is Charting.ChartArea ca)
            {
                if (labelFirstYAxis.parentChartArea != ca)
                {
                    labelFirstYAxis.parentChartArea = ca;
                }
            }
        }

        /// <summary>
        /// Pauses the timer while the dialog is open, then restores its earlier state whatever the
        /// result. On OK the collector's interval and the timer's interval are set together, so
        /// they stay equal.
        /// </summary>
        private void setUpdateIntervalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // only update during inactivity!
            bool oldEnabled = timerUpdateGraphData.Enabled;
            timerUpdateGraphData.Enabled = false;

            PlotUpdIntervalForm pif = new PlotUpdIntervalForm();
            if (pif.ShowDialog(this) == DialogResult.OK)
            {
                int newInterval = pif.newInterval;
                gdc.dataCollectionIntervalMilliseconds = newInterval;
                timerUpdateGraphData.Interval = newInterval;
            }
            timerUpdateGraphData.Enabled = oldEnabled;
        }

        /// <summary>
        /// The new point limit takes effect as samples arrive, because the tick trims a series only
        /// after adding a point to it.
        /// </summary>
        private void setSamplesXAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // only update during inactivity!
            bool oldEnabled = timerUpdateGraphData.Enabled;
            timerUpdateGraphData.Enabled = false;

            SampleScaleForm ssf = new SampleScaleForm();
            if (ssf.ShowDialog(this) == DialogResult.OK)
            {
                gdc.maxValuesInSeries = ssf.chartSamples;
            }
            timerUpdateGraphData.Enabled = oldEnabled;
        }

        private void startRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gdc.doRecord = true;
        }

        private void stopRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gdc.doRecord = false;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Reset();
            gdc.ResetPoints();
        }

        /// <summary>
        /// Enables exactly one of Start and Stop, based on the collector's recording flag when the
        /// menu opens.
        /// </summary>
        private void recordToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool recOn = gdc.doRecord;
            this.menuItemStartRecord.Enabled = recOn == false;
            this.menuItemStopRecord.Enabled = recOn == true;
        }

        /// <summary>
        /// Closing also switches off the collector's recording flag, so recording does not continue
        /// after the window is gone.
        /// </summary>
        private void ChartGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.self4Graph = null;     // to enable creation of a new instance
            for (int i = gdc.cdvs.firstIdx; i < gdc.cdvs.lastIdx; i++)
            {
                this.designerChartArea.AxisX.CustomLabels.Clear();
            }
            gdc.doRecord = false;
        }

        /// <summary>
        /// Also disposes the shared SignalSelector instance and the update timer, and detaches from
        /// the collector's change event, so the collector no longer calls into this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            SignalSelector.DisposeBaseSelector();     // Singleton pattern! only one instance of SignalSelectorForm
            if (timerUpdateGraphData != null) timerUpdateGraphData.Dispose();
            gdc.ActiveSignlsChanged -= Gdc_ActiveSignlsChanged;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the designer chart area named "ChartArea1" that the constructor
        /// looks up, the Settings and Record menus wired to the handlers above, and the update
        /// timer owned by components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Charting.ChartArea chartArea1 = new Charting.ChartArea();
            this.chartBase = new Chart();
            this.menuStrip1 = new MenuStrip();
            this.menuItemSettings = new ToolStripMenuItem();
            this.menuItemSettingsSelectData = new ToolStripMenuItem();
            this.menuItemSettingsClear = new ToolStripMenuItem();
            this.menuItemSettingsSetUpdInterval = new ToolStripMenuItem();
            this.menuItemSettingsSampAtXAxis = new ToolStripMenuItem();
            this.menuItemRecord = new ToolStripMenuItem();
            this.menuItemStartRecord = new ToolStripMenuItem();
            this.menuItemStopRecord = new ToolStripMenuItem();
            this.timerUpdateGraphData = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chartBase)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartBase
            // 
            chartArea1.Name = "ChartArea1";
            this.chartBase.ChartAreas.Add(chartArea1);
            this.chartBase.Dock = DockStyle.Fill;
            this.chartBase.Location = new Point(0, 24);
            this.chartBase.Name = "chartBase";
            this.chartBase.Size = new Size(800, 426);
            this.chartBase.TabIndex = 0;
            this.chartBase.Text = "chartBase";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.menuItemSettings,
                this.menuItemRecord});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(800, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuItemSettingsSelectData,
                this.menuItemSettingsClear,
                this.menuItemSettingsSetUpdInterval,
                this.menuItemSettingsSampAtXAxis});
            this.menuItemSettings.Name = "menuItemSettings";
            this.menuItemSettings.Text = "Settings";
            // 
            // menuItemSettingsSelectData
            // 
            this.menuItemSettingsSelectData.Name = "menuItemSettingsSelectData";
            this.menuItemSettingsSelectData.Text = "Select data...";
            this.menuItemSettingsSelectData.Click += new EventHandler(this.selectDataToolStripMenuItem_Click);
            // 
            // menuItemSettingsClear
            // 
            this.menuItemSettingsClear.Name = "menuItemSettingsClear";
            this.menuItemSettingsClear.Text = "Clear";
            this.menuItemSettingsClear.Click += new EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // menuItemSettingsSetUpdInterval
            // 
            this.menuItemSettingsSetUpdInterval.Name = "menuItemSettingsSetUpdInterval";
            this.menuItemSettingsSetUpdInterval.Text = "Set update interval...";
            this.menuItemSettingsSetUpdInterval.Click += new EventHandler(this.setUpdateIntervalToolStripMenuItem_Click);
            // 
            // menuItemSettingsSampAtXAxis
            // 
            this.menuItemSettingsSampAtXAxis.Name = "menuItemSettingsSampAtXAxis";
            this.menuItemSettingsSampAtXAxis.Text = "Samples at X axis...";
            this.menuItemSettingsSampAtXAxis.Click += new EventHandler(this.setSamplesXAxisToolStripMenuItem_Click);
            // 
            // menuItemRecord
            // 
            this.menuItemRecord.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuItemStartRecord,
                this.menuItemStopRecord});
            this.menuItemRecord.Name = "menuItemRecord";
            this.menuItemRecord.Text = "Record";
            this.menuItemRecord.DropDownOpening += new EventHandler(this.recordToolStripMenuItem_DropDownOpening);
            // 
            // menuItemStartRecord
            // 
            this.menuItemStartRecord.Name = "menuItemStartRecord";
            this.menuItemStartRecord.Text = "Start";
            this.menuItemStartRecord.Click += new EventHandler(this.startRecordToolStripMenuItem_Click);
            // 
            // menuItemStopRecord
            // 
            this.menuItemStopRecord.Name = "menuItemStopRecord";
            this.menuItemStopRecord.Text = "Stop";
            this.menuItemStopRecord.Click += new EventHandler(this.stopRecordToolStripMenuItem_Click);
            // 
            // timerUpdateGraphData
            // 
            this.timerUpdateGraphData.Tick += new EventHandler(this.timerUpdateGraphData_Tick);
            // 
            // ChartGraph
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.chartBase);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ChartGraph";
            this.Text = "Trends";
            this.FormClosed += new FormClosedEventHandler(this.ChartGraph_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.chartBase)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
