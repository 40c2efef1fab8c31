namespace SolbeRex
{
    /// <summary>
    /// UDA2 valves a sequencer switches (index of ISignalHandler.valveStates).
    /// </summary>
    enum ValveSignals
    {
        Air_Valve_IN09,
        OE_Valve_IN10,
    }
}
