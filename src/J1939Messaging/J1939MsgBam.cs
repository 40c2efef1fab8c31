/*
 * Reassembles a broadcast multi-packet transfer. Built from the announcing packet, it accepts
 * numbered data packets from the same source only in the expected order and copies each into its
 * buffer. It sets BamDone once every announced packet is in. The PGN-and-string
 * constructor instead builds an announcement frame whose length bytes come from the string length.
 */
using SolbeRex.helpers;
using System;
using System.Linq;

namespace SolbeRex.J1939Messaging
{
    internal class J1939MsgBam : J1939Msg
    {
        private int lastDataPacketIdx = 0;

        bool __BamDone = false;
        // message size announced in bytes 1..2
        int size;
        bool isComplete
        {
            get { return 7 * lastDataPacketIdx >= payload.Length; }
        }
        public bool BamDone
        {
            get { return __BamDone; }
        }
        private J1939MsgBam()
        {
        }

        public J1939MsgBam(J1939Msg startPacket) : base(startPacket, 7 * startPacket.payload[3])
        {
            // the rebuilt message carries the PGN announced in bytes 5..7
            canID = (canID & 0xFC0000FF) | (uint)(startPacket.payload[5] | startPacket.payload[6] << 8 | startPacket.payload[7] << 16) << 8;
            size = startPacket.payload[1] | startPacket.payload[2] << 8;
        }

        public J1939MsgBam(PGN pgn, string v)
        {
            init(new byte[] { (byte)J1939ControlByte.BAM, getFirstByteOfLength(v.Length), (byte)(v.Length >> 8), (byte)((v.Length + 6) / 7), 0xff, (byte)pgn, (byte)((int)pgn >> 8), (byte)((int)pgn >> 16) }, true);
        }

        /// <summary>
        /// Offers a packet to this transfer; true when it was taken.
        /// </summary>
        public bool TryAppend(J1939Msg packet)
        {
            stats = MsgStatus.unused;
            InsertDataPacket(packet);
            return stats == MsgStatus.used;
        }

        public void InsertDataPacket(J1939Msg packet)
        {
    
            // A packet carrying the same PGN as the announcement is only marked used and is not
            // stored.
            if (packet.pgn == pgn)
            {
                    stats = MsgStatus.used;
                return;
            }
            if (packet.sourceAddr != sourceAddr)
            {
                return;
            }

            if (packet.payload[0] != lastDataPacketIdx + 1)
            {
                return;
            }

            try
            {
                // The 7 data bytes after packet n's sequence number go at 7*(n-1): packet 3 goes at 14.
                payload.InsertBegin(7 * (++lastDataPacketIdx - 1), packet.payload, 1);
            }
            catch (ArgumentOutOfRangeException) { }
            stats = MsgStatus.used;
            if (isComplete)
            {
                payload = payload.Take(size).ToArray();
                __BamDone = true;
                stats = MsgStatus.used;
            }
        }
    }
}
