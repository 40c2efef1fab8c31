using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// UDA2 error (ivar 0x1B) read reply.
    /// </summary>
    class UDA2DiagReadErrors : UDA2DiagMsg
    {
        public UDA2DiagReadErrors(J1939Msg msg) : base(msg)
        {
        }
    }
}
