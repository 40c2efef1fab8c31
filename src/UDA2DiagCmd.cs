namespace SolbeRex
{
    /// <summary>
    /// UDA2 diagnostic commands; NORMAL_MODE marks a plain PGN request (DiagUpdate).
    /// </summary>
    enum UDA2DiagCmd
    {
        Unknown,
        SwVer,
        ReadProdInfo,
        NORMAL_MODE,
    }
}
