using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Gen3 UDS SecurityAccess request seed (service 0x27, level 0x01) as a single frame.
    /// </summary>
    class Gen3SecurityReqSeed : J1939Msg
    {
        public Gen3SecurityReqSeed() : base(0x18DA3DF0, new byte[] { 0x02, 0x27, 0x01 })
        {
        }
    }
}
