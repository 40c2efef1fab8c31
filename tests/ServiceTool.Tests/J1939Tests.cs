using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    public class J1939Tests
    {
        static byte[] Frame(params int[] b) => b.Select(x => (byte)x).ToArray();

        [Fact]
        public void IdRoundTripsForPdu1AndPdu2()
        {
            var pdu1 = new J1939Msg(PGN.UdsPhysical, 0xF0, 0x3D);
            Assert.Equal(0x18DA3DF0u, pdu1.canID);
            var rx = new J1939Msg(0x18DAF03Du, null);
            Assert.Equal((PGN.UdsPhysical, (byte)0x3D, (byte)0xF0, (byte)6), (rx.pgn, rx.sourceAddr, rx.destAddr, rx.priority));

            var pdu2 = new J1939Msg(PGN.Hmi3202, 0x3D);
            Assert.Equal(0x18FF523Du, pdu2.canID);
            Assert.Equal((PGN.Hmi3202, (byte)0x3D, (byte)0xFF, (byte)6), (pdu2.pgn, pdu2.sourceAddr, pdu2.destAddr, pdu2.priority));
        }

        [Theory]
        [InlineData(0x19F0043Du, 0x1F004)]      // data page 1, PDU2
        [InlineData(0x19DA3DF0u, 0x1DA00)]      // data page 1, PDU1
        public void PgnKeepsDataPageAndPduFormat(uint id, int pgn)
        {
            Assert.Equal((PGN)pgn, new J1939Msg(id, null).pgn);
        }

        [Fact]
        public void BamRebuildsThreePacketsFromOneSourceInOrder()
        {
            var bams = new J1939MsgBamHandler();
            bams.AddData(new J1939Msg(0x1CECFF3Du, Frame(0x20, 20, 0, 3, 0xFF, 0xCA, 0xFE, 0)));
            var p = Enumerable.Range(1, 3).Select(n => new J1939Msg(0x1CEBFF3Du, Frame(n, n, n, n, n, n, n, n))).ToList();
            bams.AddData(new J1939Msg(0x1CEBFF3Eu, Frame(1, 9, 9, 9, 9, 9, 9, 9)));   // other source
            bams.AddData(p[1]);                                                        // out of order
            Assert.False(bams.DataReady);
            p.ForEach(bams.AddData);
            Assert.True(bams.DataReady);
            Assert.Equal(p.SelectMany(m => m.payload.Skip(1)).Take(20), bams.GetReadyData().payload);
            Assert.False(bams.DataReady);
        }

        [Fact]
        public void RequestToSendIsAnsweredWithClearToSendForItsPackets()
        {
            // 218 bytes of PGN 0xDA00 in 32 packets: the reply asks for the first 7
            var cmtp = new J1939MsgCMTP(new J1939Msg(0x1CEC003Du, Frame(0x10, 0xDA, 0, 32, 0xFF, 0, 0xDA, 0)));
            J1939Msg cts = cmtp.responseMsg();
            Assert.Equal(new byte[] { 0x11, 7 }, cts.payload.Take(2));
        }

        [Fact]
        public void BamAnnouncementCarriesSizePacketsAndPgn()
        {
            var bam = new J1939MsgBam(PGN.VehicleIdentificationNumber, "WDB12345678901234");   // 17 bytes in 3 packets
            Assert.Equal(Frame(0x20, 17, 0, 3, 0xFF, 0xEC, 0xFE, 0), bam.payload);
        }

        [Fact]
        public void PacketizerThenBuilderGiveBackThePayload()
        {
            byte[] data = Enumerable.Range(0, 300).Select(x => (byte)x).ToArray();
            var tp = new CanTpPacketizer(data);
            byte[] first = tp.getNextPacket();
            var builder = new CanTpBuilder(new J1939Msg(CanMessageId.TP_DM, first));
            int packets = 0;
            for (byte[] f = tp.getNextPacket(); f != null; f = tp.getNextPacket(), packets++)
                Assert.True(builder.Concatenate(new J1939Msg(CanMessageId.DATA_PACKET, f)));
            Assert.Equal(data, builder.GetMessage().payload);
            Assert.Equal(packets, first[3]);
        }

        [Fact]
        public void Dm1ListAndDm4ParseTheirFields()
        {
            var list = new DM1List(Frame(0x04, 0, 0xFF, 0xFF, 0xFF, 58, 0x21, 0x0D, 0x0C, 0x02, 0x03, 0xF0, 0xEE, 0x01), 0x3D).getDm1List;
            Assert.Equal(new[] { "3361:12 CM:0 OC:2 SRC:3D", "520195:14 CM:0 OC:1 SRC:3D" }, list.Select(d => d.ToString()));
            Assert.True(list.All(d => d.isActive && d.lamp_status == 4));

            byte[] pl = new byte[46];
            pl[1] = 0x21; pl[2] = 0x0D; pl[3] = 0x0C; pl[4] = 0x83; pl[13] = 24; pl[14] = 55; pl[15] = 10; pl[42] = 2;
            var dm4 = new DM4(pl, 0);
            Assert.Equal((3361u, (byte)12, (byte)1, (byte)3), (dm4.SPN, dm4.FMI, dm4.CM, dm4.OC));
            Assert.Equal((24u, 55u, 300.0, 60.0), (dm4.batteryVoltageV, dm4.doserPwbTempC, dm4.activationTime.TotalSeconds, dm4.deactTime.TotalSeconds));
        }

        [Fact]
        public void GasSensorTextsFollowTheirLimits()
        {
            var g = new J1939MsgGasSensorInOut(new J1939Msg(0x18FF693Du, new byte[22], false));
            byte[] d = g.payload;
            d[7] = 80;
            Assert.Equal(("0.0", "20.0"), (g.NOxStr, g.o2percstr));
            d[9] = 0x3F; d[10] = 0x1F; d[13] = 0x7E; d[14] = 0x62;       // 7999 and 0x627e
            Assert.Equal(("7999.0", "25214"), (g.gasSensPowStr, g.gasSensNoxReadStr));
            d[9] = 0x40; d[13] = 0x7F; d[3] = 40;                         // 8000, 0x627f, NOx invalid
            Assert.Equal(("...", "...", "...", "25.0"), (g.gasSensPowStr, g.gasSensNoxReadStr, g.NOxStr, g.o2percstr));
        }

        [Theory]
        [InlineData(15, "Data Valid But Above Normal Operational Range-Least Severe Level")]
        [InlineData(16, "Data Valid But Above Normal Operational Range-Moderately Severe Level")]
        [InlineData(17, "Data Valid But Below Normal Operational Range-Least Severe Level")]
        [InlineData(18, "Data Valid But Below Normal Operational Range—Moderately Severe Level")]
        [InlineData(23, "Not available")]
        public void GasSensorFmiTextsFollowTheStandardCodes(int fmi, string text)
        {
            var g = new J1939MsgGasSensorInOut(new J1939Msg(0x18FF693Du, new byte[22], false));
            g.payload[19] = g.payload[20] = g.payload[21] = (byte)fmi;
            Assert.Equal(new[] { text, text, text }, new[] { g.HeaterFMIStr, g.O2FMIStr, g.NOxFMIStr });
        }

        [Fact]
        public void PgnNotifierDefersAddAndRemoveDuringDispatch()
        {
            var n = new PgnNotifier();
            var calls = new List<string>();
            PgnNotifier.PgnEventHandler b = (s, e) => calls.Add("b");
            PgnNotifier.PgnEventHandler a = null;
            a = (s, e) => { calls.Add("a"); n.PgnEventRemove(PGN.Dm4, a); n.PgnEventAdd(PGN.Dm4, b); };
            n.PgnEventAdd(PGN.Dm4, a);
            var msg = new J1939Msg(PGN.Dm4, 0x3D);
            n.NotifyPgnReceived(msg);
            n.NotifyPgnReceived(msg);
            Assert.Equal(new[] { "a", "b" }, calls);

            // a handler for every message is called once for a message of its own PGN too
            n.PgnEventAdd(PGN.SP_PGN, b);
            n.NotifyPgnReceived(new J1939Msg(PGN.SP_PGN, 0x3D));
            Assert.Equal(new[] { "a", "b", "b" }, calls);
        }

        [Fact]
        public void DebugMessageInjectorReturnsHeadOnlyWhenDue()
        {
            var msg = new J1939Msg();
            DebugMessageInjector.Add(msg, 300);
            Assert.Null(DebugMessageInjector.Get());
            Thread.Sleep(350);
            Assert.Same(msg, DebugMessageInjector.Get());
            Assert.Null(DebugMessageInjector.Get());
        }

        [Fact]
        public void SignalNameToStrThrowsOnceForUnmappedName()
        {
            Assert.Throws<Exception>(() => SignalNameToStr.Convert(SignalName.noNOx));
            Assert.Equal("", SignalNameToStr.Convert(SignalName.noNOx));
        }
    }
}
