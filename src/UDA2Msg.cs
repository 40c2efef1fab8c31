/*
 * A query from the tool to a UDA2 pump whose product and pump type are not known yet, so it goes
 * to all addresses. Each UDA2Msgs member is the PGN it requests: ProductIdQuery asks for the
 * address claim, whose name identifies the product.
 */
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    enum UDA2Msgs
    {
        ProductIdQuery = PGN.ACL
    }

    enum PRODUCT
    {
        Unknown
    }

    class UDA2Msg : J1939RequestPgnMsg
    {
        public UDA2Msg(UDA2Msgs msg, PRODUCT product, PumpType pumpType)
            : base((PGN)msg, (byte)ZynqToolAddr.Own, J1939Constants.SourceAddressGlobal)
        {
        }
    }
}
