using System;

namespace SolbeRex.J1939Messaging
{
    class J1939Msg
    {
        private const int PduFormatDestAddrLimit = 0xF0;
        private const byte DefaultPriority = 6;
        private bool isTxValue;
        private uint canIdValue;
        private byte[] payloadValue;

        public J1939Msg()
        {
            payload = new Byte[8];
            // Set all bytes to 0xFF i.e. SPN n/a FMI n/a etc.
            for (int i = 0; i < 8; i++)
            {
                payload[i] = 0xFF;
            }
        }

        public J1939Msg(uint id, byte[] data)
        {

            canID = id;
            payload = new Byte[8];
            

            if (data==null)
            {
                for (int i = 0; i < 8; i++)
                {
                    payload[i] = 0xFF;
                }
            }
            else
            {
                
                if (data.Length >= 8)
                {
                    Buffer.BlockCopy(data, 0, payload, 0, 8);
                }
                else
                {
                    Buffer.BlockCopy(data, 0, payload, 0, data.Length);
                    for (int i = data.Length; i < 8; i++)
                    {
                        payload[i] = 0xFF;
                    }
                }
            }
            
            isTx = false;
        }

        public J1939Msg(J1939Msg msg, int len=8)
        {
            this.canID = msg.canID;
            this.payload = new Byte[len];
            
            
            
            if(len >= 8 )
            {
                Buffer.BlockCopy(msg.payload, 0, this.payload, 0, 8);
            }
            else
            {
                Buffer.BlockCopy(msg.payload, 0, this.payload, 0, len);
                for (int i = msg.payload.Length; i < len; i++)
                {
                    this.payload[i] = 0xFF;
                }
            }
        }

        public J1939Msg(uint canId, byte[] payload, bool isTx)
        {
            this.canID = canId;
            this.payload = (byte[])payload.Clone();
            this.isTx = isTx;
        }

        public J1939Msg(int id)
            : this((uint)id, null)
        {
        }

        /// <summary>
        /// Message for the given PGN from srcAddr to dstAddr, priority 6, payload all 0xFF.
        /// </summary>
        public J1939Msg(PGN pgn, byte srcAddr, byte dstAddr)
            : this(((uint)pgn & 0x3FFFF) << 8, null)
        {
            priority = DefaultPriority;
            init(true, srcAddr, dstAddr);
        }

        public J1939Msg(PGN pgn, byte srcAddr)
            : this(pgn, srcAddr, J1939Constants.SourceAddressGlobal)
        {
        }

        public J1939Msg(PGN pgn, byte[] data)
            : this(((uint)pgn & 0x3FFFF) << 8, data)
        {
            priority = DefaultPriority;
            init(false, 0, J1939Constants.SourceAddressGlobal);
        }

        public void init(bool isTx)
        {
            this.isTx = isTx;
        }

        /// <summary>
        /// Takes d as payload (padded with 0xFF to eight bytes).
        /// </summary>
        protected void init(byte[] d, bool isTx)
        {
            payload = new byte[Math.Max(8, d.Length)];
            for (int i = 0; i < payload.Length; i++)
                payload[i] = i < d.Length ? d[i] : (byte)0xFF;
            this.isTx = isTx;
        }

        /// <summary>
        /// Builds the 29-bit id from this message's PGN and priority and the given addresses; the
        /// destination goes into PS for PDU1 PGNs.
        /// </summary>
        protected void init(bool isTx, byte sourceAddr, byte destinationAddr)
        {
            uint p = (uint)pgn & 0x3FFFF;
            if (((p >> 8) & 0xFF) < PduFormatDestAddrLimit)
                p = (p & 0x3FF00) | destinationAddr;
            canID = ((uint)priority << 26) | (p << 8) | sourceAddr;
            this.isTx = isTx;
        }

        /// <summary>
        /// Low byte of a length, as put into a transport announcement.
        /// </summary>
        protected byte getFirstByteOfLength(int len)
        {
            return (byte)(len & 0xFF);
        }

        /// <summary>
        /// Packet taken into a multi-packet message or not.
        /// </summary>
        protected MsgStatus stats;

        /// <summary>
        /// Broadcast announcement (TP.CM with control byte BAM).
        /// </summary>
        public bool IsBamStart
        {
            get { return pgn == PGN.CANTP_CM && payload[0] == (byte)J1939ControlByte.BAM; }
        }

        /// <summary>
        /// Broadcast announcement or a data packet sent to all (TP.DT to 0xFF).
        /// </summary>
        public bool IsBamMessage
        {
            get { return IsBamStart || (pgn == PGN.CANTP_DT && destAddr == J1939Constants.SourceAddressGlobal); }
        }

        public byte getData(int idx)
        {
            return payload[idx];
        }

        public void setData(int idx, byte value)
        {
            payload[idx] = value;
        }

        /// <summary>
        /// Little-endian unsigned field of len bytes from startByte, plus offset.
        /// </summary>
        protected int getSignalInt(int startByte, int len, int offset = 0)
        {
            long raw = 0;
            for (int i = len - 1; i >= 0; i--)
                raw = (raw << 8) | payload[startByte + i];
            return (int)(raw + offset);
        }

        /// <summary>
        /// Little-endian unsigned field of len bytes from startByte, times res, plus offset.
        /// </summary>
        protected double getSignalDouble(int startByte, int len, double res, int offset)
        {
            return getSignalInt(startByte, len) * res + offset;
        }

        /// <summary>
        /// Four-byte little-endian field from startByte, times factor.
        /// </summary>
        public uint ValueU32(int startByte, double factor)
        {
            return (uint)((uint)getSignalInt(startByte, 4) * factor);
        }

        /// <summary>
        /// Two-byte little-endian field from startByte, divided by div.
        /// </summary>
        public double ValueDivFloat(int startByte, double div)
        {
            return getSignalInt(startByte, 2) / div;
        }

        public bool isTx
        {
            get { return this.isTxValue; }
            set { this.isTxValue = value; }
        }

        public uint canID
        {
            get { return this.canIdValue; }
            set { this.canIdValue = value; }
        }

        public byte sourceAddr
        {
            get { return (byte)this.canID; }
            set { this.canID = (this.canID & 0xFFFFFF00) | value; }

        }

        public byte destAddr
        {
            get {   if (this.PF >= PduFormatDestAddrLimit)
                        return J1939Constants.SourceAddressGlobal;
                    else
                        return this.PS;
                }
        }

        public byte priority
        {
            get { return (byte)((this.canID >> 26) & 0x7); }
            set { this.canID = (this.canID & 0xE3FFFFFF) | ((uint)(value & 0x7) << 26); }
        }

        public PGN pgn 
        {
            get
            {
                uint n = pgn_uint;
                if (pgn_uint > 65536)
                    n &= 0x3FFFF;
                
                return (PGN)n;
            }
        }

        public uint pgn_uint
        {
            get
            {
                return (uint)((((EDP ? 1 : 0) << 17) & 0x20000) + (((DP ? 1 : 0) << 16) & 0x10000) + ((PF << 8) & 0xFF00) + (PF < PduFormatDestAddrLimit ? 0 : PS));
            }
        }

        public byte PF
        {
            get { return (byte)((this.canID >> 16) & 0xFF); }

        }
        
        public byte PS
        {
            get { return (byte)((this.canID >>  8) & 0xFF); }

        }

        public bool EDP
        {
            get { return (this.canID & 0x02000000) > 0; }

        }

        public bool DP
        {
            get { return (this.canID & 0x01000000) > 0; }

        }

        public virtual Byte[] payload
        {
            get { return this.payloadValue; }
            protected set { this.payloadValue = value; }
        }

        public override string ToString()
        {
            string retVal = this.isTx == false ? "Rx " : "Tx ";

            // Format the CAN id to have leading 0's
            retVal += (" id " + Convert.ToString(this.canID, 16).ToUpper().PadLeft(8, '0') + ": ");

            foreach (int i in this.payload)
                retVal += "   0x" + Convert.ToString(i, 16);

            // Add a next line 
            retVal += "\r\n";

            return retVal;
        }

        public string payloadAsString()
        {
            string retVal = "";

            foreach (int i in this.payload)
                retVal += ("   0x" + Convert.ToString(i, 16));

            // Add a next line 
            retVal += "\r\n";

            return retVal;
        }



        /// <summary>
        /// One recorder line: Pri;PGN;SA;DA;Len;D (hex)
        /// </summary>
        public string ToLongString()
        {
            return priority + ";" + pgn_uint.ToString("X5") + ";" + sourceAddr.ToString("X2") + ";" + destAddr.ToString("X2")
                 + ";" + payload.Length + ";" + BitConverter.ToString(payload).Replace("-", " ");
        }

        /// <summary>
        /// The bytes of a diagnostic request: the command, then msg and part2.
        /// </summary>
        public static byte[] Assembled(Gen3DiagCmd cmd, byte[] msg, byte[] part2)
        {
            byte[] r = new byte[1 + msg.Length + part2.Length];
            r[0] = (byte)cmd;
            msg.CopyTo(r, 1);
            part2.CopyTo(r, 1 + msg.Length);
            return r;
        }

        public string ToAscString()
        {
            double totalSeconds = TotalTime.time.TotalSeconds;
            int seconds = (int)totalSeconds;
            int miliSeconds = (int)((totalSeconds - (float)seconds) * 1000);

            string timestamp = seconds.ToString().PadLeft(5, '0') + "."
                             + miliSeconds.ToString().PadLeft(3, '0');


            // Converting the CAN id to an uppercase hexadecimal string
            // followed by the payload bytes
            return "   " + timestamp + "   1  " + Convert.ToString(canID, 16).PadLeft(8, '0').ToUpper() + "x  Rx   d 8  " + this.payloadAsString(); //Convert.ToString(int, 16) => Hexadecimal
        }
    }
}
