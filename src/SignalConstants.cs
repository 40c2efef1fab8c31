/*
 * Lower and upper limits of each plottable signal, used by the graph window as its Y-axis range.
 * They are the ranges listed in ChartMinMaxDefaults; a signal without an entry there has none here.
 */
using System;
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    static class SignalConstants
    {
        public static Dictionary<SignalName, double> signalLowerHwLimits = new Dictionary<SignalName, double>();
        public static Dictionary<SignalName, double> signalUpperHwLimits = new Dictionary<SignalName, double>();

        static SignalConstants()
        {
            foreach (SignalName sn in Enum.GetValues(typeof(SignalName)))
            {
                ChartMinMax cmm;
                try
                {
                    cmm = ChartMinMaxDefaults.getChartMinMax(sn);
                }
                catch (KeyNotFoundException)
                {
                    continue;
                }
                signalLowerHwLimits[sn] = cmm.min;
                signalUpperHwLimits[sn] = cmm.max;
            }
        }
    }
}
