/*
 * Builds the message that asks a pump for one PGN. addr holds the destination address first and
 * the tool's own address second. The request has the same form for every pump type.
 */
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    static class QueryMessageCreator
    {
        public static ZynqMsg CreateQueryMessage(PumpType pumpType, PGN pgn, byte[] addr)
        {
            return new ZynqMsg(pgn, addr[0], addr[1]);
        }
    }
}
