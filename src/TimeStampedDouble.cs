/*
 * Holds a double together with the local time it was created; callers can move the stamp through
 * TimeStamp and ask how old the value is, either against a fixed time or as a span measured from
 * now.
 */
using System;

namespace SolbeRex
{
    class TimeStampedDouble
    {
        DateTime t;
        double value;

        public TimeStampedDouble(double value)
        {
            this.value = value;
            this.t = DateTime.Now;
        }

        /// <summary>
        /// Value of a two-byte little-endian signal.
        /// </summary>
        public TimeStampedDouble(byte lo, byte hi) : this(lo | hi << 8)
        {
        }

        /// <summary>
        /// True only when the stamp is strictly earlier than t, so an equal time does not count as
        /// older.
        /// </summary>
        public bool isOlderThan(DateTime t)
        {
            return this.t < t;
        }

        public bool isOlderThan(TimeSpan span)
        {
            return DateTime.Now - this.t > span;
        }

        public DateTime TimeStamp
        {
            get
            {
                return t;
            }
            set
            {
                t = value;
            }
        }

        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public TimeSpan Age
        {
            get
            {
                return DateTime.Now - this.t;
            }
        }
    }
}
