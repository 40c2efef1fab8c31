/*
 * Builds a parameter request frame. The requested PGN goes into the first three data bytes, least
 * significant first. Then the base init is called with source and destination addresses, and the
 * priority is set to 6. When addresses are omitted, the source is 0x3 and the destination 0xff.
 */
namespace SolbeRex.J1939Messaging
{
    class J1939RequestPgnMsg : J1939Msg
    {
        public J1939RequestPgnMsg(PGN pgn)
        {
            init(pgn, 0x3, J1939Constants.SourceAddressGlobal);
        }
        public J1939RequestPgnMsg(PGN pgn, byte destination)
        {
            init(pgn, 0x3, destination);
        }

        public J1939RequestPgnMsg(PGN pgn, byte sourceAddr, byte destinationAddr)
        {
            init(pgn, sourceAddr, destinationAddr);
        }

        private void init(PGN pgn, byte sourceAddr, byte destinationAddr)
        {
            // A PGN value of 0x012345 gives bytes 0x45, 0x23, 0x01.
            payload[0] = (byte)pgn;
            payload[1] = (byte)((int)pgn >> 8);
            payload[2] = (byte)((int)pgn >> 16);
            canID = (uint)PGN.Request << 8;
            init(true, sourceAddr, destinationAddr);
            // Assigned after the base init call, so this priority is the one kept whatever that
            // call sets.
            priority = 6;
        }
    }
}
