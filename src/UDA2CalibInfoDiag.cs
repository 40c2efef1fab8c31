namespace SolbeRex
{
    /// <summary>
    /// UDA2 calibration info request.
    /// </summary>
    class UDA2CalibInfoDiag : UDA2DiagMsg
    {
        public UDA2CalibInfoDiag() : base((byte)ReadDataCmd.CALIB_INFO, 0x01)
        {
        }
    }
}
