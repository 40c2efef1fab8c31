using SolbeRex.J1939Messaging;
using System;
using System.Collections.Generic;

namespace SolbeRex
{
    class UDA2DiagMsg : J1939Msg
    {
        private const int diagReqId = 0x18EF3DF9;
        private const int diagRespId = 0x18EFF93D;

        public UDA2DiagMsg(UDA2DiagCmd cmd) : base(diagReqId)
        {
            byte[] d = new byte[8];
            int x = 0;

            switch (cmd)
            {
                case UDA2DiagCmd.Unknown:
                    break;
                case UDA2DiagCmd.SwVer:
                    d[x++] = (byte)J1939Signal.REQUEST;
                    d[x++] = (byte)J1939Signal.writeOverride;
                    d[x++] = 0x07;
                    d[x++] = 0x01;
                    break;
                default:
                    break;
            }

            Buffer.BlockCopy(d, 0, payload, 0, 8);
        }


        /// <summary>
        /// A diagnostic frame (PGN 0xEF00, priority 6) from srcAddr to dstAddr: data, then the
        /// destination product's identifier and the source product's, as far as they fit in the
        /// eight bytes of the frame; unused bytes are 0xFF.
        /// </summary>
        public UDA2DiagMsg(byte[] data, UInt16 dstAddr, ProductIdentifier dstProduct, UInt16 srcAddr, ProductIdentifier srcProduct)
            : base(PGN.DiagRead, (byte)srcAddr, (byte)dstAddr)
        {
            List<byte> d = new List<byte>(data);
            d.AddRange(dstProduct.bytes);
            d.AddRange(srcProduct.bytes);
            for (int i = 0; i < 8; i++)
                payload[i] = i < d.Count ? d[i] : (byte)0xFF;
            isTx = true;
        }

        public UDA2DiagMsg(J1939Msg msg)
        {
            Buffer.BlockCopy(msg.payload, 0, payload, 0, 8);
        }

        public static bool tryGetDiagMsg(J1939Msg msg, out UDA2DiagMsg diag)
        {
            const int noValue = 0; // a constant for comparison

            diag = null;

            if (msg.canID != diagRespId)
                return false;

            int sig = (msg.payload[0] << 8) | msg.payload[1];

            switch (sig)
            {
                case 0xFF02:
                    diag = new UDA2DiagReadProdInfo(msg);
                    break;
                case 0x6803:
                    switch (msg.payload[3])
                    {
                        case 0x03: // This ivar == 3 is not defined in 3101_07-09
                            diag = new UDA2DiagReadHours(msg);
                            break;
                        case 0x1B:
                            diag = new UDA2DiagReadErrors(msg);
                            break;
                        default:
                            if (msg.payload[6] == noValue && msg.payload[7] == noValue)
                                break;           // Time to troubleshoot 3101_07-09
                            diag = new UDA2DiagReadPumpStrokes(msg);
                            break;
                    }
                    break;
                case 0xFE18:
                    diag = new UDA2DiagReadChangeOil(msg);
                    break;
                case 0xFF07:
                    diag = new UDA2DiagReadSwVer(msg);
                    break;
            }

            return diag != null;
        }
        /// <summary>
        /// Read command bytes of the UDA2 read-data requests; a reply starts with the command it
        /// answers.
        /// </summary>
        internal enum ReadDataCmd
        {
            PUMP_ID = 0x10,
            TANK_HEATER_SUPP_STATE = 0x11,
            CALIB_INFO = 0x12,
        }

        internal class CheckResult
        {
            public bool result;
        }

        // Last value reported per signal (setValuesIfSignalChanged)
        private static readonly Dictionary<SignalName, string> lastValues = new Dictionary<SignalName, string>();

        /// <summary>
        /// Message version a reply must carry (0: any).
        /// </summary>
        protected int VERSION_REQD = 0;

        /// <summary>
        /// Software part a software-version reply is for.
        /// </summary>
        protected UDA2SwType swType;

        /// <summary>
        /// A reply (response id) to be filled in by a subclass.
        /// </summary>
        protected UDA2DiagMsg() : base(diagRespId)
        {
        }

        /// <summary>
        /// Request for the read command cmd with the argument arg.
        /// </summary>
        protected UDA2DiagMsg(byte cmd, byte arg) : base(diagReqId)
        {
            byte[] d = new byte[] { (byte)J1939Signal.REQUEST, (byte)J1939Signal.writeOverride, cmd, arg, 0, 0, 0, 0 };
            Buffer.BlockCopy(d, 0, payload, 0, 8);
        }

        /// <summary>
        /// Whether msg is a UDA2 diagnostic reply to the read command expectedCmd.
        /// </summary>
        internal static CheckResult CheckReceivedDiagMsg(J1939Msg msg, byte expectedCmd)
        {
            return new CheckResult { result = msg.canID == diagRespId && msg.payload[0] == expectedCmd };
        }

        /// <summary>
        /// An error read reply (ivar 0x1B) without errors: the DTCs were cleared.
        /// </summary>
        public bool isDtcClear()
        {
            return payload[0] == 0x68 && payload[1] == 0x03 && payload[3] == 0x1B && payload[6] == 0 && payload[7] == 0;
        }

        /// <summary>
        /// Byte 2 of a reply holds its message version.
        /// </summary>
        protected bool CheckMsgVersion(int version)
        {
            return payload[2] == version;
        }

        /// <summary>
        /// Seconds in bytes 4-7 (least significant first).
        /// </summary>
        protected double splitDataHours()
        {
            return BitConverter.ToUInt32(payload, 4);
        }

        /// <summary>
        /// Records value for name; false when it equals the value recorded before.
        /// </summary>
        protected bool setValuesIfSignalChanged(SignalName name, string value)
        {
            lock (lastValues)
            {
                string old;
                if (lastValues.TryGetValue(name, out old) && old == value)
                    return false;
                lastValues[name] = value;
                return true;
            }
        }

        /// <summary>
        /// Two bytes, least significant first, times res.
        /// </summary>
        protected double asDouble(byte lo, byte hi, double res)
        {
            return (lo | (hi << 8)) * res;
        }

        public virtual bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            sigValues = null;
            return false;
        }       
    }
}
