using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    public class GraphTests
    {
        [Fact]
        public void ChartMinMaxDefaultsGivesRangeByEnumAndByReadableName()
        {
            ChartMinMax byEnum = ChartMinMaxDefaults.getChartMinMax(SignalName.UreaTemp);
            Assert.Equal(-40, byEnum.min);
            Assert.Equal(130, byEnum.max);
            Assert.Same(byEnum, ChartMinMaxDefaults.getChartMinMax("sigUreaTemp"));
        }

        [Fact]
        public void SignalSelectorChecksActiveSignalsAndReturnsChecked()
        {
            using (var sel = new SignalSelector(PumpType.UDA2))
            {
                sel.ActiveSignals = new List<SignalName> { SignalName.MAF, SignalName.UreaTemp, SignalName.G3BatVoltage };
                var items = TestUtil.Field<ListView>(sel, "listViewSignalSelection").Items.Cast<ListViewItem>().ToList();
                Assert.Contains(items, it => (SignalName)it.Tag == SignalName.NOx_in);
                // G3BatVoltage is disabled for a UDA2 pump, so it stays unchecked
                Assert.Equal(new[] { SignalName.MAF, SignalName.UreaTemp }, sel.ActiveSignals.OrderBy(s => s).ToArray());
                items.First(it => (SignalName)it.Tag == SignalName.NOx_in).Checked = true;
                Assert.Equal(new[] { SignalName.MAF, SignalName.NOx_in, SignalName.UreaTemp }, sel.ActiveSignals.OrderBy(s => s).ToArray());
            }
        }

        [Fact]
        public void SignalSelectorLeavesOutACheckedDisabledSignal()
        {
            using (var sel = new SignalSelector(PumpType.UDA2))
            {
                sel.ActiveSignals = new List<SignalName> { SignalName.MAF };
                var items = TestUtil.Field<ListView>(sel, "listViewSignalSelection").Items.Cast<ListViewItem>();
                items.First(it => (SignalName)it.Tag == SignalName.G3BatVoltage).Checked = true;
                Assert.Equal(new[] { SignalName.MAF }, sel.ActiveSignals.ToArray());
            }
        }

        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        static string[] SeriesNames(Chart c) { return c.Series.Cast<Series>().Select(s => s.Name).ToArray(); }

        [Fact]
        public void ChartGraphPlotsArrivedValuesOfEachSignal()
        {
            var sh = new SignalHandler();
            var gdc = new GraphDataCollector(sh);
            gdc.ActiveSignals = new List<SignalName> { SignalName.MAF, SignalName.UreaTemp };
            using (var g = new ChartGraph(gdc))
            {
                var chart = TestUtil.Field<Chart>(g, "chartBase");
                Assert.Equal(new[] { "MAF", "UreaTemp" }, SeriesNames(chart));
                var notify = typeof(SignalHandler).GetMethod("NotifyChanged", Private, null, new[] { typeof(SignalName), typeof(string), typeof(double) }, null);
                notify.Invoke(sh, new object[] { SignalName.MAF, "120", 120.0 });
                notify.Invoke(sh, new object[] { SignalName.UreaTemp, "25", 25.0 });
                gdc.doRecord = true;
                gdc.AddPoints();
                typeof(ChartGraph).GetMethod("timerUpdateGraphData_Tick", Private).Invoke(g, new object[] { TestUtil.Field<Timer>(g, "timerUpdateGraphData"), EventArgs.Empty });
                Assert.Contains(120.0, chart.Series["MAF"].Points.Select(p => TestUtil.Field<double>(p, "yValue")));
                Assert.Contains(25.0, chart.Series["UreaTemp"].Points.Select(p => TestUtil.Field<double>(p, "yValue")));
            }
        }

        [Fact]
        public void ChartGraphKeepsEachSignalAreaWithinTheChart()
        {
            var gdc = new GraphDataCollector(new SignalHandler());
            gdc.ActiveSignals = new List<SignalName> { SignalName.MAF };
            using (var g = new ChartGraph(gdc))
            {
                // an area's position is in percent of the chart
                var area = TestUtil.Field<Chart>(g, "chartBase").ChartAreas["chartAreaMAF_invisible"];
                Assert.InRange(area.Position.Width, 1f, 100f - area.Position.X);
            }
        }

        [Fact]
        public void UDA2PressTestGraphAddsAndRemovesSeriesWithCollectorSignals()
        {
            var sh = new SignalHandler();
            var gdc = new GraphDataCollector(sh);
            using (var g = new UDA2PressTestGraph())
            {
                typeof(UDA2PressTestGraph).GetField("gdc", Private).SetValue(g, gdc);
                var changed = typeof(UDA2PressTestGraph).GetMethod("Gdc_ActiveSignlsChanged", Private);
                var chart = TestUtil.Field<Chart>(g, "chart");
                var legend = chart.Legends["Legend_AreaSeries"].CustomItems;
                gdc.ActiveSignals = new List<SignalName> { SignalName.MAF, SignalName.UreaTemp };
                changed.Invoke(g, new object[] { gdc, EventArgs.Empty });
                Assert.Equal(new[] { "MAF", "UreaTemp" }, SeriesNames(chart));
                // only the second signal has a value: it goes into that signal's legend row
                typeof(SignalHandler).GetMethod("NotifyChanged", Private, null, new[] { typeof(SignalName), typeof(string), typeof(double) }, null)
                    .Invoke(sh, new object[] { SignalName.UreaTemp, "25", 25.0 });
                typeof(UDA2PressTestGraph).GetMethod("timerUpdateGraphData_Tick", Private).Invoke(g, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "", (25.0).ToString("F1") }, legend.Select(li => li.Cells[2].Text));
                gdc.ActiveSignals.Remove(SignalName.MAF);
                changed.Invoke(g, new object[] { gdc, EventArgs.Empty });
                Assert.Equal(new[] { "UreaTemp" }, SeriesNames(chart));
                // the signal left keeps its plot area and its legend row
                var area = TestUtil.Field<ChartArea>(g, "designerChartArea");
                Assert.True(chart.ChartAreas.Contains(area) && area.Visible);
                Assert.Equal(new[] { (25.0).ToString("F1") }, legend.Select(li => li.Cells[2].Text));
            }
        }

        [Fact]
        public void UDA2PressTestGraphOnTheMainFormFollowsItsEventsAfterStopAndStart()
        {
            using (var form = new MainForm())
            {
                var g = new UDA2PressTestGraph();
                form.Controls.Add(g);
                g.Start();
                typeof(MainForm).GetMethod("OnPumpConnectionChanged", Private).Invoke(form, new object[] { true });
                Assert.True(g.pumpConnected);
                g.Stop();
                g.Start();
                TestUtil.Field<GraphDataCollector>(g, "gdc").SetActiveSignals(new List<SignalName> { SignalName.MAF });
                Assert.Equal(new[] { "MAF" }, SeriesNames(TestUtil.Field<Chart>(g, "chart")));
                g.Stop();
            }
        }
    }
}
