namespace SolbeRex.J1939Messaging
{
    internal class J1939MsgACL : J1939Msg
    {
        private J1939MsgACL() : base() { }

        /// <summary>
        /// constructs a new message
        /// </summary>
        public J1939MsgACL(J1939Msg msg) : base(msg.PGN,msg.Data){    }

        public J1939MsgACL(byte sourceAddr) : base()
        {
            SourceAddress = sourceAddr;
        }

        public byte Function
        {
            get {
                return Data[4];
            }
            set { Data[4] = value; }
        }

        public ACLManufactCode Manufacturer
        {
            get { 
                    return (ACLManufactCode)(Data[2] & 0b1111) ;             
            }
            set { Data[2] = (byte)(((byte)value & 0b1111)); }
        }

        public uint Id
        {
            get { return id; }
            set { 
                id = value;
                Data[5] = (byte)(id & 0xFF); 
                Data[6] = (byte)((id >> 8) & 0xFF); 
                Data[7] = (byte)((id >> 16) & 0xFF); 
            }
        }

    }
}
