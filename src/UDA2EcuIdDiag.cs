namespace SolbeRex
{
    /// <summary>
    /// UDA2 ECU id request.
    /// </summary>
    class UDA2EcuIdDiag : UDA2DiagMsg
    {
        public UDA2EcuIdDiag() : base((byte)ReadDataCmd.PUMP_ID, 0x01)
        {
        }
    }
}
