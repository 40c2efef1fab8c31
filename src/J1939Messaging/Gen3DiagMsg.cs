using System;
using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    internal class Gen3DiagMsg : J1939Msg
    {
        protected const int diagReqId = 0x18DA3DF0;
        protected const int diagRespId = 0x18DAF03D;

        internal virtual int G3MsgLen { get { return (int)msgIdx.length + 1; } }

        public Gen3DiagCmd UDSCmd
        {
            get { return (Gen3DiagCmd)getData(((int)(msgIdx.cmd1))); }
        }

        /// <summary>
        /// Create a gen3DiagMsg containing a diag command as sent to pumpcommand controlled pump
        /// </summary>
        /// <param name="cmd">the gen3 diag command</param>
        /// <param name="msg">an array beginning from the command byte</param>
        public Gen3DiagMsg(Gen3DiagCmd cmd, byte[] msg, byte[] part2 = null)
            : base(0xDA00, Align((int)msgIdx.length + 1, cmd, msg))
        {
            SourceAddress = 0xF1;
            IdOne = 0;
            IdTwo = 0;

            setData((int)msgIdx.protocol, 0x3f);
            setData((int)msgIdx.length, (byte)(msg.Length + 1));
            setData((int)msgIdx.cmd0, 0x0);
            setData((int)msgIdx.cmd1, (byte)cmd);

            for (int i = 0; i < msg.Length; i++)
                setData(((int)msgIdx.sigbegins)+i, msg[i]);

            if (part2 != null)
            {
                Data[2] = (byte)msg.Length;
                this.rawData = Align(6, J1939Msg.Assembled(cmd, msg, part2));
            }

            id = diagReqId;
        }

        public Gen3DiagMsg(J1939Msg msg, int len)
            : base(Align(len, msg.PGN, msg.Data))
        {
            rawData = msg.rawData;
            id = diagRespId;
        }


        public virtual Boolean tryGetValues(out Dictionary<SignalName, String> sigValues)
        {
            sigValues = new Dictionary<SignalName, String>();
            return false;
        }
    }
}
