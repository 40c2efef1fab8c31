namespace SolbeRex
{
    /// <summary>
    /// UDA2 tank heater state request.
    /// </summary>
    class UDA2TankHeaterStateDiag : UDA2DiagMsg
    {
        public UDA2TankHeaterStateDiag() : base((byte)ReadDataCmd.TANK_HEATER_SUPP_STATE, 0x01)
        {
        }
    }
}
