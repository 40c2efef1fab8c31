using System;

namespace SolbeRex.J1939Messaging
{
    internal class Gen3PumSeqStateChangedEventArgs : EventArgs
    {
        public Gen3PumSeqStateChangedEventArgs(Gen3PumpSequencer.SeqState s)
        {
            newState = s;
        }

        public Gen3PumpSequencer.SeqState newState { get; private set; }
    }
}
