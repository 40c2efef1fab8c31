namespace SolbeRex
{
    /// <summary>
    /// Signal handler for a PCAN-USB adapter (Signal.USBOLD_BAUDRATE).
    /// </summary>
    class MsgIterator_PCanUSB : SignalHandler
    {
    }
}
