using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    public class SignalHandlerTests
    {
        // Test-only listener: records what is sent; frames are fed through ProcessMessageFunc.
        class FakeListener : J1939ListenerI
        {
            public readonly List<J1939Msg> Sent = new List<J1939Msg>();
            public bool Connect(J1939Init initData) { return true; }
            public void Disconnect() { }
            public bool IsConnected() { return true; }
            public string GetLastError() { return null; }
            public bool SendMessage(J1939Msg msg) { Sent.Add(msg); return true; }
            public bool SendCanTpMessage(J1939Msg msg) { return SendMessage(msg); }
            public bool hasReceivedMsg() { return false; }
            public J1939Msg receiveMsg() { return null; }
            public byte GetSourceAddress { get { return 0xF9; } }
            public ProcessMessageFuncDelegate ProcessMessageFunc { get; set; }
            public ConnectionStatusFuncDelegate ConnectionStatusFunc { get; set; }
        }

        static FakeListener Connect(SignalHandler sh)
        {
            var li = new FakeListener();
            typeof(SignalHandler).GetMethod("ConnectListener", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(J1939ListenerI), typeof(J1939Init) }, null).Invoke(sh, new object[] { li, new J1939Init() });
            for (int i = 0; i < 200 && li.ProcessMessageFunc == null; i++)
                Thread.Sleep(10);
            return li;
        }

        static Dictionary<SignalName, string> Feed(SignalHandler sh, FakeListener li, uint id, params byte[] data)
        {
            var changed = new Dictionary<SignalName, string>();
            ChangedEventHandler h = (s, e) => { var a = (SignalChangedEventArgs)e; changed[a.name] = a.signalValue; };
            sh.Changed += h;
            li.ProcessMessageFunc(new J1939Msg(id, data));
            sh.Changed -= h;
            return changed;
        }

        [Fact]
        public void GasSensorFramesGiveNOxO2AndRatioCountdownAndOperHours()
        {
            var sh = new SignalHandler();
            var li = Connect(sh);
            try
            {
                // Intake (Innovate1): NOx 2468 / 10 ppm, O2 205 / 10 %; no output value yet, so no ratio
                var intake = new byte[] { 0xA4, 0x09, 0xCD, 0x00, 0, 0, 0, 0 };
                var c = Feed(sh, li, 0x18FF6951, intake);
                Assert.Equal(246.8.ToString("F"), c[SignalName.NOx_in]);
                Assert.Equal(20.5.ToString("F"), c[SignalName.O2perc_in]);
                Assert.Equal("...", c[SignalName.NOx_ratio]);

                // Output (BA1): NOx 1234 / 10 ppm, O2 2050 / 100 %
                c = Feed(sh, li, 0x18FF6851, 0xD2, 0x04, 0x02, 0x08, 0, 0, 0, 0);
                Assert.Equal(123.4.ToString("F"), c[SignalName.NOx_out]);
                Assert.Equal(20.5.ToString("F"), c[SignalName.O2perc_out]);

                // Now the 20-minute averaging window runs: the ratio box counts down
                Assert.Equal("20:00", Feed(sh, li, 0x18FF6951, intake)[SignalName.NOx_ratio]);

                // NOx operating hours (0xFF52), bytes 4-7 = 5 h
                Assert.Equal("5:00:00", Feed(sh, li, 0x18FF5251, 0, 0, 0, 0, 5, 0, 0, 0)[SignalName.OperHoursDStream]);
            }
            finally
            {
                sh.EndRawDataReceiver(1000);
            }
        }

        [Fact]
        public void SendBeforeConnectFailsThenAddressClaimNamesTheEcu()
        {
            var sh = new SignalHandler();
            Assert.False(sh.SendMessage(new J1939Msg(PGN.DM2, 0xF9)));
            var li = Connect(sh);
            try
            {
                // name bytes 0-1 then 2-4, address in byte 5
                Assert.Equal("TX ECU addr 0x3D name 0x20150403", Feed(sh, li, 0x18EEFF3D, 1, 2, 3, 4, 5, 0x3D, 0, 0)[SignalName.ProprietarialA]);
            }
            finally
            {
                sh.EndRawDataReceiver(1000);
            }
        }

        [Fact]
        public void Uda2SoftwareVersionReplyGivesVersionText()
        {
            var reply = new J1939Msg(0x18EFF93D, new byte[] { 0xFF, 0x07, (byte)UDA2SwType.DCL, 0, 0, 0, 0x2D, 0x01 });
            UDA2DiagMsg diag;
            Assert.True(UDA2DiagMsg.tryGetDiagMsg(reply, out diag));
            Dictionary<SignalName, string> values;
            Assert.True(diag.tryGetValues(out values));
            Assert.Equal(3.01.ToString("F"), values[SignalName.ObdEcuDclVer]);
        }

        [Fact]
        public void ValueQuerySendsNextRequestOnlyAfterItsReply()
        {
            var sh = new SignalHandler();
            var li = Connect(sh);
            try
            {
                var vq = new ValueQuery(sh);
                vq.execute();
                Assert.Single(li.Sent);
                Assert.Equal((byte)UDA2SwType.MomentRav, li.Sent[0].payload[3]);

                Feed(sh, li, 0x18FF6951, 0, 0, 0, 0, 0, 0, 0, 0);   // another PGN
                Assert.Single(li.Sent);

                Feed(sh, li, 0x18FF6B3D, 0xFF, 0x07, 0, 0, 0, 0, 0, 0);   // SwVerDiagResp
                Assert.Equal(2, li.Sent.Count);
                Assert.Equal((byte)UDA2SwType.MomentStm, li.Sent[1].payload[3]);
                // the pump that answered the first request is that request's type
                Assert.Equal(PumpType.MOMENTRAV, vq.PumpType);

                // closed, it takes no further reply
                vq.Close();
                Feed(sh, li, 0x18FF6B3D, 0xFF, 0x07, 0, 0, 0, 0, 0, 0);
                Assert.Equal(2, li.Sent.Count);
            }
            finally
            {
                sh.EndRawDataReceiver(1000);
            }
        }
    }
}
