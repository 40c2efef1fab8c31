/*
 * Wraps an already received J1939Msg by taking over its data and exposes gas sensor values as
 * numeric properties plus display strings. Each numeric property decodes its field from that data
 * through the base class's getSignalDouble or getSignalInt on every access, so nothing is cached
 * and a change to the data shows on the next read. The string properties call their numeric
 * counterparts and either format the value or replace it with fixed text once it reaches a limit.
 * The three fault-mode properties pass their byte to getFMI to get a description.
 */
using System;

namespace SolbeRex.J1939Messaging
{
    class J1939MsgGasSensorInOut: J1939Msg
    {
        /// <summary>
        /// Placeholder text returned by the power, temperature, raw-reading and heater-control
        /// string properties when their value reaches its limit.
        /// </summary>
        private const string InvalidInput = "...";
        /// <summary>
        /// Reuses msg.payload instead of building a new frame; every property below decodes from it on
        /// demand.
        /// </summary>
        public J1939MsgGasSensorInOut(J1939Msg msg)
        {
            this.payload = msg.payload;
        }
        private enum GasSensInRange
        {
            NotInRange = 0,
            InRange = 1,
            Error = 2,
            NotAvailable = 3
        }

        private enum GasSensStab
        {
            NotStable = 0,
            Stable = 1,
            Error = 2,
            NotAvailable = 3
        }

        private enum GasSensHeater
        {
            Automatic=0,
            Preheat2=1,
            Preheat1=2,
            Off=3
        }

        public double NOx
        {
            get
            {
                // No range check is done here; NOxValid and NOxStr decide whether and how the
                // value is shown.
                return getSignalDouble(3, 1, 0.25, 0);
            }
        }

        public string NOxStr
        {
            get
            {
                // Read once so the limit test and the formatting use the same decoded value.
                double nox= NOx;
                // A valid value at or above 400 is shown as "400.0", so 412.25 displays as
                // "400.0", while 87.5 formats as "87.5" through the "0.0" pattern below.
                if (NOxValid && nox >= 400)
                    return "400.0";
                return NOxValid ? nox.ToString("0.0"): "...";
            }
        }

        public bool NOxValid
        {
            get
            {
                // Only a zero result from getSignalInt(2, 3, 0) counts as valid. Any other value
                // hides NOx in NOxStr and also replaces the O2 text in o2percstr.
                return getSignalInt(2, 3,0)== 0;
            }
        }

        public double o2perc
        {
            get
            {
                return getSignalDouble(7, 2, 0.25, 0);
        }
        }

        public string o2percstr
        {
            get
            {
                
                // O2 text depends on the NOx validity flag, not on an O2 flag of its own. When NOx
                // is invalid, it is always "25.0" whatever o2perc decodes to.
                return !NOxValid ? "25.0": o2perc.ToString("0.0");
            }
        }

        public int gasSensPow
        {
            get
            {
                return getSignalInt(9, 2,0);
            }
        }

        public string gasSensPowStr
        {
            get
            {
                // Values of 8000 or more show InvalidInput. Lower values are formatted with one
                // decimal, so 1234 becomes "1234.0".
                return gasSensPow < 8000 ? gasSensPow.ToString("0.0") : InvalidInput;
            }
        }

        public int gasSensTemp
        {
            get
            {
                // Unlike the other integer reads in this class, this one passes -40 as its third
                // argument.
                return getSignalInt(11, 1, -40);
            }
        }

        public string gasSensTempStr
        {
            get
            {
                // A decoded temperature of 250 or more is replaced by InvalidInput.
                return gasSensTemp < 250 ? gasSensTemp.ToString() : InvalidInput;
            }
        }

        public int gasSensNoxRead
        {
            get
            {
                return getSignalInt(13, 2);
            }
        }

        public string gasSensNoxReadStr
        {
            get
            {
                // Readings at or above 0x627f show InvalidInput. The O2 reading and heater control
                // use the same limit.
                return gasSensNoxRead < 0x627f ? gasSensNoxRead.ToString() : InvalidInput;
            }
        }

        public int gasSensO2Read
        {
            get
            {
                return getSignalInt(15, 2);
            }
        }

        public string gasSensO2ReadStr
        {
            get
            {
                return gasSensO2Read < 0x627f? gasSensO2Read.ToString() : InvalidInput;
            }
        }

        public int heaterContr
        {
            get
            {
                return getSignalInt(17, 2);
            }
        }

        public string heaterContrStr
        {
            get
            {
                return heaterContr < 0x627f ? heaterContr.ToString() : InvalidInput;
            }
        }

        public int HeaterFMI
        {
            get
            {
                // The heater, O2 and NOx fault-mode values come from single bytes read with
                // arguments 19, 20 and 21. Each is turned into text by getFMI.
                return getSignalInt(19, 1);
            }
        }

        public string HeaterFMIStr
        {
            get
            {
                // The cast keeps only the low byte of the int before the lookup.
                return getFMI((byte)HeaterFMI);
            }
        }

        public int O2FMI
        {
            get
            {
                return getSignalInt(20, 1);
            }
        }

        public string O2FMIStr
        {
            get
            {
                return getFMI((byte)O2FMI);
            }
        }

        public int NOxFMI
        {
            get
            {
                return getSignalInt(21, 1);
            }
        }

        public string NOxFMIStr
        {
            get
            {
                return getFMI((byte)NOxFMI);
            }
        }
        /// <summary>
        /// Looks up the description for a fault-mode code. Codes with no case return "Not
        /// available": 0x09 to 0x0E, and everything above 0x13.
        /// </summary>
        private string getFMI(byte fmiCode)
        {
            switch (fmiCode)
            {
                case 0x00:
                    return "Data Valid But Above Normal Operational Range—Most Severe Level";
                case 0x01:
                    return "Data Valid But Bellow Normal Operational Range—Most Severe Level";
                case 0x02:
                    return "Data Erratic; Intermittent or Incorrect";
                case 0x03:
                    return "Voltage Above Normal or Shorted High";
                case 0x04:
                    return "Voltage Bellow Normal or Shorted Low";
                case 0x05:
                    return "Current Bellow Normal or Open Circuit";
                case 0x06:
                    return "Current Above Normal or Grounded Circuit";
                case 0x07:
                    return "Mechanical System Not Responding or Out of Adjustment";
                case 0x08:
                    return "Abnormal Frequency, Pulse Width, or Period";
                case 0x0F:
                    return "Data Valid But Above Normal Operational Range-Least Severe Level";
                case 0x10:
                    return "Data Valid But Above Normal Operational Range-Moderately Severe Level";
                case 0x11:
                    return "Data Valid But Below Normal Operational Range-Least Severe Level";
                case 0x12:
                    return "Data Valid But Below Normal Operational Range—Moderately Severe Level";
                case 0x13:
                    return "Received Network Data In Error";
                default:
                    return "Not available";
            }
}
    }
}
