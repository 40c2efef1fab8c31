/*
 * Keeps the last string passed to SetText in text, for a receiver with no control attached, such
 * as ValueQuery's PumpTypeRx.
 */
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using static SolbeRex.Constants;
using SolbeRex.Properties;

namespace SolbeRex
{
    class SimpleSigReceiver : I_SignalReceiver, I_SignalHandlerNotificationReceiver
    {
        public string text { get; private set; }

        public void SetText(string s)
        {
            text = s;
        }

        public bool valid { get; private set; }

        public void SetValidity(bool validity)
        {
            valid = validity;
        }
    }
}
