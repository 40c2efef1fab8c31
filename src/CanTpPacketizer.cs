/*
 * Splits a byte array into eight-byte transport frames, one per call to getNextPacket. The first
 * call gives the connection frame, later calls give numbered data frames of seven payload bytes
 * each, and a null return marks the end.
 */
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    //submits a can_tp packet
    public class CanTpPacketizer : ICAN_TP
    {
        byte[] CanTpPayload;
        /// <summary>
        /// Counts calls and is never reset, so each payload needs a new instance.
        /// </summary>
        public int packetCtr { get; private set; }
        bool done = false;

        // Constructs the NEWEST CAN2 TP PACKET
        public CanTpPacketizer(byte[] payload)
        {
            CanTpPayload = payload;
        }


        public byte[] getNextPacket()
        {
            packetCtr++;
            byte[] finalJ1939Message;

            if (packetCtr == 1)
            {
                finalJ1939Message = new byte[8];

                // CAN_TP packet
                finalJ1939Message[0] = (byte)CanTpHeader.CONN_MSG; //connection manager message
                finalJ1939Message[1] = (byte)CanTpPayload.Length;  // number of bytes
                finalJ1939Message[2] = (byte)(CanTpPayload.Length >> 8); //number of bytes
                finalJ1939Message[3] = (byte)((CanTpPayload.Length + 6) / 7); //Number of packets that we will be sending
                finalJ1939Message[4] = 255;                        // reserved
                finalJ1939Message[5] = (byte)CanMessageId.DATA_PACKET;              // PGN (of data log response) fixed value.
                finalJ1939Message[6] = (byte)CanMessageId.DATA_PACKET;              // PGN (of data log response) fixed value.
                finalJ1939Message[7] = (byte)CanMessageId.DATA_PACKET;              // PGN (of data log response) fixed value.
                done = false;
            }
            else if (packetCtr == 2)
            {
                // Data packet setup?
                finalJ1939Message = new byte[8];

                // First packet is just a 1
                finalJ1939Message[0] = 1; //first packet ALWAYS has this value

                // Now copy in the CAN TP Payload
                for (int i = 0; i < 7; ++i)
                {
                    // The payload must hold at least seven bytes, or this copy throws.
                    finalJ1939Message[i + 1] = CanTpPayload[i];
                }
            }
            else
            {
                finalJ1939Message = new byte[8];
                for (int i = 0; i < 7; ++i)
                {
                    // Call n reads from offset (n - 2) × 7. A 10-byte payload gives call 3
                    // sequence number 2, bytes 7 to 9 and four 0xFF pads; call 4 starts at 14 and
                    // returns null.
                    if(((packetCtr-2) * 7 + i) >= CanTpPayload.Length)
                    {
                        if (i == 0)
                        {
                            done = true;
                            return null;
                        }
                        finalJ1939Message[i + 1] = 0xFF;
                        continue;
                    }
                    finalJ1939Message[i + 1] = CanTpPayload[((packetCtr - 2) * 7) + i];
                }
                finalJ1939Message[0] = (byte)(packetCtr-1);
            }
            return finalJ1939Message;
        }
    }
}
