/*
 * Decodes a software-version diagnostic reply: the constructor records which software part it
 * describes, and tryGetValues puts that part's version under the matching signal name.
 */
using SolbeRex.J1939Messaging;
using System.Collections.Generic;

namespace SolbeRex
{
    partial class UDA2DiagReadSwVer : UDA2DiagMsg
    {
        public UDA2DiagReadSwVer(J1939Msg msg) : base(msg)
        {
            // Byte 2 selects the software part; the cast accepts any byte, and values without a
            // case reach the default branch.
            swType = (UDA2SwType)payload[2];
        }

        public override bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            byte[] b = payload;
            sigValues = new Dictionary<SignalName, string>();
            
            double dVal;

            switch (swType)
            {
                case UDA2SwType.DCL:
                    // Bytes 6-7, low byte first, scaled by 0.01: 0x2C,0x01 gives 300 * 0.01, shown
                    // as 3.00.
                    dVal = asDouble(b[6], b[7], 0.01);
                    sigValues.Add(SignalName.ObdEcuDclVer, dVal.ToString("F"));
                    break;
                case UDA2SwType.SixPackBase:
                    dVal = asDouble(b[6], b[7], 0.01);
                    sigValues.Add(SignalName.SSIBaseControllerVersion, dVal.ToString("F"));                    
                    break;
                case UDA2SwType.SixPackClapp:
                    dVal = asDouble(b[6], b[7], 0.01);
                    sigValues.Add(SignalName.sspClappVersion, dVal.ToString("F"));                    
                    break;
                case UDA2SwType.Web:                    
                    sigValues.Add(SignalName.clappSwVersion, asDouble(b[6], b[7], 0.01).ToString("F"));                    
                    break;               
                // An unmatched part trips the debug assertion yet still returns true with an empty
                // dictionary.
                default:
                    System.Diagnostics.Debug.Assert(false);
                    break;
            }

            return true;
        }      
    }
}
