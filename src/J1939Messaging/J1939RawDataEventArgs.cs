using System;

namespace SolbeRex.J1939Messaging
{
    internal class J1939RawDataEventArgs : EventArgs
    {
        J1939Msg __msg;
        Boolean __isTx;

        public J1939RawDataEventArgs(J1939Msg msg, Boolean isTx = false)
        {
            this.msg = msg;
            this.isTx = isTx;
        }

        public J1939Msg msg {
            get { return __msg; }
            private set { __msg = value; }
        }
        public Boolean isTx
        {
            get { return __isTx; }
            private set { __isTx = value; }
        }
    }
}
