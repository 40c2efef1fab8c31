namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// The commands the Gen3 sequencer sends to the pump through its signal handler.
    /// </summary>
    internal partial class Gen3PumpSequencer
    {
        /// <summary>
        /// Writes the sequencer's events and state changes to the console.
        /// </summary>
        public bool Verbose;

        void PumpOffCommand()
        {
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PumpOffCommand)));
        }

        void PrimeCommand()
        {
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PrimeCommand)));
        }

        void PumpCommand()
        {
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PumpCommand)));
        }

        void PurgeCommand()
        {
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PurgeCommand)));
        }

        /// <summary>
        /// Sends the flow rate in ml/h (two bytes, high byte first); false when it does not fit.
        /// </summary>
        bool flowrateCommand(int flowMlPerH)
        {
            if (flowMlPerH < 0 || flowMlPerH > ushort.MaxValue)
                return false;
            signalHandler.Raise(Gen3MsgStore.IoControl(Gen3DiagIOCtrlById.Identifier.Flow_Rate,
                (byte)(flowMlPerH >> 8), (byte)flowMlPerH));
            return true;
        }
    }
}
