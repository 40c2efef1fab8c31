/*
 * Looks up localized UI strings by name from a shared ResourceManager. When a string is absent it
 * falls back to English, and finally to the name plus "??". SetResMan must run first: it installs
 * the manager and culture, publishes the manager to CloudGlobal.ResMan and clears the record of
 * missing names. getStr and SwitchLanguage share one lock, so a lookup sees a single culture
 * throughout. The first miss for a name reloads the manager from CloudGlobal.ResMan, retries, and
 * reports the gap unless the name is on the ignore list. Later misses for the same name go
 * straight to English without another report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;

namespace SolbeRex
    {
    public static class MyResMan 
        {
        
        /// <summary>
        /// Starts null, so SetResMan must run before getStr; getStr may also replace it with
        /// CloudGlobal.ResMan on a first miss.
        /// </summary>
        private static System.Resources.ResourceManager res_man;
        /// <summary>
        /// Culture used for every first lookup; set by SetResMan and changed by SwitchLanguage.
        /// </summary>
        static private System.Globalization.CultureInfo cul;
        /// <summary>
        /// Specific English culture used for fallback lookups when a string is absent in cul.
        /// </summary>
        static private System.Globalization.CultureInfo defCul = System.Globalization.CultureInfo.CreateSpecificCulture ("en");
        /// <summary>
        /// Names that already missed in cul once; a name here skips the reload and the report, and
        /// only SetResMan empties the list.
        /// </summary>
        static private List<string> missing = new List<string> ();
        /// <summary>
        /// Filled lazily by MissingLanguageItemIgnoreList and never cleared.
        /// </summary>
        static private List<string> ignoreMissing = new List<string> ();
        /// <summary>
        /// Guards cul, res_man and both lists during getStr and SwitchLanguage.
        /// </summary>
        static private object lockObj = new object ();

        /// <summary>
        /// Returns the string for strName, or strName with "??" appended when neither cul nor
        /// English has it. When the result starts with "!!", every "!!" in it is removed, so
        /// "!!Start" becomes "Start".
        /// </summary>
        public static string getStr (string strName)
            {
            string ret;

            System.Threading.Monitor.Enter(lockObj);
            // The try/finally releases the lock on the early returns and on any exception from a
            // lookup.
            try
                {
                ret = res_man.GetString (strName, cul);
                if (ret == null)
                    {
                    // A repeat miss skips the reload and the report and answers from English
                    // directly.
                    if (missing.Contains (strName))
                        {
                        ret = res_man.GetString (strName, defCul);
                        return (ret == null ? strName + "??" : ret.StartsWith ("!!") ? ret.Replace ("!!", "") : ret);
                        }

                    missing.Add (strName);

                    // Reloads from CloudGlobal.ResMan, which SetResMan keeps in step, then retries
                    // in cul once before falling back.
                    res_man = CloudGlobal.ResMan;

                    ret = res_man.GetString (strName, cul);

                    if (ret == null)
                        {
                        var ignoreList = MissingLanguageItemIgnoreList ();

                        // Names on the ignore list get the same English fallback silently; all
                        // others are also written to the debug output and passed to
                        // CloudGlobal.ErrorDialogOk.
                        if (ignoreList.Contains (strName) == false)
                            {
                            // fall back on english as default
                            ret = res_man.GetString (strName, defCul);

                            if (ret != null)
                                {
                                if (ret.StartsWith ("!!"))
                                    {
                                    ret = ret.Replace ("!!", "");
                                    }
                                }

                            Debug.WriteLine ("Language item: " + strName + "." + CultureInfo.CurrentCulture.ToString () + " is missing from resource file");
                            // The message names CultureInfo.CurrentCulture, which can differ from
                            // cul after SwitchLanguage.
                            CloudGlobal.ErrorDialogOk ("Language item: " + strName + "." + CultureInfo.CurrentCulture.ToString () + " is missing from resource file");
                            }
                        else
                            {
                            // fall back on english as default
                            ret = res_man.GetString (strName, defCul);

                            if (ret != null)
                                {
                                if (ret.StartsWith ("!!"))
                                    {
                                    ret = ret.Replace ("!!", "");
                                    }
                                }
                            }
                        }

                    // Still null when English has no entry either, so the name plus "??" is
                    // returned instead of null.
                    if (ret == null)
                        {
                        return (strName + "??");
                        }
                    }

                // Reached on a direct hit in cul or after a fallback; the fallback paths already
                // removed the markers, so this step matters for the direct hit.
                if (ret.StartsWith ("!!"))
                    {
                    ret = ret.Replace ("!!", "");
                    }
                }
            finally
                {
                System.Threading.Monitor.Exit (lockObj);
                }

            return (ret);
            }

        /// <summary>
        /// Installs rm as the manager and takes the thread's current culture as cul.
        /// </summary>
        internal static void SetResMan (ResourceManager rm)
            {
            res_man = rm;

            cul = System.Globalization.CultureInfo.CurrentCulture;

            // A neutral "fr" culture is swapped for the specific culture CreateSpecificCulture
            // derives from it; other cultures are kept as they are.
            if (cul.ToString () == "fr")
                {
                cul = System.Globalization.CultureInfo.CreateSpecificCulture ("fr");
                }

            // Published so that getStr's reload on a first miss finds this same manager.
            CloudGlobal.ResMan = rm;

            // Forgetting earlier misses lets each name be retried and reported once against the
            // new manager.
            missing.Clear ();
            }


        /// <summary>
        /// Takes the lock so that a running getStr finishes with one culture; newLanguage must be a
        /// culture name that CreateSpecificCulture accepts.
        /// </summary>
        internal static void SwitchLanguage (string newLanguage)
            {
            System.Threading.Monitor.Enter (lockObj);
            cul = System.Globalization.CultureInfo.CreateSpecificCulture (newLanguage);
            System.Threading.Monitor.Exit (lockObj);
            }


        /// <summary>
        /// Builds the list on the first call only, because the Count check sees it non-empty
        /// afterwards; its one caller, getStr, holds the lock, so two fills never run at once.
        /// </summary>
        private static List<string> MissingLanguageItemIgnoreList ()
            {
            if (ignoreMissing.Count == 0)
                {
                ignoreMissing.Add ("BaseAddress.Text");
                ignoreMissing.Add ("BaseDest.Text");
                ignoreMissing.Add ("BaseTargetPCBNAddr.Text");
                ignoreMissing.Add ("BaseBarcodeEntedManually.Text");

                ignoreMissing.Add ("SignalNameAFRTarget.Text");
                ignoreMissing.Add ("SignalNameAFRTargetChange.Text");
                ignoreMissing.Add ("SignalNameEngineLoad.Text");
                ignoreMissing.Add ("SignalNameEngineLoadState.Text");
                ignoreMissing.Add ("SignalNameECMCurrentLoad.Text");
                ignoreMissing.Add ("SignalNameAchievedFlow.Text");
                ignoreMissing.Add ("SignalNameEGRFlow.Text");
                ignoreMissing.Add ("SignalNameTargetFlow.Text");
                ignoreMissing.Add ("SignalNameDEF.Text");
                ignoreMissing.Add ("SignalNameEGR_V_1.Text");
                ignoreMissing.Add ("SignalNameEGR_V_2.Text");
                ignoreMissing.Add ("SignalNameEGR_V_3.Text");
                ignoreMissing.Add ("SignalNameEGR_V_4.Text");
                ignoreMissing.Add ("SignalNameEGR_V_5.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress1Open.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress1Closed.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress2Open.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress2Closed.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress3Open.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress3Closed.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress4Open.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress4Closed.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress5Open.Text");
                ignoreMissing.Add ("SignalNameEGRDiffPress5Closed.Text");
                ignoreMissing.Add ("SignalNameValveCh1EGRAsper2019.Text");
                ignoreMissing.Add ("SignalNameValveCh1AsCleanSensor.Text");
                ignoreMissing.Add ("SignalNameValveCh1DirtierSensor.Text");
                ignoreMissing.Add ("SignalNameValveCh234EGRAsper2019.Text");
                ignoreMissing.Add ("SignalNameValveCh234AsCleanSensor.Text");
                ignoreMissing.Add ("SignalNameValveCh234DirtierSensor.Text");
                ignoreMissing.Add ("SignalNameEGRChosen.Text");
                ignoreMissing.Add ("SignalNameDiffPressChannel.Text");
                ignoreMissing.Add ("SignalNameDiffPressValue.Text");
                ignoreMissing.Add ("SignalNameSootAmount.Text");
                ignoreMissing.Add ("SignalNameSootState.Text");
                ignoreMissing.Add ("SignalNameSootLimit.Text");
                ignoreMissing.Add ("SignalNameECMTimingBurnRate.Text");
                ignoreMissing.Add ("SignalNameBoost.Text");
                ignoreMissing.Add ("SignalNameDPFStatus.Text");
                ignoreMissing.Add ("SignalNameNOxMassp.Text");
                ignoreMissing.Add ("SignalNameAfterDownstreamNOx.Text");
                ignoreMissing.Add ("SignalNameDuringLeftNOx.Text");
                ignoreMissing.Add ("SignalNameDuringRightNOx.Text");
                ignoreMissing.Add ("SignalNameSCR1Temperature.Text");
                ignoreMissing.Add ("SignalNameSCR2Temperature.Text");
                ignoreMissing.Add ("SignalNameSCR3Temperature.Text");
                ignoreMissing.Add ("SignalNameSCR4Temperature.Text");
                ignoreMissing.Add ("WaitingForLoggingUpdateAppMessage.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPSITag.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPSILabel.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPSTag.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPSLabel.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPLeftRightDeltaTag.Text");
                ignoreMissing.Add ("ConfigurationPanel:CalibrationBankOffsetPLeftRightDeltaLabel.Text");
                ignoreMissing.Add ("SignalNameNH3Ratio.Text");
                ignoreMissing.Add ("SignalNameNH3Ratio2.Text");
                }

            return ignoreMissing;
            }
        }
    }
