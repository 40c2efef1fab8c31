namespace SolbeRex
{
    public enum PumpType
    {
        UNKNOWN,
        Unknown = UNKNOWN,
        INVALID,
        SixPack,
        VH42,
        VP3,
        MOMENTRAV,
        MOMENTSTM,
        NDUFC,
        UDA2,
        Gen3,
    }
}
