/*
 * Decodes a UDA2 pump status reply: byte 1 of payload becomes PumpStatus, and its GUI text is
 * returned under DiagPumpState.
 */
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    class UDA2DiagReadPumpStatusMsg : UDA2DiagMsg
    {
        public override bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            sigValues = null;
            if (payload == null)
                return false;

            if ((VERSION_REQD != 0) && (CheckMsgVersion(VERSION_REQD) == false))
                return false;

            // The byte is cast straight to the enum, so a value with no named member is kept as a
            // bare number.
            PumpStatus = (PumpStatus)payload[1];

            // PumpStatus is already updated at this point; when setValuesIfSignalChanged returns
            // false, the call still returns false and sigValues stays null.
            if (setValuesIfSignalChanged(SignalName.DiagPumpState, PumpStatus.ToGuiString()))
            {
                sigValues = new Dictionary<SignalName, string>();
                sigValues.Add(SignalName.DiagPumpState, PumpStatus.ToGuiString());
                return true;
            }

            return false;
        }

        public PumpStatus PumpStatus { get; private set; }
    }
}
