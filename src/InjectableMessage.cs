/*
 * Pairs a message with the moment it becomes due, fixed on the local clock at construction as now
 * plus the delay.
 */
using System;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    class InjectableMessage
    {
        private DateTime timeOfInjection;
        public J1939Msg msg;
        public InjectableMessage(J1939Msg msg, int delayMs)
        {
            this.msg = msg;
            timeOfInjection = DateTime.Now.AddMilliseconds(delayMs);
        }
        public bool IsTime()
        {
            DateTime now = DateTime.Now;
            int result = DateTime.Compare(now, timeOfInjection);
            // Being due exactly at that moment counts as time.
            return result >= 0;
        }
    }
}
