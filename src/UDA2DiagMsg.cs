using SolbeRex.J1939Messaging;
using System;
using System.Collections.Generic;

namespace SolbeRex
{
    class UDA2DiagMsg : J1939Msg
    {
        private const int diagReqId = 0x18EF3DF9;
        private const int diagRespId = 0x18EFF93D;

        public UDA2DiagMsg(UDA2DiagCmd cmd) : base(diagReqId)
        {
            byte[] d = new byte[8];
            int x = 0;

            switch (cmd)
            {
                case UDA2DiagCmd.Unknown:
                    break;
                case UDA2DiagCmd.SwVer:
                    d[x++] = (byte)J1939Signal.REQUEST;
                    d[x++] = (byte)J1939Signal.writeOverride;
                    d[x++] = 0x07;
                    d[x++] = 0x01;
                    break;
                default:
                    break;
            }

            Buffer.BlockCopy(d, 0, byteMsg, 0, 8);
        }


        public UDA2DiagMsg(J1939Msg msg)
        {
            Buffer.BlockCopy(msg.byteMsg, 0, byteMsg, 0, 8);
        }

        public static bool tryGetDiagMsg(J1939Msg msg, out UDA2DiagMsg diag)
        {
            const int noValue = 0; // a constant for comparison

            diag = null;

            if (msg.ID != diagRespId)
                return false;

            int sig = (msg.byteMsg[0] << 8) | msg.byteMsg[1];

            switch (sig)
            {
                case 0xFF02:
                    diag = new UDA2DiagReadProdInfo(msg);
                    break;
                case 0x6803:
                    switch (msg.byteMsg[3])
                    {
                        case 0x03: // This ivar == 3 is not defined in 3101_07-09
                            diag = new UDA2DiagReadPumpHours(msg);
                            break;
                        case 0x1B:
                            diag = new UDA2DiagReadErrors(msg);
                            break;
                        default:
                            if (msg.byteMsg[6] == noValue && msg.byteMsg[7] == noValue)
                                break;           // Time to troubleshoot 3101_07-09
                            diag = new UDA2DiagReadPumpStrokes(msg);
                            break;
                    }
                    break;
                case 0xFE18:
                    diag = new UDA2DiagReadChangeOil(msg);
                    break;
                case 0xFF07:
                    diag = new UDA2DiagReadSwVer(msg);
                    break;
            }

            return diag != null;
        }
        public virtual bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            sigValues = null;
            return false;
        }       
    }
}
