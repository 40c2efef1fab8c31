using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    public class ReceiverTests
    {
        [Fact]
        public void SignalUpdaterFillsEveryLinkedReceiverAndMinMax()
        {
            var sh = new SignalHandler();
            var su = new SignalUpdater(sh);
            var mm = new MinMaxCurr();
            var plain = new SimpleSigReceiver();
            using (var box = new TextBoxWithValidity())
            using (var other = new TextBoxSignalReceiver())
            {
                box.setSignalReceiver(SignalName.NOx_in);
                su.addSignalLink(box);
                su.Add(plain, SignalName.NOx_in);
                su.Add(other, SignalName.O2perc_in);
                su.Add(mm, SignalName.NOx_in);
                byte[] d = new byte[8];
                d[0] = 0xE8; d[1] = 0x03; d[2] = 210;      // intake NOx 100.0 ppm, O2 21.0 %
                sh.Receive(new J1939Msg(0x18FF693Du, d, false));
                Assert.Equal(("100.00", true), (box.Text, box.IsValid));
                Assert.Equal(("100.00", true), (plain.text, plain.valid));
                Assert.Equal(100.0, mm.curr());
                Assert.Equal("21.00", other.Text);
            }
        }

        [Fact]
        public void TextBoxWithValidityRepaintsWhenItsFlagChanges()
        {
            using (var form = new Form())
            using (var box = new TextBoxWithValidity())
            {
                form.Controls.Add(box);
                form.Show();
                box.Text = "100.00";
                int invalidated = 0;
                box.Invalidated += (s, e) => invalidated++;
                box.IsValid = true;
                Assert.True(invalidated > 0);
            }
        }

        [Fact]
        public void TextBoxWithSignalTimeoutGreysAfterItsTimeout()
        {
            using (var tb = new TextBoxWithSignalTimeout { InvalidationTimeoutMs = 100 })
            {
                tb.SetText("12.5");
                Assert.Equal(("12.5", Color.White, true), (tb.Text, tb.BackColor, tb.ValueReceived));
                // Mono's Forms timer ticks unreliably under a busy test run, so the armed timer is fired by hand
                var timer = TestUtil.Field<System.Windows.Forms.Timer>(tb, "timerInvalidationTimeout");
                Assert.Equal((true, 100), (timer.Enabled, timer.Interval));
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
                Assert.Equal((Color.WhiteSmoke, false), (tb.BackColor, tb.ValueReceived));
            }
        }
    }

    public class ErrorViewTests
    {
        static J1939Msg Frame(PGN pgn, params byte[] pl) => new J1939Msg(0x18000000u | ((uint)pgn << 8) | 0x3D, pl, false);
        static string[] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

        [Fact]
        public void Dm1RowsAgeOutWithDm2RequestAndDm4CodesStayHidden()
        {
            var sh = new FakeSignalHandler();
            using (var grid = new DataGridView { ColumnCount = 3, AllowUserToAddRows = false })
            {
                var u = new ActiveErrorViewUpdater(grid, sh);
                // lamp status 2, then SPN 3361 FMI 12 and SPN 520195 FMI 14
                sh.DMlist[0].Raise(sh, Frame(PGN.DM1, 2, 0, 0xFF, 0xFF, 0xFF, 58, 0x21, 0x0D, 0x0C, 0x02, 0x03, 0xF0, 0xEE, 0x01));
                Assert.Equal(new[] { "3361-12", "520195-14" }, Rows(grid));
                Assert.True(u.IsActiveErrors);

                TestUtil.Field<Dictionary<uint, ErrorRow>>(u, "errors")[(3361u << 11) + 12].time = DateTime.Now.AddSeconds(-31);
                sh.DMlist[0].Raise(sh, Frame(PGN.DM1, 0, 0, 0xFF, 0xFF, 0xFF, 58, 0xFF, 0xFF));
                Assert.Equal(new[] { "520195-14" }, Rows(grid));
                Assert.Equal((3361u, (byte)12), (sh.dm2Requests.Single().dtcs.Single().spn, sh.dm2Requests.Single().dtcs.Single().fmi));

                u.Reset(null, EventArgs.Empty);
                byte[] dm4 = new byte[46];
                dm4[1] = 6; dm4[2] = 0x0D; dm4[3] = 0x0C;       // freeze frame of SPN 3334 FMI 12
                sh.DMlist[3].Raise(sh, Frame(PGN.Dm4, dm4));
                sh.DMlist[0].Raise(sh, Frame(PGN.DM1, 2, 0, 0xFF, 0xFF, 0xFF, 58, 0x06, 0x0D, 0x0C, 0x01, 0x21, 0x0D, 0x0C, 0x02));
                Assert.Equal(new[] { "3361-12" }, Rows(grid));
            }
        }

        [Fact]
        public void GraphDataCollectorLastPointExpiresAfter20s()
        {
            var sh = new FakeSignalHandler();
            var gdc = new GraphDataCollector(sh);
            sh.latest[SignalName.NOx_in] = 12.5;
            sh.RaiseChanged();
            Assert.True(gdc.getLastPoint(SignalName.NOx_in, out double v));
            Assert.Equal(12.5, v);
            var last = TestUtil.Field<Dictionary<SignalName, TimeStampedDouble>>(gdc, "signalLastValue")[SignalName.NOx_in];
            last.TimeStamp = DateTime.UtcNow.AddSeconds(-19);
            Assert.True(gdc.getLastPoint(SignalName.NOx_in, out v));
            last.TimeStamp = DateTime.UtcNow.AddSeconds(-21);
            Assert.False(gdc.getLastPoint(SignalName.NOx_in, out v));
        }
    }

    /// <summary>
    /// Test-only handler: hands out DMlist entries and latest values, records DM2 requests.
    /// </summary>
    class FakeSignalHandler : ISignalHandler
    {
        public List<DM2> dm2Requests = new List<DM2>();
        public Dictionary<SignalName, double> latest = new Dictionary<SignalName, double>();
        public List<DMListEntry> DMlist { get; } = new List<DMListEntry> { new DMListEntry(PGN.DM1), new DMListEntry(PGN.DM2), new DMListEntry(PGN.DM3), new DMListEntry(PGN.Dm4) };
        public ValveStateMap valveStates { get; } = new ValveStateMap(m => true, 0);
        public event ChangedEventHandler Changed;
        public event EventHandler<PgnRecvEventArgs> PGN_Received_Event { add { } remove { } }
        public event EventHandler<PgnRecvEventArgs> PgnRecvEvent { add { } remove { } }
        public void SendPgnRequest(DM2 msg) => dm2Requests.Add(msg);
        public Dictionary<SignalName, double> getLatestSignalValues() => latest;
        public J1939Msg GetMostRecentPgnReceived() => throw new NotSupportedException();
        public void Raise(J1939Msg msg) => throw new NotSupportedException();
        public void StopUDA2() => throw new NotSupportedException();
        public void RaiseChanged(EventArgs e = null) => Changed?.Invoke(this, e ?? EventArgs.Empty);
    }

    public class RecorderTests
    {
        [Fact]
        public void SignalUpdaterRecordsOneCsvLinePerTick()
        {
            string file = Path.GetTempFileName();
            var sh = new SignalHandler();
            var su = new SignalUpdater(sh);
            su.Add(new SimpleSigReceiver(), SignalName.NOx_in);
            su.Add(new SimpleSigReceiver(), SignalName.NOx_out);
            sh.NewDataReceived += (s, e) => su.NewSignalsReceivedHandler(sh);   // as the main window links them
            su.StartRecord(file);
            sh.Receive(new J1939Msg(0x18FF693Du, new byte[] { 0xE8, 0x03, 210, 0, 0, 0, 0, 0 }, false));  // NOx in 100.0 ppm
            sh.Receive(new J1939Msg(0x18FF683Du, new byte[] { 0xD2, 0x04, 2, 8, 0, 0, 0, 0 }, false));    // NOx out 123.4 ppm
            su.StopRecord();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.Equal("sep=;", lines[0]);
            Assert.EndsWith(";NOx_in [ppm];NOx_out [ppm]", lines[1]);
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3};100;$", lines[2]);
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3};100;123\.4$", lines[3]);
        }

        [Fact]
        public void HandlerRecordsEachReceivedFrameToTheRawFile()
        {
            string file = Path.GetTempFileName();
            var sh = new SignalHandler();
            var frames = new[] { new J1939Msg(0x18FECA3Du, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, false),
                                 new J1939Msg(0x0CF00400u, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, false) };
            sh.StartRecording(file);
            sh.Receive(frames[0]);
            sh.Receive(frames[1]);
            sh.StopRecording();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.Equal(("sep=;", "Time;Pri; PGN;SA;DA;Len;D (hex)"), (lines[0], lines[1]));
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3};6;0FECA;3D;FF;8;01 02 03 04 05 06 07 08$", lines[2]);
            Assert.EndsWith(";" + frames[1].ToLongString(), lines[3]);
        }
    }
}
