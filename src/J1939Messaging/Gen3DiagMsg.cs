using System;
using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    internal class Gen3DiagMsg : J1939Msg
    {
        protected const int diagReqId = 0x18DA3DF0;
        protected const int diagRespId = 0x18DAF03D;

        /// <summary>
        /// Byte positions in a Gen3 diagnostic frame; in a reply the command byte (req) and the
        /// first byte after it (type) carry the reply's kind.
        /// </summary>
        internal enum msgIdx
        {
            protocol = 0,
            length = 1,
            cmd0 = 2,
            cmd1 = 3,
            sigbegins = 4,
            req = cmd1,
            type = sigbegins,
        }

        public byte IdOne { get; set; }
        public byte IdTwo { get; set; }

        /// <summary>
        /// How long to wait for the pump's reply.
        /// </summary>
        public double ResponseTimeOutMs
        {
            get { return Gen3DiadMsgSender.messageResponseTimeoutMs; }
        }

        internal virtual int G3MsgLen { get { return (int)msgIdx.length + 1; } }

        public Gen3DiagCmd UDSCmd
        {
            get { return (Gen3DiagCmd)getData(((int)(msgIdx.cmd1))); }
        }

        /// <summary>
        /// Create a gen3DiagMsg containing a diag command as sent to pumpcommand controlled pump
        /// </summary>
        /// <param name="cmd">the gen3 diag command</param>
        /// <param name="msg">an array beginning from the command byte</param>
        public Gen3DiagMsg(Gen3DiagCmd cmd, byte[] msg, byte[] part2 = null)
            : base(0xDA00, Align((int)msgIdx.length + 1, cmd, msg))
        {
            sourceAddr = 0xF1;
            IdOne = 0;
            IdTwo = 0;

            setData((int)msgIdx.protocol, 0x3f);
            setData((int)msgIdx.length, (byte)(msg.Length + 1));
            setData((int)msgIdx.cmd0, 0x0);
            setData((int)msgIdx.cmd1, (byte)cmd);

            for (int i = 0; i < msg.Length; i++)
                setData(((int)msgIdx.sigbegins)+i, msg[i]);

            if (part2 != null)
            {
                payload[2] = (byte)msg.Length;
                this.payload = Align(6, J1939Msg.Assembled(cmd, msg, part2));
            }

            canID = diagReqId;
        }

        /// <summary>
        /// An empty diagnostic request (all data bytes 0xFF).
        /// </summary>
        public Gen3DiagMsg()
            : base(diagReqId)
        {
        }

        public Gen3DiagMsg(J1939Msg msg, int len)
            : base(Align(len, msg.pgn, msg.payload))
        {
            payload = msg.payload;
            canID = diagRespId;
        }

        /// <summary>
        /// msg padded with 0xFF to a whole number of len-byte blocks, at least one eight-byte frame.
        /// </summary>
        protected static byte[] Align(int len, byte[] msg)
        {
            byte[] r = new byte[Math.Max(8, (msg.Length + len - 1) / len * len)];
            for (int i = 0; i < r.Length; i++)
                r[i] = i < msg.Length ? msg[i] : (byte)0xFF;
            return r;
        }

        /// <summary>
        /// Frame bytes for cmd and msg: len header bytes, cmd0, the command, then msg; padded to
        /// whole eight-byte blocks.
        /// </summary>
        protected static byte[] Align(int len, Gen3DiagCmd cmd, byte[] msg)
        {
            byte[] r = new byte[len + 2 + msg.Length];
            r[len + 1] = (byte)cmd;
            msg.CopyTo(r, len + 2);
            return Align(8, r);
        }

        /// <summary>
        /// Message of the given PGN with data padded to whole len-byte blocks.
        /// </summary>
        protected static J1939Msg Align(int len, PGN pgn, byte[] data)
        {
            return new J1939Msg(pgn, Align(len, data));
        }


        public virtual Boolean tryGetValues(out Dictionary<SignalName, String> sigValues)
        {
            sigValues = new Dictionary<SignalName, String>();
            return false;
        }
    }
}
