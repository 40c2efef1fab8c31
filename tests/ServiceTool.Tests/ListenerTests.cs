using System;
using System.Globalization;
using System.IO;
using System.Threading;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    // One class: the PCAN stand-in is driven by environment variables, so these tests must not run in parallel.
    public class ListenerTests
    {
        static readonly byte[] Bytes = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };

        [Theory]
        [InlineData(250000u)]
        [InlineData(500000u)]
        public void AdapterOpensAtBaudrate(uint baudrate)
        {
            J1939ListenerI li = new J1939ListenerPeakSystem();
            Assert.True(li.Connect(new J1939Init { baudrate = baudrate }), li.GetLastError());
            Assert.True(li.IsConnected());
            li.Disconnect();
        }

        [Fact]
        public void AdapterSendsToTxFileAndReceivesRxFileInOrder()
        {
            string rx = Path.GetTempFileName(), tx = Path.GetTempFileName();
            File.WriteAllLines(rx, new[] { "18FEF100 8 11 22 33 44 55 66 77 88", "18FEF200 8 01 02 03 04 05 06 07 08" });
            File.Delete(tx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_RX", rx);
            Environment.SetEnvironmentVariable("PCANBASIC_STUB_TX", tx);
            try
            {
                J1939ListenerI li = new J1939ListenerPeakSystem();
                Assert.True(li.Connect(new J1939Init()));
                Assert.True(li.SendMessage(new J1939Msg(0x18EF3DF9, Bytes)));
                Assert.Equal(new[] { "18EF3DF9 8 11 22 33 44 55 66 77 88" }, File.ReadAllLines(tx));

                Assert.True(li.hasReceivedMsg());
                J1939Msg first = li.receiveMsg(), second = li.receiveMsg();
                Assert.Equal(0x18FEF100u, first.canID);
                Assert.Equal(Bytes, first.payload);
                Assert.Equal(0x18FEF200u, second.canID);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, second.payload);
                Assert.False(li.hasReceivedMsg());
                li.Disconnect();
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
        public void TraceParsersReadIdBytesAndTime()
        {
            J1939Msg msg;
            double ms;
            Assert.True(J1939Listener_LogFile.parseTrcLine("1 1059.900 DT 1 18FEF100 Rx - 8 - - - 11 22 33 44 55 66 77 88", out msg, out ms));
            Assert.Equal(new object[] { 0x18FEF100u, Bytes, 1059.9 }, new object[] { msg.canID, msg.payload, ms });
            Assert.True(J1939Listener_LogFile.parseAscLine(" 18.138 18FEF100x Rx 11 22 33 44 55 66 77 88", out msg, out ms));
            Assert.Equal(new object[] { 0x18FEF100u, Bytes, 18138.0 }, new object[] { msg.canID, msg.payload, ms });
            Assert.True(J1939Listener_LogFile.parseBusmasterLine("1 Rx 2500.5 1 x - - 0x18FEF100 8 - - 11 22 33 44 55 66 77 88", out msg, out ms));
            Assert.Equal(new object[] { 0x18FEF100u, Bytes, 2500.5 }, new object[] { msg.canID, msg.payload, ms });

            Assert.False(J1939Listener_LogFile.parseTrcLine(";$FILEVERSION=2.1", out msg, out ms));
            Assert.False(J1939Listener_LogFile.parseAscLine("Begin Triggerblock", out msg, out ms));
            Assert.False(J1939Listener_LogFile.parseBusmasterLine("***BUSMASTER Ver 3.2.2***", out msg, out ms));
        }

        [Fact]
        public void TraceTimesReadTheSameWhereTheDecimalMarkIsAComma()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                J1939Msg msg;
                double ms;
                Assert.True(J1939Listener_LogFile.parseTrcLine("1 1059.900 DT 1 18FEF100 Rx - 8 - - - 11 22 33 44 55 66 77 88", out msg, out ms));
                Assert.Equal(1059.9, ms);
                Assert.True(J1939Listener_LogFile.parseBusmasterLine("1 Rx 2500.5 1 x - - 0x18FEF100 8 - - 11 22 33 44 55 66 77 88", out msg, out ms));
                Assert.Equal(2500.5, ms);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(".trc")]
        [InlineData(".log")]
        public void CloseReleasesTheLogFile(string type)
        {
            string file = Path.GetTempFileName() + type;
            File.WriteAllLines(file, new[] { "head", "head", "1 1059.900 DT 1 18FEF100 Rx - 8 - - - 11 22 33 44 55 66 77 88" });
            var li = new J1939Listener_LogFile();
            Assert.Equal(0u, li.Open(new J1939LogFileInit(file)));
            li.Close();
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(file);
        }

        [Fact]
        public void AscFileIsReadFrameByFrame()
        {
            string asc = Path.GetTempFileName() + ".asc";
            File.WriteAllLines(asc, new[] { "date Fri Dec 18 10:00:00 2026", "base hex timestamps absolute",
                " 18.138 18FEF100x Rx 11 22 33 44 55 66 77 88", " 18.238 18FEF200x Rx 01 02 03 04 05 06 07 08" });
            var li = new J1939Listener_LogFile();
            try
            {
                Assert.Equal(0u, li.Open(new J1939LogFileInit(asc)));
                Assert.Equal(0x18FEF100u, li.getMsg().canID);
                J1939Msg second = li.getMsg();
                Assert.Equal(0x18FEF200u, second.canID);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, second.payload);
                Assert.Null(li.getMsg());
            }
            finally
            {
                li.Close();
                File.Delete(asc);
            }
        }

        [Fact]
        public void LineGivenToGetMsgTakesNoLineOfTheOpenFile()
        {
            string asc = Path.GetTempFileName() + ".asc";
            File.WriteAllLines(asc, new[] { "date Fri Dec 18 10:00:00 2026", "base hex timestamps absolute",
                " 18.138 18FEF100x Rx 11 22 33 44 55 66 77 88", " 18.238 18FEF200x Rx 01 02 03 04 05 06 07 08",
                " 18.338 18FEF300x Rx 01 02 03 04 05 06 07 08" });
            var li = new J1939Listener_LogFile();
            try
            {
                Assert.Equal(0u, li.Open(new J1939LogFileInit(asc)));
                Assert.Equal(0x18FEF100u, li.getMsg().canID);
                Assert.Equal(0x18FEF900u, li.getMsg(" 19.000 18FEF900x Rx 11 22 33 44 55 66 77 88").canID);
                Assert.Equal(0x18FEF200u, li.getMsg().canID);
                Assert.Equal(0x18FEF300u, li.getMsg().canID);
            }
            finally
            {
                li.Close();
                File.Delete(asc);
            }
        }

        // a trace whose frames are a little out of time order is played on at once, with time sync on
        [Theory]
        [InlineData("0.198")]
        [InlineData("0.150")]
        [InlineData("0.050")]
        public void PlaybackGoesOnAtOnceWhenTheTraceStepsBackInTime(string earlier)
        {
            string asc = Path.GetTempFileName() + ".asc";
            File.WriteAllLines(asc, new[] { "date Fri Dec 18 10:00:00 2026", "base hex timestamps absolute",
                " 0.200 18FEF100x Rx 11 22 33 44 55 66 77 88", " " + earlier + " 18FEF200x Rx 01 02 03 04 05 06 07 08" });
            var li = new J1939Listener_LogFile();
            try
            {
                Assert.Equal(0u, li.Open(new J1939LogFileInit(asc, true)));
                Assert.Equal(0x18FEF100u, li.getMsg().canID);
                DateTime t = DateTime.Now;
                Assert.Equal(0x18FEF200u, li.getMsg().canID);
                Assert.True(DateTime.Now - t < TimeSpan.FromSeconds(1));
            }
            finally
            {
                li.Close();
                File.Delete(asc);
            }
        }
    }
}
