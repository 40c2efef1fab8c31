/*
 * Turns a pump-stroke diagnostic reply into a valve-closings count in the signal dictionary.
 */
using SolbeRex.J1939Messaging;
using System;
using System.Collections.Generic;

namespace SolbeRex
{
    partial class UDA2DiagReadPumpStrokes : UDA2DiagMsg
    {       
        public UDA2DiagReadPumpStrokes(J1939Msg msg) : base(msg)
        {
        }

        public override bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            byte[] b = payload;
            sigValues = new Dictionary<SignalName, string>();            
            string value = string.Empty;

            // Strokes
            double strokesVal;
            // Bytes 6-7 form a low-byte-first count at 0.25 per step, e.g. 0x28,0x00 gives 40 *
            // 0.25 = 10, which the helper converts before truncation to an integer string.
            strokesVal = Utils.Convert.hoursToStrokes(asDouble(b[6],b[7], 0.25));            
            value = ((int)strokesVal).ToString();
            sigValues.Add(SignalName.SprValveClosings, value);
            
            return true;
        }
    }
}
