using System;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// One received J1939 message, as passed to the handlers of SignalHandler.addNotifyOnPGN.
    /// </summary>
    class J1939DataEvent : EventArgs
    {
        public J1939Msg J1939msg { get; private set; }

        public J1939DataEvent(J1939Msg msg)
        {
            J1939msg = msg;
        }

        /// <summary>
        /// Hands the message to r as if it had been received.
        /// </summary>
        public void RaiseEvent(J1939DataReceiver r)
        {
            r.Receive(this);
        }
    }
}
