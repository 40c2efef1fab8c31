namespace SolbeRex
{
    /// <summary>
    /// States of the UDA2 service sequence (UDA2PumpSequence). The service page names them by what
    /// the pump does; the sequencer uses shorter names for the same states.
    /// </summary>
    internal enum UDA2PumpSeqStates
    {
        InactiveMode,
        PumpRunPrimeMode,
        PumpRunTestMode,        // on/off timer regulated pumping
        PurgeAndCloseAirValve,
        DrainAndOpenAirValve,

        PurgedAllIdle = InactiveMode,
        Priming = PumpRunPrimeMode,
        Pumping = PumpRunTestMode,
        Purging = PurgeAndCloseAirValve,
    }
}
