/*
 * Tracks one connection-based multi-packet transfer. The constructor parses the start packet,
 * InsertDataPacket accepts numbered data packets and stores them at seven-position steps, and
 * CMTPDone is set after the last one. responseMsg builds the reply chosen by the most recent step.
 * nextRespMsg is the state these share: the constructor sets it to NormalCts or AbortMsg, and
 * InsertDataPacket may change it to FailureCts, AbortMsg or EndOfMsgAck. Because of that, a reply should be
 * requested after each insert. isTimeouted compares timeStamp with the current time against a 1250
 * ms limit.
 */
using SolbeRex.helpers;
using System;

namespace SolbeRex.J1939Messaging
{
    internal partial class J1939MsgCMTP : J1939Msg
    {
        private enum RespMsg
        {
            None=0,
            NormalCts=1,
            FailureCts=2,
            AbortMsg=3,
            EndOfMsgAck=4
        }
        private int lastDataPacketIdx = 0;

        bool __CMTPDone = false;
        private bool __messageReadyAndValid;
        /// <summary>
        /// Packets with an index above this value are counted in numPacketsRecvAftAck. It is set to
        /// 0xff when the start packet names a PGN other than the transport PGN.
        /// </summary>
        private byte numPacketsBeforeAck;
        private byte numPacketsRecvAftAck;
        private byte totalNumPackets;
        private RespMsg nextRespMsg= RespMsg.None;
        /// <summary>
        /// Must be nonzero for InsertDataPacket to accept anything. It is also compared with the
        /// packet source address, sets the expected PGN, and selects the fields in endOfMsgAck.
        /// </summary>
        private byte messagesRequested;
        private DateTime timeStamp;

        public bool CMTPDone
        {
            get { return __CMTPDone; }
        }
        public bool isValid
        {
            get
            {
                // True only when byte 5 of the buffer equals the expected packet count and that
                // count is nonzero.
                return payload[5] == totalNumPackets && totalNumPackets > 0;
            }
        }
        private J1939MsgCMTP()
        {
        }
        public J1939MsgCMTP(J1939Msg startPacket)
        {
            this.payload = startPacket.payload;
            messagesRequested = 0;
            nextRespMsg = RespMsg.None;
            // If the start packet yields PGN.notdefined, an abort reply is queued and construction
            // stops. Otherwise a clear-to-send reply is queued.
            PGN reqmsg = parseStartPacketPGN(startPacket);
            if (reqmsg == PGN.notdefined)
            {
                nextRespMsg = RespMsg.AbortMsg;
                __messageReadyAndValid = false;
                return;
            }
            if (reqmsg != PGN.multipacketTransportProtocol)
            {
                numPacketsBeforeAck = 0xff;
                numPacketsRecvAftAck = 0xff;
                // Packet count is byte 3 of the start packet.
                totalNumPackets = startPacket.payload[3];
            }
            nextRespMsg = RespMsg.NormalCts;
        }

        /// <summary>
        /// Branches on the control byte in data[0]. Each branch returns PGN.notdefined when its
        /// byte checks fail and otherwise builds a PGN from later bytes. Unknown control bytes also
        /// give notdefined.
        /// </summary>
        private static PGN parseStartPacketPGN(J1939Msg startPacket)
        {
            switch(startPacket.payload[0])
            {
                case (byte)J1939ControlByte.ClearToSendToStartX:
                    if (startPacket.payload[6] != 0
                        || startPacket.payload[7] + (startPacket.payload[6] & 7) * 0xff != startPacket.payload[1])
                        return PGN.notdefined;
                    // The PGN is in bytes 5 to 7, least significant first.
                    return (PGN)(startPacket.payload[5] | startPacket.payload[6] << 8 | startPacket.payload[7] << 16);

                case (byte)J1939ControlByte.RequestToSend:
                    if (startPacket.payload[5] != 0
                        || startPacket.payload[6] + (startPacket.payload[5] & 7) * 0xff != startPacket.payload[1])
                        return PGN.notdefined;
                    return (PGN)(startPacket.payload[5] | startPacket.payload[6] << 8 | startPacket.payload[7] << 16);

                case (byte)J1939ControlByte.BAM:
                    if( startPacket.payload[5]!= 0
                        || startPacket.payload[6]!= 0
                        || startPacket.payload[7] != 0)
                        return PGN.notdefined;
                    return (PGN)(startPacket.payload[5] | startPacket.payload[6] << 8 | startPacket.payload[7] << 16);

                default:
                    return PGN.notdefined;
            }
        }

        public void InsertDataPacket(J1939Msg packet)
        {
            if(messagesRequested == 0)
            {
                stats = MsgStatus.unused;
                return;
            }
            // The byte cast keeps n in 0..255. For example, messagesRequested = 250 gives n = 4.
            int n  = (byte)(0xfe - messagesRequested);
            if(packet.sourceAddr != messagesRequested)
            {
                stats = MsgStatus.unused;
                return;
            }
            // The expected PGN is the low byte of PGN.ClearToSendToStart moved into the second
            // byte, plus n.
            if (packet.pgn != (PGN)((((byte)PGN.ClearToSendToStart<<8) & 0xff00) + n))
            {
                    stats = MsgStatus.unused;
                return;
            }

            if (packet.payload[1] != lastDataPacketIdx + 1)
            {
                stats = MsgStatus.unused;
                return;
            }
            lastDataPacketIdx++;
            // Counts packets received beyond numPacketsBeforeAck. The checks below compare data[5]
            // with this count.
            if(lastDataPacketIdx > numPacketsBeforeAck)
                numPacketsRecvAftAck++;

            try
            {
                // Packet n is placed at position 7*(n-1), so packet 3 goes at 14. The further
                // argument 1 is passed to InsertBegin.
                payload.InsertBegin(7 * (lastDataPacketIdx - 1), packet.payload, 1);
            }
            catch (ArgumentOutOfRangeException) { 
            }
            // Reached even when InsertBegin threw ArgumentOutOfRangeException, so such a packet
            // still counts as used.
            stats = MsgStatus.used;
            // Receiving the last packet finishes the transfer and queues the end-of-message ack.
            // Otherwise the packet's PGN chooses the next reply.
            if (lastDataPacketIdx == totalNumPackets)
            {
                __CMTPDone = true;
                nextRespMsg = RespMsg.EndOfMsgAck;
            }
            else
            {
                PGN pgn;

                switch(packet.pgn)
                {
                    case PGN.ClearToSendToStart:
                        if (packet.payload[5] > numPacketsRecvAftAck)
                            nextRespMsg = RespMsg.FailureCts;
                        break;
                    case PGN.ClearToSendToStart1:
                        // Aborts when data[5] exceeds the packets counted after the threshold, or
                        // when the second byte of PGN.ClearToSendToStart plus data[0] is not 0xfe.
                        // The next three cases repeat this test.
                        pgn = PGN.ClearToSendToStart;
                        if (packet.payload[5] > numPacketsRecvAftAck
                            || (byte)((int)pgn >> 8) + packet.payload[0] != 0xfe)
                            nextRespMsg = RespMsg.AbortMsg;
                        break;
                    case PGN.ClearToSendToStart2:
                        pgn = PGN.ClearToSendToStart;
                        if (packet.payload[5] > numPacketsRecvAftAck
                            || (byte)((int)pgn >> 8) + packet.payload[0] != 0xfe)
                            nextRespMsg = RespMsg.AbortMsg;
                        break;
                    case PGN.ClearToSendToStart3:
                        pgn = PGN.ClearToSendToStart;
                        if (packet.payload[5] > numPacketsRecvAftAck
                            || (byte)((int)pgn >> 8) + packet.payload[0] != 0xfe)
                            nextRespMsg = RespMsg.AbortMsg;
                        break;
                    case PGN.ClearToSendToStart4:
                        pgn = PGN.ClearToSendToStart;
                        if (packet.payload[5] > numPacketsRecvAftAck
                            || (byte)((int)pgn >> 8) + packet.payload[0] != 0xfe)
                            nextRespMsg = RespMsg.AbortMsg;
                        break;
                    default:
                        // A data packet with any other PGN queues an abort reply.
                        nextRespMsg = RespMsg.AbortMsg;
                        break;
                }
            }
        }

        public bool isTimeouted
        {
            get
            {
                // ToUniversalTime treats a Local or Unspecified timeStamp as local time before the
                // tick difference is compared with 1250 ms.
                return (DateTime.UtcNow.Ticks - timeStamp.ToUniversalTime().Ticks) > TimeSpan.FromMilliseconds(1250).Ticks;
            }
        }
        /// <summary>
        /// None gives null. FailureCts goes to errorCts, which also returns null.
        /// </summary>
        public J1939Msg responseMsg()
        {
            switch(nextRespMsg)
            {
                case RespMsg.NormalCts:
                    return normalCts();
                case RespMsg.FailureCts:
                    return errorCts();
                case RespMsg.AbortMsg:
                    return abortMsg();
                case RespMsg.EndOfMsgAck:
                    return endOfMsgAck();
                default:
                    return null;
            }
        }

        /// <summary>
        /// messagesRequested selects either a PGN or a length, and unmatched values return null.
        /// For example, 248 gives length 2 and PGN 0, so bytes 1 and 2 are 0x02 and 0x00, byte 3 is
        /// totalNumPackets, and bytes 5 and 6 are zero.
        /// </summary>
        private J1939Msg endOfMsgAck()
        {
            int length = 0;
            PGN pgn = 0;
            switch(messagesRequested)
            {
                case 250:
                    pgn = PGN.DM1;
                    break;
                case 249:
                    length = 1;
                    break;
                case 248:
                    length = 2;
                    break;
                case 247:
                    length = 3;
                    break;
                case 246:
                    pgn = PGN.DM2;
                    break;
                case 245:
                    pgn = PGN.DM3;
                    break;
                case 244:
                    length = 4;
                    break;
                case 243:
                    length = 5;
                    break;
                case 236:
                    pgn = (PGN)((int)J1939ControlByte.ClearAllActiveFaults << 8);
                    break;
                default:
                    return null;

            }
            J1939Msg msg = new J1939Msg();
            msg.payload[0] = (byte) J1939ControlByte.EndOfMsgAcknowledgment;
            msg.payload[1] = (byte)(length & 0xff);
            msg.payload[2] = (byte)((length >> 8) & 0xff);
            msg.payload[3] = totalNumPackets;
            msg.payload[4] = 0xff;
            msg.payload[5] = (byte)pgn;
            msg.payload[6] = (byte)((int)pgn >> 8);
            msg.payload[7] = 0;
            msg.init(true);
            return msg;
        }

        private J1939Msg controlMsg()
        {
            return null;
        }

        private J1939Msg normalCts()
        {
            // Asks for at most seven packets: a total of 12 requests 7, and a total of 3 requests
            // 3.
            byte numToReq = totalNumPackets > 7 ? (byte)7 : totalNumPackets;
            J1939Msg msg = new J1939Msg();
            msg.payload[0] = (byte)J1939ControlByte.ClearToSendToStartX;
            msg.payload[1] = numToReq;
            msg.payload[2] = messagesRequested;
            // Bytes 5 to 7 carry the low three bytes of this transfer's PGN, least significant
            // first.
            msg.payload[5] = (byte)pgn;
            msg.payload[6] = (byte)((int)pgn >> 8);
            msg.payload[7] = (byte)((int)pgn >> 16);
            
			msg.init(true);
            // Building the reply also marks this transfer as used.
            stats = MsgStatus.used;
            return msg;
        }

        /// <summary>
        /// Connection abort for this transfer's PGN.
        /// </summary>
        private J1939Msg abortMsg()
        {
            J1939Msg msg = new J1939Msg();
            msg.payload[0] = (byte)TP.Conn_Abort;
            msg.payload[5] = (byte)pgn;
            msg.payload[6] = (byte)((int)pgn >> 8);
            msg.payload[7] = (byte)((int)pgn >> 16);
            msg.init(true);
            return msg;
        }

        private J1939Msg errorCts()
        {
            return null;
        }

        public bool IsAborted(J1939Msg msg)
        {
            return false;
        }
    }
}
