namespace SolbeRex
{
    /// <summary>
    /// UDA2 product info request.
    /// </summary>
    class UDA2IDHeatreqDiag : UDA2DiagMsg
    {
        public UDA2IDHeatreqDiag() : base(0x02, 0x01)
        {
        }
    }
}
