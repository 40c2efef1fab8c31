/*
 * Rebuilds one multi-frame payload from transport-protocol frames. The constructor classifies a
 * frame by its type byte. For a connection frame, it sizes payload from the announced length and
 * keeps that frame as firstMsg. Concatenate then copies each data frame's seven bytes into place
 * by sequence number until enough frames have arrived. GetMessage wraps the finished payload in a
 * new message under firstMsg's id.
 */
using System;
using System.Linq;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Reassembles a incoming transport sequence (set of J1939 messages) containing a DATA LOG package into a single, contiguous DATA LOG package.
    /// </summary>
    class CanTpBuilder
    {
        /// <summary>
        /// True while frames are still expected; Concatenate clears it after the last frame, and
        /// only then does GetMessage return a message.
        /// </summary>
        public bool IsReady { get; private set; }
        public bool IsDataMessage { get; private set; } // Data Packet requiring further processing
        public bool IsFlowCtr { get; private set; }     // Flow control packet requiring further processing
        int messageIndex;                               // Index of the total message 
        int receivedData;                               // Total amount of data received
        public bool IsValid { get; private set; }       // Valid J1939 data?
        public byte[] payload { get; private set; }     // Held payload of transport message (typically a data log)
        public J1939Msg firstMsg { get; private set; }  // First stored message of the builder

        /// <summary>
        /// Initial message to set the total amount of messages sent, and typically the amount of payload bytes.
        /// </summary>
        /// <param name="msg">First J1939 CAN_TP message</param>
        internal CanTpBuilder(J1939Msg msg)
        {
            IsReady = false;
            IsDataMessage = false;
            IsFlowCtr = false;
            IsValid = false;
            messageIndex = 0;
            receivedData = 0;

            var tpType = GetType(msg);
            if (tpType == CanTpHeader.NONE)
                return;

            // First frame? Set up Controller
            if (tpType == CanTpHeader.CONN_MSG)
            {
                IsReady = true;
                // The length is little-endian over two bytes, so 0x0E then 0x01 gives 14 + 256 =
                // 270 payload bytes.
                payload = new byte[msg.payload[(int)CanTpData.MSG_LEN_BYTE_IDX] | (msg.payload[(int)CanTpData.MSG_LEN_BYTE_IDX + 1] << 8)];
                firstMsg = msg;
                IsFlowCtr = true;
                IsValid = true;
            }
            // Flow Control?
            else if (tpType == CanTpHeader.FLOW_CTR)
            {
                IsReady = true;
                payload = new byte[msg.payload[(int)CanTpData.MSG_LEN_BYTE_IDX] | (msg.payload[(int)CanTpData.MSG_LEN_BYTE_IDX + 1] << 8)];
                IsFlowCtr = true;
                IsValid = true;
            }
            // Data Messages start after controller is set up
            else if (tpType == CanTpHeader.DATA_MSG)
            {
                IsReady = false;
                IsDataMessage = true;
                IsFlowCtr = false;
                firstMsg = msg;
            }
            // This message was not a type of CAN_TP
            else
            {
                IsValid = false;
                return;
            }
        }

        static public CanTpHeader GetType(J1939Msg msg)
        {
            // Is this a can tp message?
            if (msg.canID != CanMessageId.TP_DM)
            {
                return CanTpHeader.NONE;
            }

            // Check what kind of CAN_TP message was sent and appropriately set up the receiver
            return (CanTpHeader)msg.payload[(int)CanTpData.PACKET_TYPE_BYTE_IDX];
        }


        /// <summary>
        /// Places the given data into the correct location in the payload array until the builder is complete.
        /// </summary>
        public bool Concatenate(J1939Msg msg)
        {
            // Cleared up front, so IsValid reports only whether this particular frame was
            // accepted.
            IsValid = false;
            // This is a data log message for this transport message?
            if (payload != null && firstMsg != null && messageIndex < payload.Length && msg.canID == (firstMsg.canID + 1))
            {
                // Place the data by its sequence number
                int offset = (msg.payload[0] - 1) * 7;
                // Sequence numbers start at 1. A 0 gives offset -7 and is rejected, as is any
                // number pointing past the payload.
                if (offset < 0 || offset >= payload.Length)
                    return false;
                // The last frame may hold fewer than seven useful bytes; a 20-byte payload takes
                // frame 3 at offset 14 and copies only 6.
                Array.Copy(msg.payload, 1, payload, offset, Math.Min(7, payload.Length - offset));

                messageIndex++;
                receivedData += 7;
                IsValid = true;

                // Completion counts accepted frames, not distinct sequence numbers, so a repeated
                // frame also counts toward the (length + 6) / 7 total, which is 3 for 20 bytes.
                if (messageIndex >= (payload.Length + 6) / 7) // 7 data bytes per message
                {
                    // Reset
                    messageIndex = 0;
                    receivedData = 0;
                    IsReady = false;
                }
                return true;
            }
            return false;
        }
        internal J1939Msg GetMessage()
        {
            // Call only after Concatenate has finished a sequence that a connection frame started,
            // since firstMsg supplies the id.
            if (IsReady == true)
            {
                return null;
            }
            return new J1939Msg(firstMsg.canID, payload, false);
        }

    }

}
