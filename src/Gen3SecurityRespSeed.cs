using System.Linq;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Gen3 UDS SecurityAccess send key (service 0x27, level 0x02) with the key bytes, as a single
    /// frame.
    /// </summary>
    class Gen3SecurityRespSeed : J1939Msg
    {
        public Gen3SecurityRespSeed(byte[] key)
            : base(0x18DA3DF0, new byte[] { (byte)(2 + key.Length), 0x27, 0x02 }.Concat(key).ToArray())
        {
        }
    }
}
