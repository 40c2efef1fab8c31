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
        }
    }
