using System;
using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    class J1939MsgBamHandler
    {
        Dictionary<byte, J1939MsgBam> BamDictionary;

        public J1939MsgBamHandler()
        {
            BamDictionary = new Dictionary<byte, J1939MsgBam>();
        }
        internal Boolean DataReady { get { return IsDataReady(); } }

        Boolean IsDataReady()
        {
            return false;
        }

        internal void AddData(J1939Msg msg)
        {
            if (!msg.IsBamMessage)
                return;

            J1939MsgBam bamMsg = null;
            if (BamDictionary.ContainsKey(msg.sourceAddr))
            {
                bamMsg = BamDictionary[msg.sourceAddr];
                if (bamMsg.TryAppend(msg))
                {
                    return;
                }
                else
                {
                    if (bamMsg.IsBamStart)
                    {
                        Console.WriteLine("Error. Invalid data, this should have worked.");
                        bamMsg = null;
                    }
                }
            }
            else
            {
                if (msg.IsBamStart)
                    bamMsg = new J1939MsgBam(msg);
            }
            if (bamMsg != null)
            {
                if (bamMsg.BamDone)
                    BamDictionary.Remove(bamMsg.sourceAddr);
                else
                    BamDictionary[bamMsg.sourceAddr] = bamMsg;
            }
        }

        internal J1939Msg GetReadyData()
        {
            return null;
        }
    }
}
