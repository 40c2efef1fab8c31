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
        private void SetActiveSignals(List<J1939Messaging.SignalName> newActSigList) {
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
    }
}
