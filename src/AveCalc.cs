/*
 * Keeps a running mean of the values added within a sliding time window. Each Add appends a
 * timestamped value, adds it to a running sum, then drops expired values from the front of the
 * list. This works because values are appended oldest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolbeRex
{
    class AveCalc
    {
        private const int maxRemovalCountBeforeRecalc = 5000;
        private TimeSpan timeSpan;
        double sumOfAllValues;
        List<TimeStampedDouble> valueList;
        int removalCount;
        DateTime firstAddTime;
        public AveCalc(TimeSpan averagingTime)
        {
            timeSpan = averagingTime;
            valueList = new List<TimeStampedDouble>();
        }
        public TimeSpan OldestItem()
        {
            return DateTime.Now - valueList[0].TimeStamp;
        }

        public void Add(double value)
        {
            TimeStampedDouble tsd = new TimeStampedDouble(value);
            if (firstAddTime == default(DateTime))
                firstAddTime = tsd.TimeStamp;
            sumOfAllValues += value;
            valueList.Add(tsd);
            RemoveOldValues();
        }
        public double Value
        {
            get { return GetAve(); }
        }
        /// <summary>
        /// Time since the first value was added (zero before that).
        /// </summary>
        public TimeSpan CalcAveTimeSpent
        {
            get { return firstAddTime == default(DateTime) ? TimeSpan.Zero : DateTime.Now - firstAddTime; }
        }
        public double CalcAveTimeSpentMinutes
        {
            get { return CalcAveTimeSpent.TotalMinutes; }
        }
        public double GetAve()
        {
            if (0 == valueList.Count)
                return 0.0;
            return sumOfAllValues / valueList.Count;
        }
        private void RemoveOldValues()
        {
            int removeIdx = 0;
            foreach (var tsdouble in valueList)
            {
                // Stops at the first unexpired value. For example, with 2, 4 and 6 held the mean
                // is 12 / 3 = 4, and once 2 expires it is 10 / 2 = 5.
                if (tsdouble.Age.TotalSeconds > timeSpan.TotalSeconds)
                {
                    ++removeIdx;
                    ++removalCount;
                    sumOfAllValues -= tsdouble.Value;
                    continue;
                }
                break; // there's nothing else to remove
            }
            valueList.RemoveRange(0, removeIdx);
            // Re-summing every 5000 removals stops rounding error from repeated subtraction piling
            // up in the running sum.
            if (removalCount > maxRemovalCountBeforeRecalc)
            {
                double sum = 0.0;
                foreach (var val in valueList)
                    sum += val.Value;
                sumOfAllValues = sum;
                removalCount = 0;
            }
        }
    }
}
