namespace SolbeRex
{
    /// <summary>
    /// Software part whose version a UDA2 software-version request asks for (byte 3 of the
    /// request, byte 2 of the reply).
    /// </summary>
    enum UDA2SwType
    {
        DCL = 1,
        SixPackBase = 2,
        SixPackClapp = 3,
        Web = 4,
        MomentRav = 5,
        MomentStm = 6,
    }
}
