namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Gen3 pump commands: the requested pump state, one of Gen3DiagSimuReqState.SimuState.
    /// </summary>
    internal enum Gen3Msg
    {
        PumpOffCommand = (int)Gen3DiagSimuReqState.SimuState.PumpOff,
        PrimeCommand = (int)Gen3DiagSimuReqState.SimuState.Priming,
        PumpCommand = (int)Gen3DiagSimuReqState.SimuState.Dosing,
        PurgeCommand = (int)Gen3DiagSimuReqState.SimuState.Purging,
    }

    /// <summary>
    /// Builds the diagnostic requests that command a Gen3 pump: input/output control of an identifier
    /// with a short term adjustment.
    /// </summary>
    internal static class Gen3MsgStore
    {
        const byte shortTermAdjustment = 0x03;

        /// <summary>
        /// The request that sets the pump's requested state to m.
        /// </summary>
        public static J1939Msg Item(Gen3Msg m)
        {
            return IoControl(Gen3DiagIOCtrlById.Identifier.ReqState, (byte)m);
        }

        /// <summary>
        /// Input/output control of id with the value bytes; a value that does not fit one frame
        /// goes in a second part.
        /// </summary>
        internal static Gen3DiagMsg IoControl(Gen3DiagIOCtrlById.Identifier id, params byte[] value)
        {
            byte[] head = { (byte)((int)id >> 8), (byte)id, shortTermAdjustment };
            if (value.Length > 1)
                return new Gen3DiagMsg(Gen3DiagCmd.InputOutputControlByIdentifier, head, value);
            return new Gen3DiagMsg(Gen3DiagCmd.InputOutputControlByIdentifier, new byte[] { head[0], head[1], head[2], value[0] });
        }
    }
}
