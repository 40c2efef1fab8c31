using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Previously active DTCs (DM2).
    /// </summary>
    class DM2
    {
        public List<DTC> dtcs = new List<DTC>();
    }
}
