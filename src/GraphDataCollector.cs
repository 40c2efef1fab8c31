/*
 * Keeps the list of signals the graph should show and the latest value seen for each.
 * signalSource_AnySignalChanged pulls all latest values from the signal handler and stamps each
 * with the current UTC time. getLastPoint then returns a value only while it is younger than
 * validityPeriod (20 s by default), so stale data drops out of the plot. ActiveSignals can be
 * extended without duplicates, while SetActiveSignals replaces the whole list and raises
 * ActiveSignlsChanged only when the set of signals differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SolbeRex
{
    class GraphDataCollector : IDisposable
    {
        private List<J1939Messaging.SignalName> _activeSignals = new List<J1939Messaging.SignalName>();
        private ISignalHandler signalSource;
        private Dictionary<J1939Messaging.SignalName, TimeStampedDouble> signalLastValue = new Dictionary<J1939Messaging.SignalName, TimeStampedDouble>();

        private Timer timer;
        private TimeSpan validityPeriod;

        public ISignalHandler signalHandler {
            get { return signalSource; }
            private set { signalSource = value; }
        }

        public List<J1939Messaging.SignalName> ActiveSignals {
            get { return _activeSignals; }
            internal set {
                // Iterates over a ToList snapshot because the loop removes already known signals
                // from value itself, so the caller's list is changed. Only the remaining new
                // signals are appended, and no change event is raised.
                foreach (J1939Messaging.SignalName sn in value.ToList())
                {
                    for (int j = 0; j < _activeSignals.Count; j++)
                        if (_activeSignals[j].Equals(sn))
                        {
                            value.Remove(sn);
                            break;
                        }
                }
                if (value.Count == 0)
                    return;
                _activeSignals.AddRange(value);
            }
        }

        public List<string> ActiveSignalNames {
            get {
                return GetActiveSignalNames(_activeSignals);
            }
        }
        private List<string> GetActiveSignalNames(List<J1939Messaging.SignalName> activeSignals) {
            List<string> strSigList = new List<string>();
            foreach (J1939Messaging.SignalName sn in activeSignals)
                strSigList.Add(SolbeRex.J1939Messaging.SignalNameToStr.Convert(sn));

            return strSigList;
        }
        internal GraphDataCollector(ISignalHandler sh)
        {
            this.signalHandler = sh;
            sh.Changed += signalSource_AnySignalChanged;
            this.validityPeriod = new TimeSpan(0, 0, 20);
        }
        internal GraphDataCollector(ISignalHandler sh, TimeSpan validityPeriod)
        {
            this.signalHandler = sh;
            sh.Changed += signalSource_AnySignalChanged;
            this.validityPeriod = validityPeriod;
        }
        public delegate void ChangedEventHandler(object sender, EventArgs e);
        public event ChangedEventHandler ActiveSignlsChanged;

        private void NotifyChanged() {
            if (ActiveSignlsChanged != null)
                ActiveSignlsChanged(this, EventArgs.Empty);
        }
        internal void SetActiveSignals(List<J1939Messaging.SignalName> newActSigList) {
            if (!IsSignalsChanged(newActSigList))
                return;
        
            _activeSignals = newActSigList;
            NotifyChanged();
        }
        /// <summary>
        /// Compares by membership. A different count, or any new signal not found in the current
        /// list, means a change. Example: current [A,B] and new [B,A] have the same count and both
        /// are found, so the result is false.
        /// </summary>
        private bool IsSignalsChanged(List<J1939Messaging.SignalName> newActSigList) {

            if (newActSigList.Count != _activeSignals.Count)
                return true;

            foreach (J1939Messaging.SignalName sn in newActSigList)
            {
                int i = 0;
                for (; i < _activeSignals.Count; i++)
                    if (_activeSignals[i].Equals(sn))
                        break;
                if (i == _activeSignals.Count)
                    return true;
            }
            return false;
        }

        internal bool getLastPoint(J1939Messaging.SignalName sn, out double lastPoint) {

            // If we have never received a value; return false directly
            if (!signalLastValue.ContainsKey(sn)) {

                lastPoint = 0;
                return false;
            }
            // Otherwise; Check if validity is ok
            DateTime validVal = signalLastValue[sn].TimeStamp.Add(this.validityPeriod);
            int result = DateTime.Compare(DateTime.UtcNow, validVal);
            if (result > 0 )
            {
                // Invalid
                lastPoint = 0;
                return false;
            } else 
            {
                // Valid - return it
                lastPoint = signalLastValue[sn].Value;
                return true;
            }
        }
        private void signalSource_AnySignalChanged(object sender, EventArgs e)
        {
            Dictionary<J1939Messaging.SignalName, double> signals = signalHandler.getLatestSignalValues();

            foreach(J1939Messaging.SignalName sn in signals.Keys) {

                // The first sighting of a signal creates its entry, and later sightings overwrite
                // the value and time in place.
                if (!signalLastValue.ContainsKey(sn))
                    signalLastValue.Add(sn, new TimeStampedDouble(signals[sn]));

                signalLastValue[sn].TimeStamp = DateTime.UtcNow;
                signalLastValue[sn].Value = signals[sn];
            }
        }
        public void Dispose()
        {
            _activeSignals.Clear();
            signalLastValue.Clear();

            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        internal void setTimeSpan(TimeSpan validityPeriod)
        {
            this.validityPeriod = validityPeriod;
        }

        internal void record()
        {
        }

        // ---- sample store and settings of the graph window (ChartGraph) ----

        // one stored sample: its time and the valid value of each active signal at that time
        internal class ChartDataLine
        {
            public DateTime SStime;
            public Dictionary<J1939Messaging.SignalName, double> values = new Dictionary<J1939Messaging.SignalName, double>();
        }

        // the stored samples, by row index firstIdx..lastIdx
        internal class ChartDataValues
        {
            private readonly GraphDataCollector owner;
            public List<ChartDataLine> cdl = new List<ChartDataLine>();
            public int firstIdx = 0;
            public int lastIdx { get { return cdl.Count - 1; } }
            public int maxCDLsampleNumber = 100000;

            internal ChartDataValues(GraphDataCollector owner)
            {
                this.owner = owner;
            }

            // NaN when the signal had no valid value in that sample
            public double GetValue(J1939Messaging.SignalName sn, int idx)
            {
                double d;
                return cdl[idx].values.TryGetValue(sn, out d) ? d : double.NaN;
            }

            // stores the current valid value of each active signal as a new row
            public void TakeSample()
            {
                ChartDataLine line = new ChartDataLine() { SStime = DateTime.Now };
                foreach (J1939Messaging.SignalName sn in owner.ActiveSignals)
                {
                    double d;
                    if (owner.getLastPoint(sn, out d))
                        line.values[sn] = d;
                }
                cdl.Add(line);
            }
        }

        private ChartDataValues _cdvs;
        internal ChartDataValues cdvs { get { return _cdvs ?? (_cdvs = new ChartDataValues(this)); } }
        // last row the graph has plotted
        internal int dataCollectionIndex { get; set; } = -1;
        internal int dataCollectionIntervalMilliseconds { get; set; } = 1000;
        internal int maxValuesInSeries { get; set; } = 1000;
        internal bool calculateYAxisLimits { get; set; }
        internal DateTime startTime { get; private set; } = DateTime.Now;
        // samples are stored while this is on (the graph's Record > Start / Stop)
        internal bool doRecord { get; set; }

        // called by the record timer: stores a sample while recording
        internal void AddPoints()
        {
            if (doRecord)
                cdvs.TakeSample();
        }

        internal void ResetPoints()
        {
            cdvs.cdl.Clear();
            dataCollectionIndex = -1;
            startTime = DateTime.Now;
        }

        internal void StopRecord()
        {
            doRecord = false;
        }

        internal bool IsActive()
        {
            return doRecord;
        }

        // the time labels of the X axis go inside the plot, at its bottom
        internal static X_axis_labels_location DetermineXLabelsLocation()
        {
            return X_axis_labels_location.inside_lower;
        }
    }
}
