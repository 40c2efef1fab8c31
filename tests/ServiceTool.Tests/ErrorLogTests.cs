using System.Drawing;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using SolbeRex.Properties;
using Xunit;

namespace SolbeRex.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void Dm1WithTwoDtcsShowsTwoRowsAndClearEmptiesThem()
        {
            using (var form = new MainForm())
            {
                form.Show();
                TestUtil.Field<TabControl>(form, "tabControlLiveData").SelectedTab = TestUtil.Field<TabPage>(form, "tabPageUDSErrorLog");
                Application.DoEvents();
                var grid = TestUtil.Field<DataGridView>(form, "dataGridViewActiveErrors");
                var indicator = TestUtil.Field<Label>(form, "panelErrorIndication");

                // lamp word 2 (active), byte 5 module, then spn 100 fmi 3 and spn 110 fmi 5
                byte[] dm1 = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x3A, 0x64, 0x00, 0x03, 0x00, 0x6E, 0x00, 0x05, 0x00 };
                form.signalHandler.Receive(new J1939Msg(0x18FECA3Du, dm1, false));

                Assert.Equal(new[] { "100-3", "110-5" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(Resources.DTCsPresent, indicator.Text);
                Assert.Equal(Color.Green, indicator.ForeColor);

                TestUtil.Field<Button>(form, "button_clearErrorCodes").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(Resources.NoActiveDTCs, indicator.Text);
            }
        }
    }
}
