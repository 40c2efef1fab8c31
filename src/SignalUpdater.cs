using SolbeRex.J1939Messaging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRex
{
    class SignalUpdater : IDisposable
    {
        private Dictionary<SignalName, List<I_SignalHandlerNotificationReceiver>> signals;
        private Dictionary<SignalName, List<MinMaxCurr>> minMaxSignals;
        private ISignalHandler signalHandler;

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
