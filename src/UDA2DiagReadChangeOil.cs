using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// UDA2 change-oil (0xFE18) read reply.
    /// </summary>
    class UDA2DiagReadChangeOil : UDA2DiagMsg
    {
        public UDA2DiagReadChangeOil(J1939Msg msg) : base(msg)
        {
        }
    }
}
