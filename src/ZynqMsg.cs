/*
 * A query to the pump controller: a J1939 request for one PGN, sent from one address to another.
 */
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    class ZynqMsg : J1939RequestPgnMsg
    {
        public ZynqMsg(PGN pgn, byte destinationAddr, byte sourceAddr)
            : base(pgn, sourceAddr, destinationAddr)
        {
        }
    }
}
