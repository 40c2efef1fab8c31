using System;

namespace SolbeRex
    {
    class MinMaxCurr
        {
        private double __min = double.MaxValue;
        private DateTime __ts_min;
        private double __max = double.MinValue;
        private DateTime __ts_max;
        private double __curr;
        private DateTime __ts_curr;

        public double min (out DateTime ts)
            {
            ts = __ts_min;
            return (__min);
            }

        public double max (out DateTime ts)
            {
            ts = __ts_max;
            return (__max);
            }

        public double curr (out DateTime ts)
            {
            ts = __ts_curr;
            return (__curr);
            }

        public double curr ()
            {
            return (__curr);
            }

        public double min ()
            {
            return (__min);
            }

        public double max ()
            {
            return (__max);
            }

        /// <summary>
        /// While true, SignalUpdater passes no new values to this MinMaxCurr.
        /// </summary>
        public bool minMaxUpdated { get; set; }

        internal void SetCurrValue (double curr, DateTime ts)
            {
            __ts_curr = ts;

            if (curr < __min)
                {
                __min = curr;
                __ts_min = ts;
                }

            if (curr > __max)
                {
                __max = curr;
                __ts_max = ts;
                }

            __curr = curr;
            }

        /// <summary>
        /// Forgets the extremes; the next value starts them again.
        /// </summary>
        public void resetMinMax ()
            {
            __min = double.MaxValue;
            __max = double.MinValue;
            }

        /// <summary>
        /// Takes the number at the start of a shown value (e.g. "13.2 V") as the current value.
        /// </summary>
        public void checkMinMax (string text)
            {
            double value;
            if (Utils.TryParseLeadingNumber (text, out value))
                SetCurrValue (value, DateTime.Now);
            }

        public string fmtMin ()
            {
            return fmt (__min, __min == double.MaxValue, __ts_min);
            }

        public string fmtMax ()
            {
            return fmt (__max, __max == double.MinValue, __ts_max);
            }

        // the value and when it was seen, or "-" before any value
        private static string fmt (double value, bool none, DateTime ts)
            {
            if (none)
                return ("-");
            return (value.ToString ("0.##") + " (" + ts.ToString ("HH:mm:ss") + ")");
            }
        }
    }
