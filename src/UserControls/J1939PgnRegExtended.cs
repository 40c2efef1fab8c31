/*
 * PGNs the service pages work with, by the name of what they carry. DosingSystemControlTable is
 * the group the UDA2 pump sequence controls: the dosing system control frame with the valve
 * states.
 */
using SolbeRex.J1939Messaging;

namespace SolbeRex.PgnDebugging
{
    static class J1939PgnRegExtended
    {
        public static PGN DosingSystemControlTable { get { return PGN.DosingSystemControl; } }
    }
}
