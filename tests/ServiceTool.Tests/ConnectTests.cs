using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SolbeRex.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectShowsReceivedValueAndSendsProductIdQuery()
        {
            string rx = Path.GetTempFileName(), tx = Path.GetTempFileName();
            // intake gas sensor (BA1/Innovate1 decoders): NOx in 1000 / 10
            File.WriteAllLines(rx, new[] { "18FF6951 8 E8 03 D2 00 FF FF FF FF" });
            File.Delete(tx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", rx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", tx);
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    Application.DoEvents();
                    TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectConnect").PerformClick();

                    var box = TestUtil.Field<TextBoxSignalReceiver>(form, "textBox_NOx_in");
                    for (int i = 0; i < 250 && (box.Text == "" || !File.Exists(tx)); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal((100.0).ToString("F"), box.Text);
                    // product-ID query: a request (PGN 0xEA00) for the address claim PGN 0xEE00
                    Assert.Equal("18EAFFF9 8 00 EE 00 FF FF FF FF FF", File.ReadAllLines(tx).First());

                    TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectDisconnect").PerformClick();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", null);
                Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", null);
                File.Delete(rx);
                File.Delete(tx);
            }
        }
    }
}
