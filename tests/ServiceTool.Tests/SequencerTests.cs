using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using SolbeRex.J1939Messaging;
using Xunit;
using G3 = SolbeRex.J1939Messaging.Gen3PumpSequencer;
using PT = SolbeRex.J1939Messaging.UDA2PressureTestSequencer;

namespace SolbeRex.Tests
{
    [CollectionDefinition("PCAN stand-in", DisableParallelization = true)]
    public class PcanStandInCollection { }

    // The PCAN stand-in is driven by environment variables: these tests run alone.
    [Collection("PCAN stand-in")]
    public class SequencerTests : IDisposable
    {
        readonly string rx = Path.GetTempFileName(), tx = Path.GetTempFileName();
        readonly SignalHandler sh;

        public SequencerTests()
        {
            File.Delete(tx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", rx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", tx);
            sh = new SignalHandler();
            Connect();
        }

        void Connect()
        {
            Assert.True(sh.ConnectListener(new J1939Init()));
            Until(() => TestUtil.Field<bool>(sh, "runReceiverThread"));
        }

        public void Dispose()
        {
            sh.DisconnectListener();
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", null);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", null);
            File.Delete(rx);
            File.Delete(tx);
        }

        // the pump sends these frames: the adapter is opened again on a receive file holding them
        void Receive(params string[] frames)
        {
            File.WriteAllLines(rx, frames);
            sh.DisconnectListener();
            Until(() => !sh.ReadThreadRunning());
            Connect();
        }

        string LastSent(string idPrefix)
        {
            return File.ReadAllLines(tx).Last(l => l.StartsWith(idPrefix));
        }

        static void Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; )
                Thread.Sleep(10);
            Assert.True(done());
        }

        // valve frame (PGN DosingSystemControl): air valve in bits 0-1, open end valve in bits 2-3
        [Theory]
        [InlineData("priming", (int)UDA2PumpSeqStates.PumpRunPrimeMode, "F4")]
        [InlineData("dosing", (int)UDA2PumpSeqStates.PumpRunTestMode, "F5")]
        [InlineData("purge", (int)UDA2PumpSeqStates.PurgeAndCloseAirValve, "F5")]
        [InlineData("abort", (int)UDA2PumpSeqStates.InactiveMode, "F0")]
        public void Uda2StepSetsStateAndSendsValves(string step, int state, string valves)
        {
            var seq = new UDA2PumpSequence(null, sh);
            if (step == "priming") seq.StartResetPrimingMode();
            if (step == "dosing" || step == "abort") seq.StartDosingMode(false, -1, false);
            if (step == "purge") seq.StartPurgingMode(60);
            if (step == "abort") seq.StartAbortSequence(false);

            Assert.Equal(state, (int)seq.state);
            Assert.Equal("18FF7200 8 " + valves + " FF FF FF FF FF FF FF", LastSent("18FF72"));
        }

        [Fact]
        public void Uda2TimedPumpStopsAfterItsTime()
        {
            var seq = new UDA2PumpSequence(null, sh) { FlowMagnitudeMlPerH = 36000 };   // 1 ml in 100 ms
            seq.StartDosingMode(true, 1, false);
            Assert.Equal(UDA2PumpSeqStates.PumpRunTestMode, seq.state);
            Assert.EndsWith(" F5 FF FF FF FF FF FF FF", LastSent("18FF72"));

            Until(() => seq.state == UDA2PumpSeqStates.InactiveMode);
            Assert.True(DateTime.Now - seq.lastStartDateTime >= TimeSpan.FromMilliseconds(100));
            Assert.EndsWith(" F0 FF FF FF FF FF FF FF", LastSent("18FF72"));
        }

        [Fact]
        public void Uda2SimplePumpStopsAfterTheFlowIsSetToZero()
        {
            var seq = new UDA2PumpSequence(null, sh) { FlowMagnitudeMlPerH = 36000 };
            seq.StartSimplePump();
            Assert.EndsWith(" F5 FF FF FF FF FF FF FF", LastSent("18FF72"));
            seq.FlowMagnitudeMlPerH = 0;
            seq.StopSimplePump();
            Assert.EndsWith(" F0 FF FF FF FF FF FF FF", LastSent("18FF72"));
        }

        [Fact]
        public void Uda2TimedPumpWithPurgeTimeZeroPumpsWithoutPurging()
        {
            var seq = new UDA2PumpSequence(null, sh) { FlowMagnitudeMlPerH = 36000 };
            seq.StartTimedPump(1000, 0);
            Assert.Equal(UDA2PumpSeqStates.Pumping, seq.state);
            seq.Dispose();
        }

        [Fact]
        public void PressureTestRunsOnTimerEventsAndEndsAfter20PressureFrames()
        {
            var pt = new PT(sh);
            var progress = new List<PT.ProgressEventArgs>();
            pt.ProgressChanged += (s, e) => { lock (progress) progress.Add(e); };
            MethodInfo timerElapsed = typeof(PT).GetMethod("onTimerTimeElapsed", BindingFlags.Instance | BindingFlags.NonPublic);

            pt.StateEvent(PT.StateChangeEvent.GUI, new PT.GuiEventArgs(PT.GuiEvent.Start));
            Assert.Equal(PT.SeqState.Priming, pt.State);
            // the pump reports its pressure while priming too: the test does not count these
            Receive(Enumerable.Range(1, 20).Select(i => $"18FECA3D 8 45 09 02 00 FF FF {i:X2} 00").ToArray());
            Until(() => pt.GetPressureData().Count == 20);
            timerElapsed.Invoke(pt, new object[] { null, null });
            Assert.Equal(PT.SeqState.PumpStarting, pt.State);
            timerElapsed.Invoke(pt, new object[] { null, null });
            Assert.Equal(PT.SeqState.TestOngoing, pt.State);

            // DTC SPN 2373 FMI 2 (SPN_FMI 607490) with the pressure in bytes 6-7
            Receive(Enumerable.Range(1, 20).Select(i => $"18FECA3D 8 45 09 02 00 FF FF {i:X2} 01").ToArray());
            Until(() => pt.State == PT.SeqState.DoneTestDataReceived);
            Assert.Equal(Enumerable.Range(1, 20).Select(i => 256.0 + i), pt.GetPressureData().Select(p => p.Value));
            lock (progress)
                Assert.Contains(progress, p => p.progressState == PT.ProgressState.Testing && Math.Round(p.percentage) == 95);
            pt.Dispose();
        }

        [Fact]
        public void Gen3SenderSendsEachQueuedMessage()
        {
            Gen3DiadMsgSender.Open(sh);
            try
            {
                Gen3DiadMsgSender.Send(Gen3MsgStore.IoControl(Gen3DiagIOCtrlById.Identifier.ReqState, 1));
                Gen3DiadMsgSender.Send(Gen3MsgStore.IoControl(Gen3DiagIOCtrlById.Identifier.ReqState, 2));
                Until(() => File.Exists(tx) && File.ReadAllLines(tx).Count(l => l.StartsWith("18DA3DF0")) == 2);
            }
            finally
            {
                Gen3DiadMsgSender.Close();
            }
        }

        // the pump's reply (0x18DAF03D) is reported valid, no reply invalid, each once
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Gen3ValidatorReportsReplyOrTimeoutOnce(bool reply)
        {
            var reports = new List<bool>();
            new Gen3MessageValidator(Gen3MsgStore.IoControl(Gen3DiagIOCtrlById.Identifier.ReqState, 1), sh,
                (s, e) => { lock (reports) reports.Add(e.valid); });
            if (reply)
                sh.Receive(new J1939Msg(0x18DAF03Du, new byte[] { 0x3F, 0x05, 0x00, 0x6F, 0xEB, 0x0D, 0x03, 0x01 }));
            Thread.Sleep(500);
            lock (reports)
                Assert.Equal(new[] { reply }, reports);
        }

        [Fact]
        public void Gen3PrimesOnDosingStateFrameAndStops()
        {
            var g = new G3(sh);
            Assert.Equal(G3.SeqState.Idle, g.GetState());
            g.StateEvent(G3.StateChangeEvent.GUI, new G3.GuiEventArgs(G3.GuiEvent.Prime));
            Assert.Equal(G3.SeqState.Priming, g.GetState());
            Assert.Equal("18DA3DF0 8 3F 05 00 2F EB 0D 03 02", LastSent("18DA3DF0"));   // requested state: priming

            Receive("18FF0A19 8 01 FF FF FF FF FF FF FF");   // dosing state: primed
            Until(() => g.GetState() == G3.SeqState.Primed);
            g.Dispose();

            // stop from each state: the state it goes to and the requested pump state sent (1 off, 2 priming)
            var cases = new[] {
                (G3.GuiEvent.None, G3.SeqState.Idle, G3.SeqState.Idle, ""),
                (G3.GuiEvent.Prime, G3.SeqState.Priming, G3.SeqState.Idle, "01"),
                (G3.GuiEvent.Pump, G3.SeqState.Pump, G3.SeqState.Idle, "01"),
                (G3.GuiEvent.TimedPump, G3.SeqState.TimedPump, G3.SeqState.Idle, "01"),
                (G3.GuiEvent.Purge, G3.SeqState.Purging, G3.SeqState.Primed, "02"),
                (G3.GuiEvent.None, G3.SeqState.Primed, G3.SeqState.Primed, ""),
            };
            foreach (var (start, running, stopped, sent) in cases)
            {
                File.Delete(tx);
                g = new G3(sh);
                if (running == G3.SeqState.Primed)
                    g.StateJumpPrimed();
                g.StateEvent(G3.StateChangeEvent.GUI, new G3.GuiEventArgs(start));
                Assert.Equal(running, g.GetState());
                File.Delete(tx);
                g.StateEvent(G3.StateChangeEvent.GUI, new G3.GuiEventArgs(G3.GuiEvent.Stop));
                Assert.Equal(stopped, g.GetState());
                Assert.Equal(sent == "" ? new string[0] : new[] { "18DA3DF0 8 3F 05 00 2F EB 0D 03 " + sent },
                    File.Exists(tx) ? File.ReadAllLines(tx) : new string[0]);
                g.Dispose();
            }
        }
    }
}
