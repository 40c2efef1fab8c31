using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using SolbeRex.UserControls;
using Xunit;
using PT = SolbeRex.J1939Messaging.UDA2PressureTestSequencer;

namespace SolbeRex.Tests
{
    // The service page on the PCAN stand-in (driven by environment variables): these tests run alone.
    [Collection("PCAN stand-in")]
    public class ServicePageTests : IDisposable
    {
        readonly string rx = Path.GetTempFileName(), tx = Path.GetTempFileName();
        readonly SignalHandler sh;
        readonly Form form = new Form();

        public ServicePageTests()
        {
            File.Delete(tx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", rx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", tx);
            sh = new SignalHandler();
            GlobalData.J1939CommWrapper = sh;
            ServiceToolTabPageBase.signalHandler = sh;
            Assert.True(sh.ConnectListener(new J1939Init()));
        }

        public void Dispose()
        {
            form.Dispose();
            sh.DisconnectListener();
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", null);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", null);
            File.Delete(rx);
            File.Delete(tx);
        }

        static void Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; )
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        T Show<T>(T page) where T : ServiceToolTabPageBase
        {
            form.Controls.Add(page);
            form.Show();
            page.onConnect(PumpType.UDA2);
            return page;
        }

        [Fact]
        public void PrimingAndAbortDriveTheSequencer()
        {
            var page = Show(new TabPageServiceUda2());
            var state = TestUtil.Field<TextBoxSignalReceiver>(page, "textBoxSequencerState");
            var abort = TestUtil.Field<Button>(page, "button_abort");

            TestUtil.Field<Button>(page, "button_priming").PerformClick();
            Assert.Equal("Priming", state.Text);
            Assert.True(abort.Enabled);
            Assert.Equal("18FF7200 8 F4 FF FF FF FF FF FF FF", File.ReadAllLines(tx).Last());   // pump on, air valve closed

            abort.PerformClick();
            Assert.Equal("Inactive", state.Text);
            Assert.False(abort.Enabled);
            Assert.Equal("18FF7200 8 F0 FF FF FF FF FF FF FF", File.ReadAllLines(tx).Last());   // all valves off
        }

        [Fact]
        public void FlowStartsAtItsDefaultAndCanBeChanged()
        {
            var flow = TestUtil.Field<NumericUpDown>(Show(new TabPageServiceUda2()), "numericUpDownTestFlowMagn");
            Assert.Equal(1000m, flow.Value);
            flow.UpButton();
            Assert.Equal(1001m, flow.Value);
        }

        [Fact]
        public void PressureTestPassesOn20PressureFrames()
        {
            var page = Show(new TabPageServiceUda2_PressTest());
            TestUtil.Field<Button>(page, "buttonPressureTest").PerformClick();
            var pt = TestUtil.Field<PT>(page, "pressureTest");
            MethodInfo timerElapsed = typeof(PT).GetMethod("onTimerTimeElapsed", BindingFlags.Instance | BindingFlags.NonPublic);
            timerElapsed.Invoke(pt, new object[] { null, null });   // primed
            timerElapsed.Invoke(pt, new object[] { null, null });   // started
            Assert.Equal(PT.SeqState.TestOngoing, pt.State);

            // the pump's pressure frames (DM1, SPN 2373 FMI 2, pressure in bytes 6-7), the adapter opened again on them
            File.WriteAllLines(rx, Enumerable.Range(1, 20).Select(i => $"18FECA3D 8 45 09 02 00 FF FF {i:X2} 01"));
            sh.DisconnectListener();
            Until(() => !sh.ReadThreadRunning());
            Assert.True(sh.ConnectListener(new J1939Init()));

            var result = TestUtil.Field<PressTestResult>(page, "pressTestResult");
            Until(() => result.TestResult);
            Assert.Equal(266.5, result.AverageMins);
            Assert.True(result.MinCycleTimeS <= result.MaxCycleTimeS);

            // a second test: the first sequencer no longer reports progress to the page
            TestUtil.Field<Button>(page, "buttonPressureTest").PerformClick();
            Assert.NotSame(pt, TestUtil.Field<PT>(page, "pressureTest"));
            Assert.False(TestUtil.Field<System.Timers.Timer>(pt, "timer_progressReported").Enabled);
            Assert.Null(TestUtil.Field<Delegate>(pt, "ProgressChanged"));
            TestUtil.Field<PT>(page, "pressureTest").Dispose();
        }
    }
}
