/*
 * PGNs the service pages work with beyond the J1939Messaging.PGN set. DosingSystemControlTable is
 * the group the UDA2 pump sequence controls: the aftertreatment SCR dosing system requests
 * (PGN 61475, 0xF023).
 */
namespace SolbeRex.PgnDebugging
{
    static class J1939PgnRegExtended
    {
        public static uint DosingSystemControlTable { get { return 0xF023; } }
    }
}
