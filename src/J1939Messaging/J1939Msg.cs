using System;

namespace SolbeRex.J1939Messaging
{
    class J1939Msg
    {
        private const int PduFormatDestAddrLimit = 0xF0;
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

        }

        public byte destAddr
        {
            get {   if (this.PF > PduFormatDestAddrLimit)
                        return 0xFF;
                    else
                        return this.PS;
                }
        }

        public byte priority
        {
            get { return (byte)((this.canID >> 26) & 0x7); }
        }

        public PGN pgn 
        {
            get
            {
                uint n = pgn_uint;
                if (pgn_uint > 65536)
                    n &= 0X7EFFF;
                
                return (PGN)n;
            }
        }

        public uint pgn_uint
        {
            get
            {
                return (uint)((((EDP ? 1 : 0) << 17) & 0x20000) + (((DP ? 1 : 0) << 16) & 0x10000) + ((PF << 8) & 0xFF00) + (PS & 0xFF));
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
