namespace SolbeRex
{
    enum ValueQueryState
    {
        StartNegotiation,
        ExecSignaling,
        Done,
        Close,
    }
}
