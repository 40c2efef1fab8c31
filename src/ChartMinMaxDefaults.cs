/*
 * A fixed lookup of default Y-axis ranges for each bus signal, read by the graph whenever it sets
 * a Y range. Inlet and outlet gas sensor signals share the same ranges. Status fields get small
 * ranges: 0-3 for two-bit states and 0-31 for failure mode identifiers. Dosing, vehicle and pump
 * signals follow. Lookups work by enum or by the readable name that J1939Messaging converts back
 * to the enum.
 */
using System.Collections.Generic;

namespace SolbeRex
{
    class ChartMinMaxDefaults
    {
        /// <summary>
        /// readonly fixes only the reference, and the dictionary itself can still be changed. A
        /// repeated key in this initializer makes Add throw when the type is first used.
        /// </summary>
        private static readonly Dictionary<J1939Messaging.SignalName, ChartMinMax> dict = new Dictionary<J1939Messaging.SignalName, ChartMinMax>() {
            {J1939Messaging.SignalName.MAF, new ChartMinMax(0, 3000) },

            {J1939Messaging.SignalName.NOx_in, new ChartMinMax(0, 3020) },
            {J1939Messaging.SignalName.O2perc_in, new ChartMinMax(0, 21) },
            {J1939Messaging.SignalName.gasSensPowValid_in, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensTempValid_in, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensNoxRead_in, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensO2Read_in, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.heaterMode_in, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.HeaterFMI_in, new ChartMinMax(0, 31) },
            {J1939Messaging.SignalName.O2FMI_in, new ChartMinMax(0, 31) },
            {J1939Messaging.SignalName.NOxFMI_in, new ChartMinMax(0, 31) },

            {J1939Messaging.SignalName.NOx_out, new ChartMinMax(0, 3020) },
            {J1939Messaging.SignalName.O2perc_out, new ChartMinMax(0, 21) },
            {J1939Messaging.SignalName.gasSensPowValid_out, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensTempValid_out, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensNoxRead_out, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.gasSensO2Read_out, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.heaterMode_out, new ChartMinMax(0, 3) },
            {J1939Messaging.SignalName.HeaterFMI_out, new ChartMinMax(0, 31) },
            {J1939Messaging.SignalName.O2FMI_out, new ChartMinMax(0, 31) },
            {J1939Messaging.SignalName.NOxFMI_out, new ChartMinMax(0, 31) },

            { J1939Messaging.SignalName.NOx_ratio, new ChartMinMax(0,100) },

            { J1939Messaging.SignalName.BackPressure, new ChartMinMax(0,200) },
            { J1939Messaging.SignalName.ExhaustTemp, new ChartMinMax(0,800) },
            { J1939Messaging.SignalName.UreaInd, new ChartMinMax(0,2) },
            { J1939Messaging.SignalName.UreaTemp, new ChartMinMax(-40,130) },
            { J1939Messaging.SignalName.UreaLevelAdc, new ChartMinMax(0,1023) },
            { J1939Messaging.SignalName.UreaLevelPerc, new ChartMinMax(0,100) },
            { J1939Messaging.SignalName.BatVoltage, new ChartMinMax(0,32) },
            { J1939Messaging.SignalName.FlowRateMlPerH, new ChartMinMax(0,7500) },
            { J1939Messaging.SignalName.PcbTemp, new ChartMinMax(-40,125) },
            { J1939Messaging.SignalName.DiagTotalUrea, new ChartMinMax(0,1000) },

            { J1939Messaging.SignalName.VehicBaroPress, new ChartMinMax(0,125) },
            { J1939Messaging.SignalName.VehicIntManifPress, new ChartMinMax(0,50) },
            { J1939Messaging.SignalName.VehicEngTorqPerc, new ChartMinMax(0,125) },
            { J1939Messaging.SignalName.VehicManifTemp, new ChartMinMax(-40,210) },
            { J1939Messaging.SignalName.VehicEngRpm, new ChartMinMax(0,4000) },
            { J1939Messaging.SignalName.VehicTorqMode, new ChartMinMax(0,15) },
            { J1939Messaging.SignalName.VehicEngTemp, new ChartMinMax(-20,120) },
            { J1939Messaging.SignalName.AveNoxRatio, new ChartMinMax(0,120) },
            { J1939Messaging.SignalName.PumpCyclMinPress, new ChartMinMax(0,10000) },
            { J1939Messaging.SignalName.PumpCyclMaxPress, new ChartMinMax(0,10000) },
            { J1939Messaging.SignalName.PumpCyclRiseEdgPos, new ChartMinMax(0,255) },
            { J1939Messaging.SignalName.PumpCyclFallEdgPos, new ChartMinMax(0,255) },
            { J1939Messaging.SignalName.PumpInternalPressure, new ChartMinMax(0,10000) },
            
            { J1939Messaging.SignalName.G3UreaConcentration, new ChartMinMax(0,100) },
            { J1939Messaging.SignalName.G3BatVoltage, new ChartMinMax(0,30) },
            { J1939Messaging.SignalName.G3PcbTemp, new ChartMinMax(0,100) },
            { J1939Messaging.SignalName.G3PumpInternalPressure, new ChartMinMax(0,10000) },
            { J1939Messaging.SignalName.G3FlowRateMlPerH, new ChartMinMax(0,5000) },
        };

        // Get min and max for a signal
        internal static ChartMinMax getChartMinMax(J1939Messaging.SignalName name)
        {
            // The indexer throws KeyNotFoundException for a signal without an entry, so every
            // signal that gets plotted needs an entry in dict.
            return dict[name];
        }
        internal static ChartMinMax getChartMinMax(string readableName)
        {
            // The readable name must convert to a signal present in dict, or the lookup above
            // throws.
            return getChartMinMax( J1939Messaging.SignalNameToStr.ConvertStr2sn(readableName));
        }
    }

}
