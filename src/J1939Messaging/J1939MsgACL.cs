namespace SolbeRex.J1939Messaging
{
    internal class J1939MsgACL : J1939Msg
    {
        private J1939MsgACL() : base() { }

        /// <summary>
        /// constructs a new message
        /// </summary>
        public J1939MsgACL(J1939Msg msg) : base(msg.pgn,msg.payload){    }

        public J1939MsgACL(byte sourceAddr) : base()
        {
            sourceAddr = sourceAddr;
        }

        public byte Function
        {
            get {
                return payload[4];
            }
            set { payload[4] = value; }
        }

        public ACLManufactCode Manufacturer
        {
            get { 
                    return (ACLManufactCode)(payload[2] & 0b1111) ;             
            }
            set { payload[2] = (byte)(((byte)value & 0b1111)); }
        }

        public uint Id
        {
            get { return canID; }
            set { 
                canID = value;
                payload[5] = (byte)(canID & 0xFF); 
                payload[6] = (byte)((canID >> 8) & 0xFF); 
                payload[7] = (byte)((canID >> 16) & 0xFF); 
            }
        }

    }
}
