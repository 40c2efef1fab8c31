using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
    }
}
