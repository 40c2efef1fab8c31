/*
 * Stand-in for the PEAK PCAN-Basic .NET API (namespace Peak.Can.Basic) together with the PCAN-USB adapter
 * and its driver. Only the types and members J1939ListenerPeakSystem calls are here.
 *
 * One line per CAN frame, in both files: <id hex> <len> <b0> .. <b7> (bytes in hex), e.g.
 *     18FEF100 8 FF FF 00 12 34 FF FF FF
 * - Initialize always succeeds and loads the frames of the file named by PCANBASIC_STUB_RX (if it exists).
 * - Read hands back those frames one per call, then PCAN_ERROR_QRCVEMPTY (always, without that file).
 * - Write appends each frame as one line to the file named by PCANBASIC_STUB_TX, when that variable is set.
 * - The event registered with PCAN_RECEIVE_EVENT is set while frames are waiting to be read.
 * - GetErrorText gives the status name. Message filters are accepted and have no effect.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Peak.Can.Basic
{
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_BUSOFF = 0x00010,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
    }

    public enum TPCANMode : byte
    {
        PCAN_MODE_STANDARD = 0x00,
        PCAN_MODE_EXTENDED = 0x02,
    }

    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
    }

    public enum TPCANParameter : byte
    {
        PCAN_RECEIVE_EVENT = 0x03,
        PCAN_MESSAGE_FILTER = 0x04,
    }

    public enum TPCANMessageType : byte
    {
        PCAN_MESSAGE_STANDARD = 0x00,
        PCAN_MESSAGE_EXTENDED = 0x02,
    }

    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    public struct TPCANTimestamp
    {
    }

    public static class PCANBasic
    {
        public const byte PCAN_NONEBUS = 0x00;

        private static readonly object sync = new object();
        private static readonly Queue<TPCANMsg> received = new Queue<TPCANMsg>();
        private static EventWaitHandle receiveEvent;

        public static TPCANStatus Initialize(byte channel, TPCANBaudrate btr0btr1)
        {
            lock (sync)
            {
                received.Clear();
                string rxFile = Environment.GetEnvironmentVariable("PCANBASIC_STUB_RX");
                if (!string.IsNullOrEmpty(rxFile) && File.Exists(rxFile))
                {
                    foreach (string line in File.ReadAllLines(rxFile).Where(l => l.Trim().Length > 0))
                        received.Enqueue(ParseFrame(line));
                }
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus Uninitialize(byte channel)
        {
            lock (sync)
            {
                received.Clear();
                receiveEvent = null;
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus SetValue(byte channel, TPCANParameter parameter, byte[] buffer, uint bufferLength)
        {
            // Only PCAN_MESSAGE_FILTER is set this way; the stand-in passes every frame.
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus SetValue(byte channel, TPCANParameter parameter, ref uint numericBuffer, uint bufferLength)
        {
            lock (sync)
            {
                if (parameter == TPCANParameter.PCAN_RECEIVE_EVENT)
                {
                    // The value is the low 32 bits of the caller's event handle. Under 64-bit Mono a handle is a
                    // pointer; the handles of one process share their upper half, so it is taken from an event
                    // made here (on Windows it is 0).
                    var ev = new EventWaitHandle(false, EventResetMode.AutoReset);
                    long upper = ev.SafeWaitHandle.DangerousGetHandle().ToInt64() & ~0xFFFFFFFFL;
                    ev.SafeWaitHandle = new SafeWaitHandle(new IntPtr(upper | numericBuffer), false);
                    receiveEvent = ev;
                    if (received.Count > 0)
                        receiveEvent.Set();
                }
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus Read(byte channel, out TPCANMsg msg, out TPCANTimestamp ts)
        {
            lock (sync)
            {
                ts = new TPCANTimestamp();
                if (received.Count == 0)
                {
                    msg = new TPCANMsg();
                    return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
                }
                msg = received.Dequeue();
                if (received.Count > 0 && receiveEvent != null)
                    receiveEvent.Set();
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus Write(byte channel, ref TPCANMsg msg)
        {
            lock (sync)
            {
                string txFile = Environment.GetEnvironmentVariable("PCANBASIC_STUB_TX");
                if (!string.IsNullOrEmpty(txFile))
                {
                    var line = new StringBuilder();
                    line.Append(msg.ID.ToString("X")).Append(' ').Append(msg.LEN);
                    for (int i = 0; i < msg.LEN; i++)
                        line.Append(' ').Append(msg.DATA[i].ToString("X2"));
                    File.AppendAllText(txFile, line.ToString() + Environment.NewLine);
                }
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus GetErrorText(TPCANStatus error, ushort language, StringBuilder buffer)
        {
            buffer.Clear().Append(error.ToString());
            return TPCANStatus.PCAN_ERROR_OK;
        }

        private static TPCANMsg ParseFrame(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var msg = new TPCANMsg();
            msg.ID = uint.Parse(parts[0], NumberStyles.HexNumber);
            msg.LEN = byte.Parse(parts[1]);
            msg.DATA = new byte[8];
            for (int i = 0; i < msg.LEN; i++)
                msg.DATA[i] = byte.Parse(parts[2 + i], NumberStyles.HexNumber);
            msg.MSGTYPE = (TPCANMessageType)(msg.ID > 0x7FF ? TPCANMode.PCAN_MODE_EXTENDED : TPCANMode.PCAN_MODE_STANDARD);
            return msg;
        }
    }
}
