/*
 * Dispatches each received message to the handlers registered for its PGN. While NotifyPgnReceived
 * runs, add and remove requests are parked in toAdd and toRemove and applied once dispatch ends.
 * This way no handler list is changed while it is being enumerated, which would throw. Handlers
 * under SP_PGN or GD_PGN are called for every message, not just matching ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    class PgnNotifier
    {
        public delegate void PgnEventHandler(object sender, PgnRecvEventArgs e);
        private bool notifyPgnOngoing = false;

        private List<Tuple<PGN, PgnEventHandler>> toRemove = new List<Tuple<PGN, PgnEventHandler>>();
        private List<Tuple<PGN, PgnEventHandler>> toAdd = new List<Tuple<PGN, PgnEventHandler>>();
        private Dictionary<PGN, List<PgnEventHandler>> pgnRecvEventDict;

        public PgnNotifier()
        {
            pgnRecvEventDict = new Dictionary<PGN, List<PgnEventHandler>>();
        }

        public void PgnEventAdd(PGN pgn, PgnEventHandler eh)
        {
            if (notifyPgnOngoing == true)
            {
                toRemove.Remove(new Tuple<PGN, PgnEventHandler>(pgn, eh));
                toAdd.Add(new Tuple<PGN, PgnEventHandler>(pgn, eh));
                return;
            }

            if (pgnRecvEventDict.ContainsKey(pgn) == false)
                pgnRecvEventDict[pgn] = new List<PgnEventHandler>();

            List<PgnEventHandler> pehList = pgnRecvEventDict[pgn];
            // A handler already in the list for this PGN is not added again.
            if (pehList.Contains(eh) == false)
                pehList.Add(eh);
        }

        public void PgnEventRemove(PGN pgn, PgnEventHandler eh)
        {
            if (notifyPgnOngoing == true)
            {
                toAdd.Remove(new Tuple<PGN, PgnEventHandler>(pgn, eh));
                toRemove.Add(new Tuple<PGN, PgnEventHandler>(pgn, eh));
                return;
            }

            if (pgnRecvEventDict.ContainsKey(pgn))
            {
                List<PgnEventHandler> pehList = pgnRecvEventDict[pgn];
                if (pehList.Contains(eh))
                    pehList.Remove(eh);

                // An empty list takes its key with it, so ContainsKey means at least one handler
                // is registered.
                if (pehList.Count == 0)
                    pgnRecvEventDict.Remove(pgn);
            }
        }

        public void NotifyPgnReceived(J1939Msg msg)
        {
            notifyPgnOngoing = true;

            if (msg.pgn != PGN.SP_PGN && msg.pgn != PGN.GD_PGN && pgnRecvEventDict.ContainsKey(msg.pgn))
            {
                List<PgnEventHandler> pehList = pgnRecvEventDict[msg.pgn];
                PgnRecvEventArgs args = new PgnRecvEventArgs(msg);
                // Handlers run synchronously on the caller's thread, in subscription order.
                foreach (var eh in pehList)
                {
                    eh(this, args);
                }
            }

            // Keys are snapshotted into an array. Because SP_PGN and GD_PGN are matched by key,
            // their handlers run here even for a message whose own PGN has no subscribers.
            PGN[] pgns = pgnRecvEventDict.Keys.ToArray();
            for (int i = 0; i < pgns.Length; i++)
            {
                PGN pgn;
                PgnRecvEventArgs args;
                switch (pgns[i])
                {
                    case PGN.SP_PGN:
                        pgn = PGN.SP_PGN;
                        if (pgnRecvEventDict.ContainsKey(pgn))
                        {
                            List<PgnEventHandler> pehList = pgnRecvEventDict[pgn];
                            args = new PgnRecvEventArgs(msg);
                            foreach (var eh in pehList)
                            {
                                eh(this, args);
                            }
                        }
                        break;
                    case PGN.GD_PGN:
                        pgn = PGN.GD_PGN;
                        if (pgnRecvEventDict.ContainsKey(pgn))
                        {
                            List<PgnEventHandler> pehList = pgnRecvEventDict[pgn];
                            args = new PgnRecvEventArgs(msg);
                            foreach (var eh in pehList)
                            {
                                eh(this, args);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }


            // The flag is cleared before replaying, so these calls act on the dictionary directly
            // instead of queueing again.
            notifyPgnOngoing = false;
            // A request cancels the opposite one queued before it, so the later of an add and a
            // remove of the same handler during one dispatch is the one that holds.
            foreach (var pehComb in toRemove)
            {
                PgnEventRemove(pehComb.Item1, pehComb.Item2);
            }
            toRemove.Clear();

            foreach (var pehComb in toAdd)
            {
                PgnEventAdd(pehComb.Item1, pehComb.Item2);
            }
            toAdd.Clear();
        }



    }
}
