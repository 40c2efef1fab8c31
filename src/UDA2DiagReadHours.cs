/*
 * Turns a UDA2 diagnostic read reply into a pump NOx hours value, returning false with null output
 * on a version mismatch or missing payload.
 */
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    class UDA2DiagReadHours: UDA2DiagMsg
    {
        public UDA2DiagReadHours(J1939Msg msg) : base(msg)
        {
        }

        public override bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            sigValues = null;
            if ((VERSION_REQD != 0) && (CheckMsgVersion(VERSION_REQD) == false))
                return false;

            if (payload == null)
                return false;

            // Divides the raw value by 3600 to get hours, so 7200 is reported as "2".
            var strHours = (splitDataHours() / 3600).ToString();
            sigValues = new Dictionary<SignalName, string>();
            sigValues.Add(SignalName.PUMP_NOX_HOURS, strHours);
            return true;
        }
    }
}
