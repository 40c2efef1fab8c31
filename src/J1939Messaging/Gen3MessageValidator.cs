using System;
using System.Timers;
using System.Windows.Forms;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// This class is used to see if the response we have gotten on the diag channel
    /// is what we expected. Three results are possible. failure which is indicated 
    /// by timeout or reception of a wrong packet, and success when the correct packet is received. 
    /// </summary>
    internal class Gen3MessageValidator
    {
        public Gen3DiagMsg reqmsg { get; private set; }
        public bool IsStopped { get; private set; } = false;

        public class MessageValidatedEventArgs : EventArgs
        {
            public J1939Msg msg;
            public bool valid;
            public bool StatusErrorFlag;    // the pump answered with a negative response

            public MessageValidatedEventArgs(J1939Msg msg, bool valid)
            {
                this.msg = msg;
                this.valid = valid;
                StatusErrorFlag = msg != null && new Gen3DiagMsg(msg, 8).UDSCmd == Gen3DiagCmd.NegativeResponse;
            }
        }

        /// <summary>
        /// Told of every validation, by any validator.
        /// </summary>
        public static EventHandler<MessageValidatedEventArgs> AnyMessageValidated { get; set; }

        public event EventHandler<MessageValidatedEventArgs> MessageValidated;
        private ISignalHandler signalHandler;
        private System.Timers.Timer timeout;
        private bool wasValidated = false;

        private void OnMessageValidated(J1939Msg msg, bool valid)
        {
            MessageValidatedEventArgs args = new MessageValidatedEventArgs(msg, valid);
            MessageValidated?.Invoke(this, args);
            AnyMessageValidated?.Invoke(this, args);
        }

        public Gen3MessageValidator(Gen3DiagMsg msg, ISignalHandler sh, EventHandler<MessageValidatedEventArgs> MessageValidatedHandler)
        {
            MessageValidated += MessageValidatedHandler;
            IsStopped = false;
            wasValidated = false;
            reqmsg = msg;
            // response timeout
            timeout = new System.Timers.Timer(msg.ResponseTimeOutMs);
            timeout.Elapsed += event_timerTimeout;
            signalHandler = sh;
            signalHandler.PGN_Received_Event += messageReceivedHandler;

            timeout.Start();
        }

        private void event_timerTimeout(object sender, ElapsedEventArgs e)
        {
            if (wasValidated == false)
            {
                OnMessageValidated(null, false);
            }
            Stop();
        }

        private void messageReceivedHandler(object sender, PgnRecvEventArgs e)
        {
            J1939Msg msg = signalHandler.GetMostRecentPgnReceived();
            if (msg == null) return; // nothing to do here.

            // check the destination address is correct
            if (reqmsg.destAddr != 0)
            {
                if (msg.sourceAddr != reqmsg.destAddr)
                {
                    // this message is not what we requested.
                    return;
                }
            }

            byte pduFormat = msg.PF;

            if (pduFormat == reqmsg.PF)
            {
                Stop();
                OnMessageValidated(signalHandler.GetMostRecentPgnReceived(), true);
            }
        }

        public void Stop()
        {
            timeout.Stop();
            wasValidated = true;
            IsStopped = true;
            signalHandler.PGN_Received_Event -= messageReceivedHandler;
        }

        private bool MessageValid(J1939Msg msg)
        {
            if (msg.sourceAddr != reqmsg.destAddr)
            {
                return false;
            }

            return true;
        }
    }
}
