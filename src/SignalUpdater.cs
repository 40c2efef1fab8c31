using SolbeRex.J1939Messaging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SolbeRex.Properties;

namespace SolbeRex
{
    class SignalUpdater : IDisposable
    {
        private Dictionary<SignalName, List<I_SignalHandlerNotificationReceiver>> signals;
        private Dictionary<SignalName, List<MinMaxCurr>> minMaxSignals;
        private ISignalHandler signalHandler;
        private bool signalsDisabled;
        // latest value of each linked signal that arrived while the signals were disabled
        private Dictionary<SignalName, SignalChangedEventArgs> pendingSignals = new Dictionary<SignalName, SignalChangedEventArgs>();
        // the signals written to the CSV recording, null when not recording
        private List<SignalName> recordedSignals;

        public SignalUpdater(ISignalHandler sh)
        {
            signalHandler = sh;
            signals = new Dictionary<SignalName, List<I_SignalHandlerNotificationReceiver>>();
            minMaxSignals = new Dictionary<SignalName, List<MinMaxCurr>>();
            sh.Changed += SignalSource_Changed;
        }

        private void SignalSource_Changed(object sender, EventArgs e)
        {
            ISignalHandler p = sender as ISignalHandler;
            SignalChangedEventArgs cargs = e as SignalChangedEventArgs;

            if (p == null || cargs == null)
            {
                MessageBox.Show("Programming Error!! Invalid event or window.");
                return;
            }

            if (!signals.ContainsKey(cargs.name))
                return;

            if (signalsDisabled)
            {
                lock (pendingSignals)
                    pendingSignals[cargs.name] = cargs;
                return;
            }
                
            foreach (var tb in signals[cargs.name])
            {
                SetText(tb, cargs.signalValue);
                SetValidity(tb, cargs.valueValid);
            }            

            if (!double.IsNaN(cargs.numericValue) && minMaxSignals.ContainsKey(cargs.name))
            {
                foreach (var mm in minMaxSignals[cargs.name])
                {
                    if (!mm.minMaxUpdated)
                        mm.SetCurrValue(cargs.numericValue, DateTime.Now);
                }
            }
        }
       
        public void Add(MinMaxCurr mmc, SignalName name)
        {
            if (minMaxSignals.ContainsKey(name))
                minMaxSignals[name].Add(mmc);
            else
            {
                List<MinMaxCurr> list = new List<MinMaxCurr> { mmc };
                minMaxSignals.Add(name, list);
            }
        }
        public void Add(I_SignalHandlerNotificationReceiver tb, SignalName name)
        {
            if (signals.ContainsKey(name))
                signals[name].Add(tb);
            else
            {
                List<I_SignalHandlerNotificationReceiver> list =
                    new List<I_SignalHandlerNotificationReceiver> { tb };
                signals.Add(name, list);
            }
        }

        // Links the box to the signal it was given with setSignalReceiver
        public void addSignalLink(TextBoxSignalReceiver tb)
        {
            Add(tb, tb.Receiver.Value);
        }

        public void stop()
        {
            Dispose();
        }

        public DateTime TimeNow
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Stops (true) or resumes (false) showing signal values; while stopped the latest value of
        /// each signal is kept for updatePendingSignalsToView.
        /// </summary>
        public void DisableSignals(bool disable)
        {
            signalsDisabled = disable;
        }

        public void updatePendingSignalsToView()
        {
            List<SignalChangedEventArgs> pending;
            lock (pendingSignals)
            {
                pending = pendingSignals.Values.ToList();
                pendingSignals.Clear();
            }
            foreach (var cargs in pending)
                foreach (var tb in signals[cargs.name])
                {
                    SetText(tb, cargs.signalValue);
                    SetValidity(tb, cargs.valueValid);
                }
        }

        /// <summary>
        /// New data arrived: shows what is pending (unless disabled) and, while recording, writes a
        /// line with the latest value of each recorded signal.
        /// </summary>
        public void NewSignalsReceivedHandler(ISignalHandler sh)
        {
            if (!signalsDisabled)
                updatePendingSignalsToView();

            List<SignalName> recorded = recordedSignals;
            if (recorded == null || !CsvDataRecorder.IsRecording)
                return;
            Dictionary<SignalName, double> values = sh.getLatestSignalValues();
            double v;
            CsvDataRecorder.WriteLine(recorded.Select(sn => values.TryGetValue(sn, out v) ? v.ToString(CultureInfo.InvariantCulture) : "").ToList());
        }

        /// <summary>
        /// Records the linked signals to a CSV file.
        /// </summary>
        public void StartRecord(string fileName)
        {
            recordedSignals = signals.Keys.ToList();
            CsvDataRecorder.StartRecording(fileName, recordedSignals.Select(sn => sn.ToString()).ToList());
        }

        public void StopRecord()
        {
            CsvDataRecorder.StopRecording();
            recordedSignals = null;
        }

        /// <summary>
        /// Connects the signal handler to the PCAN adapter (J1939: extended ids, the baud rate of
        /// the settings) and, once it is open, shows the signals again (with those that came meanwhile);
        /// false when the adapter does not open.
        /// </summary>
        public bool ListenSignals()
        {
            bool connected = ((SignalHandler)signalHandler).ConnectListener(new J1939Init { baudrate = Settings.Default.baudrate, extendedMode = true });
            if (connected)
            {
                DisableSignals(false);
                updatePendingSignalsToView();
            }
            return connected;
        }

        private void SetText(I_SignalReceiver objToSet, string text)
        {
            objToSet.SetText(text);
            
        }

        private void SetValidity(I_ValidityReceiver vr, bool valueValid)
        {
            vr.SetValidity(valueValid);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (signalHandler != null)
                        ((SignalHandler)signalHandler).Changed -= SignalSource_Changed;
                }

                disposedValue = true;
            }
        }
      
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
