using System;
using System.Collections.Generic;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// What the views, recorders and sequencers use of the signal handler.
    /// </summary>
    interface ISignalHandler
    {
        /// <summary>
        /// Requests the previously active DTCs (DM2) from the bus.
        /// </summary>
        void SendPgnRequest(DM2 msg);

        /// <summary>
        /// The latest numeric value of every signal received so far.
        /// </summary>
        Dictionary<SignalName, double> getLatestSignalValues();

        J1939Msg GetMostRecentPgnReceived();

        /// <summary>
        /// Sends the message on the bus.
        /// </summary>
        void Raise(J1939Msg msg);

        /// <summary>
        /// Closes the UDA2 valves the sequencers opened.
        /// </summary>
        void StopUDA2();

        /// <summary>
        /// One entry per diagnostic message DM1..DM4 (index 0..3); each raises its CallBack for every
        /// message of its PGN.
        /// </summary>
        List<DMListEntry> DMlist { get; }

        /// <summary>
        /// Requested state of each UDA2 valve.
        /// </summary>
        ValveStateMap valveStates { get; }

        event ChangedEventHandler Changed;

        event EventHandler<PgnRecvEventArgs> PGN_Received_Event;

        event EventHandler<PgnRecvEventArgs> PgnRecvEvent;
    }
}
