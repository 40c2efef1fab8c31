using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using Xunit;

namespace SolbeRex.Tests
{
    public class ReceiverTests
    {
        [Fact]
        public void TextBoxWithSignalTimeoutGreysAfterItsTimeout()
        {
            using (var tb = new TextBoxWithSignalTimeout { InvalidationTimeoutMs = 100 })
            {
                tb.SetText("12.5");
                Assert.Equal(("12.5", Color.White, true), (tb.Text, tb.BackColor, tb.ValueReceived));
                for (var end = DateTime.Now.AddMilliseconds(400); DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                Assert.Equal((Color.WhiteSmoke, false), (tb.BackColor, tb.ValueReceived));
            }
        }
    }

    public class RecorderTests
    {
        [Fact]
        public void J1939DataRecorderWritesHeaderAndOneLinePerFrame()
        {
            string file = Path.GetTempFileName();
            var frames = new[] { new J1939Msg(0x18FECA3Du, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, false),
                                 new J1939Msg(0x0CF00400u, new byte[] { 0xFF, 0xFF }, false) };
            J1939DataRecorder.StartRecording(file);
            J1939DataRecorder.WriteLine(frames[0]);
            J1939DataRecorder.WriteLine(frames[1]);
            J1939DataRecorder.StopRecording();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.Equal(("sep=;", "Time;Pri; PGN;SA;DA;Len;D (hex)"), (lines[0], lines[1]));
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3};6;0FECA;3D;FF;8;01 02 03 04 05 06 07 08$", lines[2]);
            Assert.EndsWith(";" + frames[1].ToLongString(), lines[3]);
        }
    }
}
