using System;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// One diagnostic message kind in SignalHandler.DMlist: raises CallBack for each message of its PGN.
    /// </summary>
    class DMListEntry
    {
        public PGN pgn { get; private set; }

        public event EventHandler<PgnRecvEventArgs> CallBack;

        public DMListEntry(PGN pgn)
        {
            this.pgn = pgn;
        }

        internal void Raise(object sender, J1939Msg msg)
        {
            CallBack?.Invoke(sender, new PgnRecvEventArgs(msg));
        }
    }
}
