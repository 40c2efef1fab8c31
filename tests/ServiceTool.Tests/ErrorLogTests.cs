using System;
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
        public void Dm1DtcsShowAsRowsWithNameAndTimeAndClearEmptiesThem()
        {
            using (var form = new MainForm())
            {
                form.Show();
                TestUtil.Field<TabControl>(form, "tabControlLiveData").SelectedTab = TestUtil.Field<TabPage>(form, "tabPageUDSErrorLog");
                Application.DoEvents();
                var grid = TestUtil.Field<DataGridView>(form, "dataGridViewActiveErrors");
                var indicator = TestUtil.Field<Label>(form, "panelErrorIndication");

                // a DM1 that carries no DTC gives no row
                form.signalHandler.Receive(new J1939Msg(0x18FECA3Du, new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x3A, 0xFF, 0xFF }, false));
                Assert.Equal(0, grid.Rows.Count);

                // lamp word 2 (active), byte 5 module, then spn 168 fmi 3, spn 3216 fmi 9 and spn 100 fmi 3 (no name)
                byte[] dm1 = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x3A, 0xA8, 0x00, 0x03, 0x00, 0x90, 0x0C, 0x09, 0x00, 0x64, 0x00, 0x03, 0x00 };
                form.signalHandler.Receive(new J1939Msg(0x18FECA3Du, dm1, false));

                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(new[] { "168-3", "Battery Voltage", "3216-9", "NOx In", "100-3", "..." }, new[] { grid.Rows[0].Cells[0].Value,
                    grid.Rows[0].Cells[1].Value, grid.Rows[1].Cells[0].Value, grid.Rows[1].Cells[1].Value, grid.Rows[2].Cells[0].Value, grid.Rows[2].Cells[1].Value });
                var timeOn = DateTime.ParseExact((string)grid.Rows[0].Cells[2].Value, "yyyy-MM-dd HH:mm:ss", null);
                Assert.InRange(DateTime.Now - timeOn, TimeSpan.Zero, TimeSpan.FromSeconds(2));
                Assert.Equal(Resources.DTCsPresent, indicator.Text);
                Assert.Equal(Color.Green, indicator.ForeColor);

                TestUtil.Field<Button>(form, "button_clearErrorCodes").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(Resources.NoActiveDTCs, indicator.Text);

                // lamp word 1: the code shows too, marked as an indicator
                dm1[0] = 0x01;
                form.signalHandler.Receive(new J1939Msg(0x18FECA3Du, dm1, false));
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("*168-3", grid.Rows[0].Cells[0].Value);
            }
        }
    }
}
