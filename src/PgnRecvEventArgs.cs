/*
 * Carries one received J1939Msg to event handlers; the constructor stores it and msg exposes it
 * read-write.
 */
using System;
using SolbeRex.J1939Messaging;

namespace SolbeRex {
    class PgnRecvEventArgs : EventArgs {
        J1939Msg _msg;

        public J1939Msg msg {
            get { return (_msg); }
            set { _msg = value; }
        }

        public PgnRecvEventArgs (J1939Msg message) {
            _msg = message;
        }
    }
}
