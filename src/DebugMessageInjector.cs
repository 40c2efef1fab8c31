/*
 * Holds one process-wide, lock-guarded list of messages, each due at its own delay after being
 * added. Get hands back the head of the list once it is due, and Stop permanently blocks further
 * additions.
 */
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    // Implements a queue for messages during the diagnostic tool debug routine, injecting J1939 messages
    // at a desired time interval
    class DebugMessageInjector
    {
        public static bool IsStopped { get; private set; } = false; // Prevents future additions to the queue
        static object lockObject = new object();

        static readonly List<InjectableMessage> injections = new List<InjectableMessage>();

        // Signal the debug flow that no more debug messages are coming
        internal static void Stop()
        {
            IsStopped = true;
        }

        // Add message to the DebugMessageInjector queue
        internal static void Add(J1939Msg j1939Msg, int delayMs)
        {
            if (IsStopped)
                return;
            InjectableMessage m = new InjectableMessage(j1939Msg, delayMs);
            lock (lockObject)
            {
                injections.Add(m);
            }
        }

        // Determines and returns the next injectable message to be sent out
        // Making sure to pop it off the queue in the process
        internal static J1939Msg Get()
        {
            lock (lockObject)
            {
                // Timestamp determines when in SYNCHRONIZED time we send them back
                foreach (InjectableMessage injectable in injections)
                {
                    // Only the head is ever checked, so with A added at 500 ms and then B at 0 ms,
                    // B waits until A is due.
                    if (!injectable.IsTime())
                        break;
                    // Grab the first message in the list that we are ready to send
                    injections.RemoveAt(0);
                    // Returning right after RemoveAt leaves the foreach before its enumerator can
                    // notice the change and throw.
                    return injectable.msg;
                }
                // Null means the list is empty or its head is not yet due.
                return null;
            }
        }
    }
}
