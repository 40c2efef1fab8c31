using System;

namespace SolbeRex
{
    /// <summary>
    /// One row of the active-error grid: the packed spn/fmi code, when it was received, whether it
    /// is an indicator row (shown with a leading '*') and whether it lights the active-error flag.
    /// </summary>
    internal class ErrorRow
    {
        public uint code;
        public DateTime time;
        public bool doInd;
        public bool doAct;

        public ErrorRow(uint code, DateTime time, bool doInd = true, bool doAct = false)
        {
            this.code = code;
            this.time = time;
            this.doInd = doInd;
            this.doAct = doAct;
        }
    }
}
