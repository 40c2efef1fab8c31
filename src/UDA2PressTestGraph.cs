/*
 * A user control that plots live values of the active signals on one chart, one spline series per
 * signal, refreshed by a one-second WinForms timer. On each tick it asks the GraphDataCollector
 * for each signal's latest valid value, appends it with a Unix-seconds X value, keeps the series
 * to a fixed window and writes the value into that signal's custom legend row. Changes to the
 * signal set arrive through the collector's ActiveSignlsChanged event and become added or removed
 * series. CreateYAxis and createAxis lay transparent helper chart areas over the plot to draw
 * separate Y axes and labels. Start and Stop control the timer and the collector's lifetime, and
 * pumpConnected follows the main form's connection state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Drawing;

namespace SolbeRex
{
    public class UDA2PressTestGraph : UserControl
    {
        /// <summary>
        /// Set only when the control's ParentForm is a MainForm. It supplies the signal handler that
        /// serves as the collector's source and error log.
        /// </summary>
        private MainForm mainform;
        /// <summary>
        /// Suffix for the transparent copy series that CreateYAxis makes when makeInvisibleCopy is
        /// true.
        /// </summary>
        const string strInvisiblePostfix = "_invisible";
        GraphDataCollector gdc;
        // signals that have a series in the chart
        List<J1939Messaging.SignalName> plottedSignals = new List<J1939Messaging.SignalName>();
        /// <summary>
        /// Window length of each series. The tick removes the oldest point once the count exceeds
        /// this, so after each add a series holds at most 1001 points.
        /// </summary>
        const int maxValuesInSeries = 1000;

        // Copy of designer's chart area
        System.Windows.Forms.DataVisualization.Charting.ChartArea designerChartArea;

        private bool bs;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.Timer timerUpdateGraphData;
        private Chart1stYAxisLabel labelFirstYAxis;

        /// <summary>
        /// InitializeComponent must run first, because LateInitializations reads the chart area
        /// that it creates.
        /// </summary>
        public UDA2PressTestGraph()
        {
            InitializeComponent();
            LateInitializations();
            this.ConnectToMainFormEvents();
        }

        /// <summary>
        /// Passes a copy because SetNewGraphSignals removes matched entries from the list it is
        /// given.
        /// </summary>
        private void Gdc_ActiveSignlsChanged(object sender, EventArgs e)
        {
            SetNewGraphSignals(new List<J1939Messaging.SignalName>(((GraphDataCollector)sender).ActiveSignals));
        }

        /* This function "connects" to the main form's events
         * We "subscribe" to the events that we require to track
         */
        protected void ConnectToMainFormEvents()
        {
            // ParentForm is null until the control sits on a form. Any parent other than a
            // MainForm makes this return without creating a collector or subscribing to anything.
            mainform = this.ParentForm as MainForm;
            if (mainform == null)
                return;

            gdc = new GraphDataCollector(mainform.signalHandler);
            gdc.ActiveSignlsChanged += new GraphDataCollector.ChangedEventHandler(this.Gdc_ActiveSignlsChanged);

            // Need to know when the data is "paused"
            mainform.PumpContext.connectionChanged += new EventHandler<MainForm.PumpConnectionEventArgs>(this.pumpConnectionChanged);
        }

        /* This event is triggered by Main Form when the connection state changes
         * We can react and i.e. pause the graph refreshing */
        private void pumpConnectionChanged(object sender, MainForm.PumpConnectionEventArgs e)
        {
            // We are only interested of PAUSE - other cases can be considered as "safety"
            if(e.state == MainForm.PumpConnectionEventArgs.State.PAUSED)
                pumpConnected = false;
            else if (e.state == MainForm.PumpConnectionEventArgs.State.CONNECTED || e.state == MainForm.PumpConnectionEventArgs.State.CONNECTING_OK)
                pumpConnected = true;
            else pumpConnected = false;
        }
        /// <summary>
        /// Set only by pumpConnectionChanged: true for CONNECTED and CONNECTING_OK, false for
        /// PAUSED and any other state.
        /// </summary>
        public bool pumpConnected { get; private set; }

        /// <summary>
        /// Compares newSignals with plottedSignals. Each current signal found in newSignals is
        /// removed from that list, and signals not found go to removeSig, so what is left in
        /// newSignals is the set to add. Example: current [A,B] and new [B,C] puts A in removeSig,
        /// matches and drops B, and adds C. When both lists hold the same signals nothing is
        /// touched.
        /// </summary>
        private void SetNewGraphSignals(List<J1939Messaging.SignalName> newSignals)
        {
            bool signalChanged = false;
            // Check if signals are changed after last update
            List<J1939Messaging.SignalName> removeSig = new List<J1939Messaging.SignalName>();

            foreach (J1939Messaging.SignalName sn in plottedSignals)
            {
                int i = 0;
                for ( ; i < newSignals.Count; i++)
                    if (newSignals[i].Equals(sn))
                        break;
                if (i == newSignals.Count)
                {
                    removeSig.Add(sn);
                    signalChanged = true;
                } else
                {
                    // Remove from list of new signals - as we already tracking this signal
                    newSignals.RemoveAt(i);
                }
            }

            // List now contains only new signals as we matched existing off this list

            // Notice if we have a change for new signals
            if (newSignals.Count != 0)
                signalChanged = true;

            if (!signalChanged)
                return;

            // Add new signals
            foreach (J1939Messaging.SignalName sn in newSignals)
                addNewSeries(sn);

            // Remove old signals
            foreach (J1939Messaging.SignalName sn in removeSig)
            {
                // Remove the shared chart area with the last signal (addNewSeries adds it back)
                if (plottedSignals.Count == 1)
                    chart.ChartAreas.Remove(designerChartArea);

                // Find series with the same name as area
                Series s1 = chart.Series.FindByName(sn.ToString());

                // A removed signal may own two series: its own and the _invisible copy CreateYAxis
                // may have added. Both are cleared and then removed by name.
                if (s1 != null)
                    s1.Points.Clear();  // Remove all points!
                s1 = chart.Series.FindByName(sn.ToString() + strInvisiblePostfix);
                if (s1 != null)
                    s1.Points.Clear();  // Remove all points!

                // Remove series from chart
                chart.Series.Remove(chart.Series.FindByName(sn.ToString()));
                chart.Series.Remove(chart.Series.FindByName(sn.ToString() + strInvisiblePostfix));
                chart.Legends["Legend_AreaSeries"].CustomItems.RemoveAt(plottedSignals.IndexOf(sn));   // its legend item sits at its place
                plottedSignals.Remove(sn);
            }

            // Applied to every area, helper areas included, after each change. The secondary X
            // axis is hidden, the X title and labels use a 12-pixel bold font, and label auto-fit
            // stays between 10 and 11.
            foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in chart.ChartAreas)
            {
                ca.AxisX2.Enabled = AxisEnabled.False;
                ca.AxisX.TitleFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                ca.AxisX.Title = "Time";
                ca.AxisX.LabelAutoFitMaxFontSize = 11;
                ca.AxisX.LabelAutoFitMinFontSize = 10;

                ca.AxisX.LabelStyle.Font = ca.AxisX.TitleFont;
            }
        }

        // Update given chart area with ChartMinMaxDefaults
        private void updateChartAreaYAxisMinMax(System.Windows.Forms.DataVisualization.Charting.ChartArea ca, J1939Messaging.SignalName sn)
        {
            // The interval is a quarter of the range, giving five gridlines. Example: UreaTemp
            // -40..130 gives interval 42.5, with lines at -40, 2.5, 45, 87.5 and 130.
            ChartMinMax cmm = ChartMinMaxDefaults.getChartMinMax(sn);
            ca.AxisY.Minimum = cmm.min;
            ca.AxisY.Maximum = cmm.max;
            ca.AxisY.Interval = (cmm.max - cmm.min) / 4;
        }

        /// <summary>
        /// Disposing the collector drops its active signals and stored values. Start only builds a
        /// new collector when a MainForm was found, and attaches the ActiveSignlsChanged handler to
        /// it as ConnectToMainFormEvents does.
        /// </summary>
        internal void Stop()
        {
            timerUpdateGraphData.Stop();
            if (gdc != null)
            {
                gdc.Dispose();
                gdc = null;
            }
        }

        internal void Start()
        {
            if (mainform == null)
                ConnectToMainFormEvents();      // the constructor ran before the control sat on the form
            if(gdc == null && mainform != null)
            {
                gdc = new GraphDataCollector(mainform.signalHandler);
                gdc.ActiveSignlsChanged += new GraphDataCollector.ChangedEventHandler(this.Gdc_ActiveSignlsChanged);
            }
            if (gdc != null)
            {
                // the pressure test plots the pump cycle's minimum pressure
                gdc.ActiveSignals = new List<J1939Messaging.SignalName> { J1939Messaging.SignalName.PumpCyclMinPress };
                SetNewGraphSignals(new List<J1939Messaging.SignalName>(gdc.ActiveSignals));
            }
            this.timerUpdateGraphData.Start();
        }
        /// <summary>
        /// Adds a series named after the signal's enum name on designerChartArea: SplineArea when the area's Y labels are on,
        /// Spline otherwise. It also adds a three-cell custom legend item whose middle cell holds
        /// the readable signal name and whose third cell the tick fills with the current value. The
        /// tick finds these legend items by position, so they are appended in the same order as the
        /// signals.
        /// </summary>
        private void addNewSeries(J1939Messaging.SignalName sn)
        {
            Series s;

            // Create chart area for 'original' signal
            s = new Series();
            s.Name = sn.ToString();
            plottedSignals.Add(sn);
            s.ChartType = designerChartArea.AxisY.LabelStyle.Enabled ?
                SeriesChartType.SplineArea : SeriesChartType.Spline;
            s.MarkerSize = Int32.MinValue;
            s.Color = Color.Red;
            chart.Series.Add(s);

            // Create extra current value label on series
            LegendItem li = new LegendItem();
            string currStr = SolbeRex.J1939Messaging.SignalNameToStr.Convert(sn);
            li.Color = Color.Transparent;
            li.BorderColor = Color.Transparent;
            li.Cells.Add(new LegendCell(LegendCellType.Text, "") { Font = new Font("Microsoft Sans Serif", 9.75f) });
            li.Cells.Add(new LegendCell(LegendCellType.Text, currStr) { Font = new Font("Microsoft Sans Serif", 9.75f) });
            li.Cells.Add(new LegendCell(LegendCellType.Text, "") { Font = new Font("Microsoft Sans Serif", 9.75f) });
            chart.Legends["Legend_AreaSeries"].CustomItems.Add(li);

            chart.Series[chart.Series.Count - 1].Legend = "Legend_AreaSeries";
            // #VALY is a chart keyword that the legend replaces with the series' Y value.
            chart.Series[chart.Series.Count - 1].LegendText = "#VALY";
            // The designer area is added back only if it is missing, so all series share that one
            // area.
            if (chart.ChartAreas.FindByName(designerChartArea.Name) == null)
                chart.ChartAreas.Add(designerChartArea);
            chart.Series[chart.Series.Count - 1].ChartArea = designerChartArea.Name;
        }
        /// <summary>
        /// Builds helper series and areas for one series. First comes a transparent copy (name plus
        /// _invisible) or a zero-width step-line dummy. Then an optional X custom label carrying
        /// the series name, then a short overlay area from createAxis at axisOffset + 2. Last is a
        /// left-hand Y-label area, also from createAxis, that is renamed original_area_copy. Along
        /// the way it resets the source area's Y axis to 0..1 with interval 1 and hides its X
        /// labels and ticks.
        /// </summary>
        public void CreateYAxis(Chart chart, ChartArea area, Series series, float axisOffset, float labelsSize, bool makeInvisibleCopy)
        {
            Series yDummy;
            yDummy = new Series();
            yDummy.Name = series.Name + (makeInvisibleCopy ? strInvisiblePostfix : "");
            yDummy.ChartArea = area.Name;

            if (makeInvisibleCopy)
            {
                // copy version of the series but invisible - series name must match
                yDummy.ChartType = SeriesChartType.Spline;
                yDummy.IsVisibleInLegend = false;
                yDummy.BorderWidth = 1;
                yDummy.Color = Color.Transparent;
                yDummy.Points.DataBind(series.Points, null, null, null);
            }
            else
            {
                // dummy series that restores the default appearance of the cloned chart area
                yDummy.ChartType = SeriesChartType.StepLine;
                yDummy.IsVisibleInLegend = false;
                yDummy.BorderWidth = 0;
                yDummy.Color = Color.Transparent;
            }
            chart.Series.Add(yDummy);
            // The label spans nothing at the X minimum on row 1, so the series name sits at the
            // origin, below the normal labels.
            if (area.AxisX.LabelStyle.Enabled)
            {
                CustomLabel cstmLblYAxis = new CustomLabel();
                cstmLblYAxis.FromPosition = area.AxisX.Minimum;
                cstmLblYAxis.ToPosition = area.AxisX.Minimum;
                cstmLblYAxis.Text = series.Name;
                cstmLblYAxis.RowIndex = 1;
                area.AxisX.CustomLabels.Add(cstmLblYAxis);
            }

            // Add new copy (or an empty) area with "current value" label
            area.AxisX.LabelStyle.Enabled = false;
            area.AxisX.MajorTickMark.Enabled = false;
            area.AxisX.MinorTickMark.Enabled = false;
            // createAxis appends its areas at the end of ChartAreas, so on success the last area
            // is the new overlay. It is then stripped to a blank 0..10 X axis.
            if (createAxis(area, axisOffset + 2f, labelsSize, false,1))
            {
                ChartArea ca = chart.ChartAreas[chart.ChartAreas.Count - 1];
                ca.AxisX.Title = "";
                ca.AxisX.TitleFont = new Font("Microsoft Sans Serif", 1f);
                ca.AxisX.ArrowStyle = AxisArrowStyle.None;
                ca.AxisX.LabelStyle.Enabled = false;
                ca.AxisX.MajorTickMark.Enabled = false;
                ca.AxisX.MinorTickMark.Enabled = false;
                ca.AxisX.LineColor = Color.Transparent;
                ca.AxisX.Maximum = 10.0;
                ca.AxisX.Minimum = 0.0;
                ca.AxisX.IsStartedFromZero = true;
                ca.AxisX.Interval = 1.0;
                ca.AxisY2.Enabled = AxisEnabled.False;
            }

            // Reset Y axes
            area.AxisY.Maximum = 1.0;
            area.AxisY.Minimum = 0.0;
            area.AxisY.IsStartedFromZero = false;
            area.AxisY.Interval = 1.0;
            area.AxisX.LabelStyle.Enabled = false;

            // Add new "copy area" for lables on left hand side
            area.AxisY.LabelStyle.Enabled = true;
            // labelRowIndex is 0 for invisible copies and 2 otherwise. With createOriginalYAxis
            // true, createAxis always takes the row 2 and 3 branch, so the index makes no
            // difference here.
            createAxis(area, 0.0f, labelsSize, true, makeInvisibleCopy ? 0 : 2);
            // This is caXAxis, not caYAxis, because createAxis adds caXAxis after caYAxis.
            ChartArea newArea = chart.ChartAreas[chart.ChartAreas.Count - 1];

            // Set Parameters on newArea
            newArea.Name = "original_area_copy";
            newArea.AxisY2.Enabled = AxisEnabled.False;
            newArea.BorderColor = Color.Transparent;

            // X Axis appearniace
            newArea.AxisX.Title = "";
            newArea.AxisX.TitleFont = new Font("Microsoft Sans Serif", 1f);  // To suppress display of X title
            newArea.AxisX.LineColor = Color.Transparent;
            newArea.AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 1f);
            newArea.AxisX.ArrowStyle = AxisArrowStyle.None;
            newArea.AxisX.Maximum = 10.0;
            newArea.AxisX.Minimum = 0.0;
            newArea.AxisX.MajorTickMark.Enabled = false;
            newArea.AxisX.MinorTickMark.Enabled = false;

            // Y Axis appearance
            newArea.AxisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 9.0f);
            newArea.AxisY.LineColor = Color.Black;
            newArea.AxisY.LineWidth = 1;
            newArea.AxisY.MajorTickMark.Enabled = false;
            newArea.AxisY.LabelStyle.Format = "";
        }
        private void setCustomLabelAtOrigo(Axis axisX, string name, int rowIdx)
        {
            CustomLabel cstmLblYAxis = new CustomLabel();
            cstmLblYAxis.FromPosition = axisX.Minimum;
            cstmLblYAxis.ToPosition = axisX.Minimum;
            cstmLblYAxis.Text = name;
            cstmLblYAxis.RowIndex = rowIdx;

            // This type of custom styling for axisX originally aimed for orignal y
            // axis (name. values etc. and common x axis should be 2 separate charts
            // BUT a bug in VS "Test Case Walkthroughs" caused exception because
            // the chart navigation form could not handle "copy areas" when trying to calculate total charts history length
        }
        /// <summary>
        /// Returns false, after logging, when building any area throws. Names are made unique by
        /// appending the current area count, e.g. ChartArea1_copy3, and the X area adds _x or
        /// _nonoriginal. When the source shows Y labels, the new area moves left by labelsSize and
        /// takes that width. Every helper area is one fifth of the source height and shifted down
        /// by axisOffset, in the chart's percentage coordinates.
        /// </summary>
        private bool createAxis(ChartArea area, float axisOffset, float labelsSize, bool createOriginalYAxis, int labelRowIndex)
        {
            bool result = true;
            try
            {
                ChartArea caYAxis = new ChartArea();
                caYAxis.Name = area.Name + "_copy" + chart.ChartAreas.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                caYAxis.Position = area.Position;
                caYAxis.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());
                if (area.AxisY.LabelStyle.Enabled)
                {
                    caYAxis.Position.X = area.Position.X - labelsSize;
                    caYAxis.Position.Width = labelsSize;
                    caYAxis.InnerPlotPosition.Auto = false;
                }

                caYAxis.Position.Y = area.Position.Y + axisOffset;
                caYAxis.Position.Height = area.Position.Height / 5;
                caYAxis.BackColor = Color.Transparent;
                caYAxis.BorderColor = Color.Transparent;

                // Define the appearance of chart area's shadow:
                caYAxis.ShadowColor = Color.Transparent;

                // Indexing ChartAreas by a name that is not in the chart throws, and the catch
                // below turns that into a false result.
                var chartArea = chart.ChartAreas[area.Name];
                if (createOriginalYAxis)
                {
                    caYAxis.AxisY.LabelStyle.Enabled = true;
                    caYAxis.AxisY.LabelStyle.Format = "";
                    caYAxis.AxisY.Maximum = chartArea.AxisY.Maximum;
                    caYAxis.AxisY.Minimum = chartArea.AxisY.Minimum;
                    chart.ChartAreas.Add(caYAxis);
                }

                ChartArea caXAxis = new ChartArea();
                caXAxis.Name = caYAxis.Name + (createOriginalYAxis ? "_x" : "_nonoriginal");
                caXAxis.Position = caYAxis.Position;
                caXAxis.InnerPlotPosition.FromRectangleF(caYAxis.InnerPlotPosition.ToRectangleF());
                caXAxis.AxisX.IntervalOffset = 100.0;
                caXAxis.AxisY.IntervalOffset = 100.0;
                caXAxis.AxisX.Minimum = chartArea.AxisX.Minimum;
                caXAxis.AxisX.Maximum = chartArea.AxisX.Maximum;
                caXAxis.AxisY.Minimum = chartArea.AxisX.Minimum;
                caXAxis.AxisY.Maximum = chartArea.AxisX.Maximum;
                caXAxis.AxisY.Interval = 5;
                caXAxis.BackColor = Color.Transparent;
                caXAxis.BorderColor = Color.Transparent;
                caXAxis.BorderWidth = 0;
                caXAxis.ShadowColor = Color.Transparent;

                // Angle / direction of Axis text
                caXAxis.AxisX.LabelStyle.Angle = 0;

                // No grid lines and Arrows
                caXAxis.AxisX.LineWidth = 0;
                caXAxis.AxisX.MinorTickMark.Enabled = false;
                caXAxis.AxisX.MajorTickMark.Enabled = false;
                caXAxis.AxisX.MajorGrid.Enabled = false;
                caXAxis.AxisX.LabelStyle.Enabled = true;
                caXAxis.AxisX.Title = "";
                caXAxis.AxisX.TitleFont = new Font("Microsoft Sans Serif", 9.5f);

                if (createOriginalYAxis || labelRowIndex == 2)
                {
                    setCustomLabelAtOrigo(caXAxis.AxisY, "", 2);
                    setCustomLabelAtOrigo(caXAxis.AxisY, "", 3);
                    setCustomLabelAtOrigo(caXAxis.AxisY2, "", 2);
                    setCustomLabelAtOrigo(caXAxis.AxisY2, "", 3);
                } else
                    setCustomLabelAtOrigo(caXAxis.AxisY, "", labelRowIndex);

                caXAxis.AxisY.LineWidth = 0;
                caXAxis.AxisY.Crossing = 0;
                caXAxis.AxisY2.LineWidth = 0;
                caXAxis.AxisY2.Crossing = 10;
                caXAxis.AxisY2.LabelStyle.Enabled = false;

                if (createOriginalYAxis)
                {
                    // Hide X labels for copy area
                    caXAxis.AxisX.LabelStyle.Enabled = false;

                    // Bind caXAxis to caYAxis, so that caXAxis is being aligned
                    // accordingly when caYAxis coordiantes are changed.
                    caYAxis.AlignWithChartArea = caXAxis.Name;
                    caYAxis.AlignmentOrientation = AreaAlignmentOrientations.Vertical;
                    caYAxis.AlignmentStyle = AreaAlignmentStyles.Position;
                }
                chart.ChartAreas.Add(caXAxis);
            }
            catch (Exception ex)
            {
                result = false;
                // Without mainform the failure shows only in the return value. The format fills
                // {0} with the type name, {1} with the message and {2} with a fixed method name.
                if (mainform != null)
                    mainform.signalHandler.Log(Logger.Level.Error, "Exception occurred while creating chat area (Axis), Class: {0}, function: {2}, exception: {1}",
                        GetType().ToString(), ex.Message, "CreateYAxis");
            }
            return result;
        }

        /// <summary>
        /// Keeps the designer's single area and pins its X label auto-fit to 10-11, the same values
        /// SetNewGraphSignals applies to every area.
        /// </summary>
        private void LateInitializations()
        {
            designerChartArea = chart.ChartAreas[0];

            designerChartArea.AxisX.LabelAutoFitMaxFontSize = 11;
            designerChartArea.AxisX.LabelAutoFitMinFontSize = 10;
        }
        private void chart_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {
        }

        /// <summary>
        /// For each active signal that has both a still-valid value in the collector and a series
        /// under its enum name, appends (Unix seconds, value). Signals missing either are
        /// skipped. The counter counts only signals that got a point; the signal's place in
        /// plottedSignals selects the legend item to update.
        /// </summary>
        private void timerUpdateGraphData_Tick(object sender, EventArgs e)
        {
            int yAxisCounter = 0;
            double lastPoint;
            Axis currXAxis = null;
            bool dataSeriesCheck;

            if (gdc == null)
                return;

            foreach(J1939Messaging.SignalName sn in gdc.ActiveSignals)
            {
                // Get the point value from gdc
                if (!gdc.getLastPoint(sn, out lastPoint))
                    continue;

                // Example: 1 January 1970 00:01:40 UTC gives 100.0. X values are UTC seconds,
                // fractions included.
                double unixTime = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

                // Find series with the same name as area
                Series s1 = chart.Series.FindByName(sn.ToString());

                if (s1 != null)
                {
                    // We have added this signal before. 
                    // Check if there is a "chart area" - there should not be as we add a new one on new signal
                    ChartArea ca = chart.ChartAreas.FindByName(s1.ChartArea);

                    // When the series names an area that is no longer in the chart, CreateYAxis
                    // rebuilds helper areas at an offset of counter + 0.5 with label width 0.65.
                    if (ca == null)
                    {
                        // there was no chart area so axis must have been removed
                        CreateYAxis(chart, designerChartArea, s1, yAxisCounter + 0.5f, 0.65f, false);
                    }
                }
                else continue;

                // Update chart area!
                // Add new data for each plot - start x axis with new interval from the end of last
                if (maxValuesInSeries < s1.Points.Count) {

                    // There were 1000 values in series. Remove first and add new
                    dataSeriesCheck = false;
                    s1.Points.RemoveAt(0);
                } else
                    dataSeriesCheck = true;
                
                s1.Points.AddXY(unixTime, lastPoint);

                // Set data series to right hand side of graph (latest value corresponds to X max value)
                if (!dataSeriesCheck) { 
                // An empty ChartArea name falls back to the area at the counter's position.
                currXAxis = s1.ChartArea.Equals(string.Empty) ? chart.ChartAreas[yAxisCounter].AxisX : chart.ChartAreas[s1.ChartArea].AxisX;
                    currXAxis.Minimum = s1.Points[0].XValue;
                    currXAxis.Maximum = s1.Points[s1.Points.Count - 1].XValue;
                    currXAxis.Interval = Math.Floor((currXAxis.Maximum - currXAxis.Minimum) / 4);
                }
                // Is it "old" signal or a "new" - any way we have the last data here!
                ChartMinMax mm = ChartMinMaxDefaults.getChartMinMax(sn);
                // The series' area's Y range is derived from the defaults: max × 1.1 and min ×
                // 0.9. For UreaTemp -40..130 this gives -36..143.
                chart.ChartAreas[s1.ChartArea].AxisY.Maximum = mm.max * 1.1;
                chart.ChartAreas[s1.ChartArea].AxisY.Minimum = mm.min * 0.9;

                // Update value text from latest data
                s1.Legend = "Legend_AreaSeries";

                // Select area's legend cell and update Text property
                IList<LegendCell> leCells = chart.Legends[s1.Legend].CustomItems[plottedSignals.IndexOf(sn)].Cells;

                // Fewer values get more decimals as the magnitude shrinks, in the current culture:
                // 12.34 gives "12.3", 0.07 gives "0.07", 0.0123 gives "0.012" and 0.0007 gives
                // "0.0007". At or below 0.00005, zero included, default ToString is used.
                if (Math.Abs(lastPoint) > 0.1)
                    leCells[2].Text = lastPoint.ToString("F1");
                else if (Math.Abs(lastPoint) > 0.05)
                    leCells[2].Text = lastPoint.ToString("F2");
                else if (Math.Abs(lastPoint) > 0.005)
                    leCells[2].Text = lastPoint.ToString("F3");
                else if (Math.Abs(lastPoint) > 0.0005)
                    leCells[2].Text = lastPoint.ToString("F4");
                else if (Math.Abs(lastPoint) > 0.00005)
                    leCells[2].Text = lastPoint.ToString("F5");
                else
                    leCells[2].Text = lastPoint.ToString();

                // Use CellSpacing for alignment
                leCells[0].Text = "";
                leCells[1].Text = "";
                ++yAxisCounter;
            }
        }

        /// <summary>
        /// The collector is disposed whether or not disposing is true, while the designer container
        /// is disposed only when it is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            {
                if (gdc != null)
                {
                    gdc.Dispose();
                    gdc = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 1000 ms timer interval sets the sampling rate, so with maxValuesInSeries a series
        /// covers roughly the last 1000 seconds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timerUpdateGraphData = new System.Windows.Forms.Timer(this.components);
            this.labelFirstYAxis = new Chart1stYAxisLabel();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // chart
            // 
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend_AreaSeries";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(600, 400);
            this.chart.TabIndex = 0;
            this.chart.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PrePaint);
            // 
            // timerUpdateGraphData
            // 
            this.timerUpdateGraphData.Interval = 1000;
            this.timerUpdateGraphData.Tick += new System.EventHandler(this.timerUpdateGraphData_Tick);
            // 
            // labelFirstYAxis
            // 
            this.labelFirstYAxis.Location = new System.Drawing.Point(0, 0);
            this.labelFirstYAxis.Name = "labelFirstYAxis";
            // 
            // UDA2PressTestGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFirstYAxis);
            this.Controls.Add(this.chart);
            this.Name = "UDA2PressTestGraph";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
