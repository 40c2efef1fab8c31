using System;

namespace SolbeRex.J1939Messaging
{
    internal partial class Gen3DiagSecurityAccess : Gen3DiagMsg
    {
        private byte[] theKey;
        private byte[] theSeed;

        public bool TryComputeKey(PumpType type)
        {
            if (theSeed != null)
            {
                keyFromSeed(type);
                return key != null;
            }
            return false;
        }

        public class SecuKey
        {
            private byte[] mykey;
            public SecuKey(byte[] k)
            {
                key = k;
            }
            public byte[] key
            {
                get { return mykey; }
                set { mykey = value; }
            }
        }
        internal SecuKey key
        {
            get
            {
                if (theKey == null)
                    return null;
                return new SecuKey(theKey);
            }
            set
            {
                theKey = value.key;
            }
        }
        internal byte[] seed
        {
            set
            {
                setSeed(value);
            }
        }

        internal bool IsPositiveResponse
        {
            get
            {
                return (getData((int)msgIdx.req) & 0x7) == 0x2;
            }
        }

        internal bool IsSendKey
        {
            get
            {
                return (getData((int)msgIdx.type) & 0x1) == 0x0;
            }
        }

        internal bool IsRequestSeed
        {
            get
            {
                return (getData((int)msgIdx.type) & 0x1) == 0x1;
            }
        }
        internal enum SecuMsgType
        {
            RequestSeed = 1,
            SendKey = 2,
            RequestSeed2 = 3,
            SendKey2 = 4,
            RequestSeed3 = 5,
            SendKey3 = 5,
        };

        void setSeed(byte[] value)
        {
            theSeed = new byte[value.Length];
            value.CopyTo(theSeed, 0);
        }

        void keyFromSeed(PumpType pumpType)
        {
            theKey = SecuritySeed.keyFromSeed(theSeed, pumpType);
        }

    }
}
