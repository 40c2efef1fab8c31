using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// UDA2 pump hours (ivar 3) read reply.
    /// </summary>
    class UDA2DiagReadPumpHours : UDA2DiagMsg
    {
        public UDA2DiagReadPumpHours(J1939Msg msg) : base(msg)
        {
        }
    }
}
