namespace SolbeRex.J1939Messaging
{
    static class J1939Constants
    {
        /// <summary>
        /// Global (broadcast) address.
        /// </summary>
        public const byte SourceAddressGlobal = 0xFF;
    }
}
