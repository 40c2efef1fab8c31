/*
 * Shared elapsed time; the log reader sets it and ToAscString reads it.
 */
using System;

namespace SolbeRex.J1939Messaging
{
    static class TotalTime
    {
        public static TimeSpan time;
    }
}
