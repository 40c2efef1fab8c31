using System;
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Requested state of each UDA2 valve (ISignalHandler.valveStates). Each change goes to the pump
    /// at once: one DosingSystemControl frame with every valve's two-bit state (valve n in bits 2n and
    /// 2n+1 of the payload, bits of no valve 1).
    /// </summary>
    class ValveStateMap
    {
        readonly Dictionary<ValveSignals, byte> states = new Dictionary<ValveSignals, byte>();
        readonly Func<J1939Msg, bool> send;
        readonly byte sourceAddr;

        public ValveStateMap(Func<J1939Msg, bool> send, byte sourceAddr)
        {
            this.send = send;
            this.sourceAddr = sourceAddr;
        }

        public byte this[ValveSignals valve]
        {
            get
            {
                lock (states)
                    return states[valve];
            }
            set
            {
                byte[] payload = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                lock (states)
                {
                    states[valve] = value;
                    foreach (var s in states)
                    {
                        int bit = 2 * (int)s.Key;
                        payload[bit / 8] = (byte)((payload[bit / 8] & ~(3 << bit % 8)) | ((s.Value & 3) << bit % 8));
                    }
                }
                J1939Msg msg = new J1939Msg(PGN.DosingSystemControl, payload);
                msg.sourceAddr = sourceAddr;
                send(msg);
            }
        }

        public ICollection<ValveSignals> Keys
        {
            get
            {
                lock (states)
                    return new List<ValveSignals>(states.Keys);
            }
        }
    }
}
