/*
 * Names, units and Y-axis scale labels of bus signals for the graph window and the CSV recorder.
 * The short name of a signal is its enum name; a name given as a string may be the short name or
 * the readable signal name of SignalNameToStr. Status signals with a few coded values get a scale:
 * the value boundaries and, for each step, the text of the value it ends at.
 */
using System;
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    static class SignalInfo
    {
        private static readonly Dictionary<SignalName, string> units = new Dictionary<SignalName, string>()
        {
            { SignalName.MAF, "kg/h" },
            { SignalName.NOx_in, "ppm" },
            { SignalName.O2perc_in, "%" },
            { SignalName.NOx_out, "ppm" },
            { SignalName.O2perc_out, "%" },
            { SignalName.NOx_ratio, "%" },
            { SignalName.BackPressure, "kPa" },
            { SignalName.ExhaustTemp, "°C" },
            { SignalName.UreaTemp, "°C" },
            { SignalName.UreaLevelPerc, "%" },
            { SignalName.BatVoltage, "V" },
            { SignalName.FlowRateMlPerH, "ml/h" },
            { SignalName.PcbTemp, "°C" },
            { SignalName.DiagTotalUrea, "l" },
            { SignalName.VehicBaroPress, "kPa" },
            { SignalName.VehicIntManifPress, "kPa" },
            { SignalName.VehicEngTorqPerc, "%" },
            { SignalName.VehicManifTemp, "°C" },
            { SignalName.VehicEngRpm, "rpm" },
            { SignalName.VehicEngTemp, "°C" },
            { SignalName.AveNoxRatio, "%" },
            { SignalName.PumpCyclMinPress, "mbar" },
            { SignalName.PumpCyclMaxPress, "mbar" },
            { SignalName.PumpInternalPressure, "mbar" },
            { SignalName.G3UreaConcentration, "%" },
            { SignalName.G3BatVoltage, "V" },
            { SignalName.G3PcbTemp, "°C" },
            { SignalName.G3PumpInternalPressure, "mbar" },
            { SignalName.G3FlowRateMlPerH, "ml/h" },
        };

        // two-bit J1939 states: 0, 1, 2 (error), 3 (not available)
        private static readonly Tuple<double[], string[]> validityScale = Tuple.Create(
            new double[] { -0.5, 0.5, 1.5, 2.5, 3.5 }, new string[] { "", "No", "Yes", "Error", "N/A" });
        private static readonly Tuple<double[], string[]> onOffScale = Tuple.Create(
            new double[] { -0.5, 0.5, 1.5, 2.5, 3.5 }, new string[] { "", "Off", "On", "Error", "N/A" });

        private static readonly Dictionary<SignalName, Tuple<double[], string[]>> scales = new Dictionary<SignalName, Tuple<double[], string[]>>()
        {
            { SignalName.gasSensPowValid_in, validityScale },
            { SignalName.gasSensTempValid_in, validityScale },
            { SignalName.gasSensNoxRead_in, validityScale },
            { SignalName.gasSensO2Read_in, validityScale },
            { SignalName.heaterMode_in, onOffScale },
            { SignalName.gasSensPowValid_out, validityScale },
            { SignalName.gasSensTempValid_out, validityScale },
            { SignalName.gasSensNoxRead_out, validityScale },
            { SignalName.gasSensO2Read_out, validityScale },
            { SignalName.heaterMode_out, onOffScale },
        };

        public static string GetShortName(SignalName sn)
        {
            return sn.ToString();
        }

        public static string GetShortName(string name)
        {
            SignalName sn;
            return ToSignalName(name, out sn) ? GetShortName(sn) : name;
        }

        public static string GetUnit(string name)
        {
            SignalName sn;
            string unit;
            if (ToSignalName(name, out sn) && units.TryGetValue(sn, out unit))
                return unit;
            return "";
        }

        /// <summary>
        /// null when the signal is plotted as a plain number.
        /// </summary>
        public static Tuple<double[], string[]> GetDataScaleFactor(SignalName sn)
        {
            Tuple<double[], string[]> scale;
            return scales.TryGetValue(sn, out scale) ? scale : null;
        }

        private static bool ToSignalName(string name, out SignalName sn)
        {
            if (Enum.TryParse(name, out sn) && Enum.IsDefined(typeof(SignalName), sn))
                return true;
            sn = SignalNameToStr.ConvertStr2sn(name);
            return sn != SignalName.INVALID_OR_NONE;
        }
    }
}
