namespace SolbeRex
{
    /// <summary>
    /// Steps of ValueQuery, in the order they are sent.
    /// </summary>
    enum ValueQuerySignalingState
    {
        ReqSwVerMomentRAV,
        ReqSwVerMomentStm,
        ReqProdInfo,
        ReqGen3DiagSession,
        ReqGen3SecuritySeed,
        ReqGen3SecurityAnswer,
        ReqEcuId,
        ReqTankHeaterState,
    }
}
