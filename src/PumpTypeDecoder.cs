/*
 * Maps a pump type name to PumpType, ignoring case via ToUpper, so vp3 gives VP3; any other name
 * gives INVALID, and a null name throws.
 */
using System;

namespace SolbeRex
{
    static class PumpTypeDecoder
    {
        internal static PumpType Get(String typename)
        {
            switch (typename.ToUpper())
            {
                case "VH42":
                    return PumpType.VH42;
                case "VP3":
                    return PumpType.VP3;
                default:
                    return PumpType.INVALID;
            }
        }
    }
}
