namespace SolbeRex
{
    /// <summary>
    /// Signal handler for a PCAN-USB FD adapter (Signal.USBNEW_BAUDRATE).
    /// </summary>
    class MsgIterator_PCanUSBFD : SignalHandler
    {
    }
}
