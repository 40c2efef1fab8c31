namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Command byte of a Gen3 diagnostic frame (UDS service id).
    /// </summary>
    internal enum Gen3DiagCmd : byte
    {
        InputOutputControlByIdentifier = 0x2F,
        NegativeResponse = 0x7F,
    }
}
