namespace SolbeRex
{
    /// <summary>
    /// UDA2 software-version request for one software part.
    /// </summary>
    class UDA2SwTypeHeatreqDiag : UDA2DiagMsg
    {
        public UDA2SwTypeHeatreqDiag(UDA2SwType type) : base(0x07, (byte)type)
        {
        }
    }
}
