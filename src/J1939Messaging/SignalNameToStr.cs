/*
 * Maps SignalName enum values to signal definition name strings and back, using one static
 * dictionary. Convert looks a value up. For a value absent from the table it throws on the first
 * request only and records the value, so later requests for it return an empty string.
 * ConvertStr2sn scans the same table for a matching string. Both directions read dict, so a new
 * enum value needs an entry here.
 */
using System;
using NoxBuster;
using System.Collections.Generic;


namespace SolbeRex.J1939Messaging
{
    public static class SignalNameToStr
    {

        /// <summary>
        /// Returns the mapped string. An empty string comes back both for entries mapped to ""
        /// (such as the Diag and pump identity fields) and for a missing value asked for a second
        /// time, so a caller cannot tell these cases apart from the result.
        /// </summary>
        public static string Convert(SignalName sn)
        {
            // The table is readonly and nothing here changes it, so once ContainsKey succeeds the
            // indexer lookup on the next line succeeds too.
            if (dict.ContainsKey(sn))
            {
                return dict[sn];
            }
            else
            {
                // The first request for an unmapped value records it and throws; asking for the
                // same missing value again returns "" without an exception.
                if (listOfMissingNames.Contains(sn) == false)
                {
                    listOfMissingNames.Add(sn); // this is so we only throw the exception once.
                    throw new Exception("There is no enum value " + sn.ToString() + " in the dictionary mapping enum signal names to signal_def names");
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The reverse of Convert: the first signal with this readable name, INVALID_OR_NONE when
        /// none has it.
        /// </summary>
        public static SignalName ConvertStr2sn(string str)
        {
            // A linear scan over the table. Several keys share one string: FlowRateMlPerH and
            // G3FlowRateMlPerH both map to "sigFlowRateMlPerH", and likewise for battery voltage,
            // PCB temperature and internal pressure. Which key comes back therefore depends on the
            // dictionary's enumeration order, and an empty str matches whichever ""-mapped entry
            // is met first.
            foreach (var kv in dict)
            {
                if (kv.Value == str)
                    return kv.Key;
            }
            // Reached when no entry carries str. Null input also ends here, because every value in
            // the table is a non-null literal.
            return SignalName.INVALID_OR_NONE;
        }

        /// <summary>
        /// Holds values already reported as missing. It is shared by all callers and only grows.
        /// </summary>
        private static List<SignalName> listOfMissingNames = new List<SignalName>();


        /// <summary>
        /// Keys must be unique, because a repeated key makes the collection initializer throw
        /// during static initialization, and every later use of this class then fails. Entries
        /// mapped to "" have no signal definition name. Several G3 entries reuse the strings of
        /// their non-G3 counterparts.
        /// </summary>
        private static readonly Dictionary<SignalName, String> dict = new Dictionary<SignalName, String>()
        {
            {SignalName.INVALID_OR_NONE, "" },
            { SignalName.MAF,                   "sigMAF"                    },
            { SignalName.NOx_in,                "sigNOx_in"              },
            { SignalName.O2perc_in,             "sigO2perc_in"        },
            { SignalName.gasSensPowValid_in,    "siggasSensPowValid_in"     },
            { SignalName.gasSensTempValid_in,   "siggasSensTempValid_in"    },
            { SignalName.gasSensNoxRead_in,     "siggasSensNoxRead_in"      },
            { SignalName.gasSensO2Read_in,      "siggasSensO2Read_in"       },
            { SignalName.heaterMode_in,         "sigheaterMode_in"          },
            { SignalName.HeaterFMI_in,          "sigHeaterFMI_in"           },
            { SignalName.O2FMI_in,              "sigO2FMI_in"               },
            { SignalName.NOxFMI_in,             "sigNOxFMI_in"              },
            { SignalName.NOx_out,             "sigNOx_out"                   },
            { SignalName.O2perc_out,            "sigO2perc_out"             },
            { SignalName.gasSensPowValid_out,   "siggasSensPowValid_out"    },
            { SignalName.gasSensTempValid_out , "siggasSensTempValid_out"   },
            { SignalName.gasSensNoxRead_out   , "siggasSensNoxRead_out"     },
            { SignalName.gasSensO2Read_out    , "siggasSensO2Read_out"      },
            { SignalName.heaterMode_out       , "sigheaterMode_out"         },
            { SignalName.HeaterFMI_out        , "sigHeaterFMI_out"          },
            { SignalName.O2FMI_out            , "sigO2FMI_out"              },
            { SignalName.NOxFMI_out           , "sigNOxFMI_out"             },
            { SignalName.NOx_ratio            , "sigNOx_ratio"              },
            { SignalName.BackPressure         , "sigBackPressure"           },
            { SignalName.ExhaustTemp          , "sigExhaustTemp"            },
            { SignalName.UreaInd              , "sigUreaInd"                },
            { SignalName.UreaTemp             , "sigUreaTemp"               },
            { SignalName.UreaLevelAdc         , "sigUreaLevelAdc"           },
            { SignalName.UreaLevelPerc        , "sigUreaLevelPerc"          },
            { SignalName.BatVoltage           , "sigBatVoltage"             },
            { SignalName.FlowRateMlPerH       , "sigFlowRateMlPerH"         },
            { SignalName.PcbTemp              , "sigPcbTemp"                },
            { SignalName.DiagPumpProdDate     , ""                          },
            { SignalName.DiagPumpState        , ""                          },
            { SignalName.DiagRunHours         , ""                          },
            { SignalName.DiagScrSize          , ""                          },
            { SignalName.DiagTotalUrea        , "sigDiagTotalUrea"          },
            { SignalName.DiagSwVerApp         , ""                          },
            { SignalName.DiagSwVerCustBtl     , ""                          },
            { SignalName.DiagSwVerEmitBtl     , ""                          },
            { SignalName.DiagSwVerTestApp     , ""                          },
            { SignalName.PumpPartN            , ""                          },
            { SignalName.PumpSerialN          , ""                          },
            { SignalName.PumpType             , ""                          },
            { SignalName.PumpManufacturer     , ""                          },
            { SignalName.VehicBaroPress       , "sigVehicBaroPress"         },
            { SignalName.VehicIntManifPress   , "sigVehicIntManifPress"     },
            { SignalName.VehicEngTorqPerc     , "sigVehicEngTorqPerc"       },
            { SignalName.VehicManifTemp       , "sigVehicManifTemp"         },
            { SignalName.VehicEngRpm          , "sigVehicEngRpm"            },
            { SignalName.VehicTorqMode        , "sigVehicTorqMode"          },
            { SignalName.VehicEngTemp         , "sigVehicEngTemp"           },
            { SignalName.AveNoxRatio          , "sigAveNoxRatio"            },
            { SignalName.PumpCyclMinPress     , "sigPumpCyclMinPress"       },
            { SignalName.PumpCyclMaxPress     , "sigPumpCyclMaxPress"       },
            { SignalName.PumpCyclRiseEdgPos   , "sigPumpCyclRiseEdg"        },
            { SignalName.PumpCyclFallEdgPos   , "sigPumpCyclFallEdg"        },
            { SignalName.PumpInternalPressure , "sigPumpInternalPressure"   },
            { SignalName.G3UreaConcentration  , "sigUreaConcentration"      },
            { SignalName.G3FlowRateMlPerH     , "sigFlowRateMlPerH"         },
            { SignalName.G3BatVoltage         , "sigBatVoltage"             },
            { SignalName.G3PcbTemp            , "sigPcbTemp"                },
            { SignalName.G3DiagPumpState      , ""                          },
            { SignalName.G3HeaterState        , ""                          },
            { SignalName.G3LineHeaterState    , ""                          },
            { SignalName.G3DigiPhysState_1    , ""                          },
            { SignalName.G3DigiPhysState_2    , ""                          },
            { SignalName.G3PumpInternalPressure    , "sigPumpInternalPressure"  },
            { SignalName.ProTorqLimitActive, ""},
            { SignalName.ProTorqLimitTimeToActivation, ""},
        };

    }
}
