using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// A class that provides services for sending gen3 diagnostic messages to the 
    /// pump. Events are fired when the responses are received/generated.
    /// Can send multiple messages in a streaming fashion.
    /// </summary>
    public static class Gen3DiadMsgSender
    {
        public const int minimumPhysicalMsgIntervalMs = 100;
        public const int messageResponseTimeoutMs = 150;

        private static void pgnReceivedEventHandler(object sender, PgnRecvEventArgs e)
        {
            J1939Msg msg = M3_logger.SignalHandler.PGNs_Received.Last();
            if ((msg.canID & 0x00FFFFFF) != 0x00FF0A19)
            {
                return; // nothing to do here.
            }

        }
        /// <summary>
        /// Create a new generic message validator. This will subscribe to 
        /// MessageReceivedEvents and call MessageValidatedHandler when it sees
        /// its special message.
        /// </summary>
        private static void CreateMessageValidator( Gen3DiagMsg msg,EventHandler<Gen3MessageValidator.MessageValidatedEventArgs> MessageValidatedHandler)
        {
            msgValidator = new Gen3MessageValidator(msg, M3_logger.SignalHandler, MessageValidatedHandler);
        }

        private static void MsgValidator_MessageValidated(object sender, Gen3MessageValidator.MessageValidatedEventArgs e)
        {
        }

        private static Gen3MessageValidator msgValidator = null;
        private static DateTime sendMessageTimeStamp;
        private static Control messageValidationResponseControl = null;
        private static SignalHandler signalHandler = null;

        internal static bool CanSendNew()
        {
            TimeSpan diff = DateTime.Now - sendMessageTimeStamp;

            return (diff.TotalMilliseconds > minimumPhysicalMsgIntervalMs);
        }

        internal static void Send(Gen3DiagMsg msg, EventHandler<Gen3MessageValidator.MessageValidatedEventArgs> MessageValidatedHandler, Control feedbackControl = null)
        {
            SendObject so = new SendObject(msg, MessageValidatedHandler, feedbackControl);

            lock (SendQueueLock)
            {
                SendQueue.Add(so);
            }
        }

        /// <summary>
        /// Pass in the signal handler that we will use to receive messages.
        /// </summary>
        internal static void Open(SignalHandler sh)
        {
            signalHandler = sh;
            SendTimer.Elapsed += SendTimerElapsed;
            SendTimer.Start();
        }

        internal static void Close()
        {
            SendTimer.Stop();
            SendTimer.Elapsed -= SendTimerElapsed;
        }

        private class SendObject
        {
            public Gen3DiagMsg Msg;
            public EventHandler<Gen3MessageValidator.MessageValidatedEventArgs> MessageValidatedHandler;
            public Control FeedbackControl;

            public SendObject(Gen3DiagMsg msg, EventHandler<Gen3MessageValidator.MessageValidatedEventArgs> messageValidatedHandler, Control feedbackControl)
            {
                Msg = msg;
                MessageValidatedHandler = messageValidatedHandler;
                FeedbackControl = feedbackControl;
            }
        }

        private static List<SendObject> SendQueue = new List<SendObject>();
        private static object SendQueueLock= new object();
        private static System.Timers.Timer SendTimer = new System.Timers.Timer(10.0);

        internal static void Send(Gen3DiagMsg msg, Control feedbackControl = null)
        {
            Send(msg, null, feedbackControl);
        }

        /// <summary>
        /// Theory behind this is that we send messages in a streaming fashion
        /// if multiple messages are sent.
        /// This function will be called when the timer elapses.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SendTimerElapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            SendTimer.Interval = 10;
            lock (SendQueueLock)
            {
                // Validator is going to be running while a sent message waits for its response - so don't disturb that
                if (SendQueue.Count > 0 && (msgValidator == null || msgValidator.IsStopped))
                {
                    SendFromTimer(SendQueue[0]);
                    SendQueue.RemoveAt(0);
                }
            }
        }

        private static void SendFromTimer(SendObject so)
        {
            SendTimer.Interval = so.Msg.ResponseTimeOutMs;
            sendMessageTimeStamp = DateTime.Now;
            messageValidationResponseControl = so.FeedbackControl;
            CreateMessageValidator(so.Msg, so.MessageValidatedHandler);
            M3_logger.SignalPgnEvents.Send_New_CM2_CC(so.Msg);
            signalHandler.PGN_Received_Event -= pgnReceivedEventHandler;
            signalHandler.PGN_Received_Event += pgnReceivedEventHandler;
        }

    }
}
