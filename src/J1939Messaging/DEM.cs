/*
 * Signal names shown to the user for choosing signals: every signal the graph has a range for
 * (SignalConstants), by its short name and unit.
 */
using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    static class DEM
    {
        public static void GetLangdSignals(Dictionary<SignalName, string> d)
        {
            foreach (SignalName sn in SignalConstants.signalUpperHwLimits.Keys)
            {
                string unit = SignalInfo.GetUnit(sn.ToString());
                d[sn] = SignalInfo.GetShortName(sn) + (unit != "" ? " [" + unit + "]" : "");
            }
        }
    }
}
