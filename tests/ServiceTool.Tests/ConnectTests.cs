using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolbeRex.Properties;
using Xunit;

namespace SolbeRex.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectShowsReceivedValueAndSendsProductIdQuery()
        {
            string rx = Path.GetTempFileName(), tx = Path.GetTempFileName();
            // NOx sensor operating hours 5 (PGN 0xFF52); intake gas sensor (BA1/Innovate1 decoders): NOx in 1000 / 10,
            // O2 in 210 / 10; outlet sensor: NOx out 1234 / 10, O2 out 1050 / 100; UDA2 software-version reply (0xFF07, DCL) 301 * 0.01
            File.WriteAllLines(rx, new[] { "18FF5251 8 00 00 01 00 05 00 00 00", "18FF6951 8 E8 03 D2 00 FF FF FF FF", "18FF6800 8 D2 04 1A 04 FF FF FF FF", "18EFF93D 8 FF 07 01 00 00 00 2D 01" });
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
                    var swVer = TestUtil.Field<TextBoxSignalReceiver>(form, "textBox_swVersionApp");
                    for (int i = 0; i < 250 && (box.Text == "" || swVer.Text == "" || !File.Exists(tx)); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal((100.0).ToString("F"), box.Text);
                    Assert.Equal((3.01).ToString("F"), swVer.Text);
                    // each NOx sensor panel shows its own sensor
                    var noxIn = TestUtil.Field<NOxSensorInOut>(form, "noxSensorIn");
                    var noxOut = TestUtil.Field<NOxSensorInOut>(form, "noxSensorOut");
                    Assert.Equal(new[] { (21.0).ToString("F"), (100.0).ToString("F") }, new[] { noxIn.textBoxO2.Text, noxIn.textBox_NOxPpm.Text });
                    Assert.Equal(new[] { (10.5).ToString("F"), (123.4).ToString("F") }, new[] { noxOut.textBoxO2.Text, noxOut.textBox_NOxPpm.Text });
                    Assert.Equal("5:00:00", noxOut.textBoxNoxOperHours.Text);
                    // the pump-type switch shows the pump's boxes; the unwanted ones stay hidden
                    TestUtil.Field<TabControl>(form, "tabControlLiveData").SelectedIndex = 0;
                    Assert.True(TestUtil.Field<Control>(form, "textBox_pumpState").Visible);
                    Assert.False(TestUtil.Field<Control>(form, "textBox_pumpIntPressure").Visible);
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

        [Fact]
        public void SecondConnectWithoutDisconnectReadsTheNewFrames()
        {
            string rx = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", rx);
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    var box = TestUtil.Field<TextBoxSignalReceiver>(form, "textBox_NOx_in");
                    // NOx in 500.0, then 600.0 once the adapter is opened again
                    foreach (var (frame, nox) in new[] { ("18FF6900 8 88 13 7D 00 FF FF FF FF", 500.0), ("18FF6900 8 70 17 7D 00 FF FF FF FF", 600.0) })
                    {
                        File.WriteAllText(rx, frame);
                        TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectConnect").PerformClick();
                        string expected = nox.ToString("F");
                        for (int i = 0; i < 100 && box.Text != expected; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.Equal(expected, box.Text);
                    }
                    TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectDisconnect").PerformClick();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", null);
                File.Delete(rx);
            }
        }

        [Fact]
        public void AutoConnectSendsMaxRetriesRequestsAfterEachConnect()
        {
            string tx = Path.GetTempFileName();
            File.Delete(tx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", tx);
            Settings.Default.PcanAutoConnect = true;
            Settings.Default.PcanAutoConnMaxRetries = 2;
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    var tick = typeof(MainForm).GetMethod("timer_autoConnTimeout", BindingFlags.Instance | BindingFlags.NonPublic);
                    for (int connects = 1; connects <= 2; connects++)
                    {
                        TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectConnect").PerformClick();
                        // 40 s of the 1 s timer, a tick at a time
                        for (uint ticks = 1; ticks <= 40; ticks++)
                        {
                            tick.Invoke(form, new object[] { null, EventArgs.Empty });
                            while (TestUtil.Field<uint>(form, "autoReconnectCtr") < ticks)
                                Thread.Sleep(1);
                        }
                        // the address claim request to any pump
                        Assert.Equal(2 * connects, File.ReadAllLines(tx).Count(l => l.StartsWith("18EF3DF9 8 00 EE 00 06")));
                    }
                    TestUtil.Field<ToolStripMenuItem>(form, "menuItemConnectDisconnect").PerformClick();
                }
            }
            finally
            {
                Settings.Default.Reload();
                Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", null);
                File.Delete(tx);
            }
        }
    }
}
