using System;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// The service page's operations on the UDA2 pump sequence: dosing, timed pumping, purging,
    /// draining, priming, abort and the tank heater request.
    /// </summary>
    internal partial class UDA2PumpSequence
    {
        uint dosingTimeMs;      // pump time of the requested test volume, 0 when not known

        public UDA2PumpSequence(object dosingSystemControlTable, ISignalHandler signalHandler)
            : base(signalHandler)
        {
            myLock = new object();
            timer = new System.Timers.Timer();
            timer.AutoReset = false;
            timer.Elapsed += OnTimedEventStopPump;
        }

        /// <summary>
        /// When the last dosing or timed pump started.
        /// </summary>
        public DateTime lastStartDateTime { get; private set; }

        /// <summary>
        /// The pump state requested while the tank heater is on: the state the sequence is in.
        /// </summary>
        public double tankHeaterReqState
        {
            get
            {
                switch (state)
                {
                    case UDA2PumpSeqStates.Priming:
                        return (double)Gen3DiagSimuReqState.SimuState.Priming;
                    case UDA2PumpSeqStates.Pumping:
                        return (double)Gen3DiagSimuReqState.SimuState.Dosing;
                    case UDA2PumpSeqStates.Purging:
                        return (double)Gen3DiagSimuReqState.SimuState.Purging;
                    default:
                        return (double)Gen3DiagSimuReqState.SimuState.PumpOff;
                }
            }
        }

        /// <summary>
        /// Sends the requested pump state (a Gen3DiagSimuReqState.SimuState value) for the tank heater.
        /// </summary>
        public void EnableTankHeater(double reqState)
        {
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item((Gen3Msg)(int)reqState)));
        }

        /// <summary>
        /// Runs the pump with the air valve open to drain it before service.
        /// </summary>
        public void StartDrainingMode()
        {
            timer.Stop();
            purgedAfterPumping = false;
            ControlStartPump();
            ControlAirValve(true);
            myState = UDA2PumpSeqStates.DrainAndOpenAirValve;
        }

        /// <summary>
        /// Starts dosing: in timer mode with a known flow, a timed pump of the test volume,
        /// else pumping until stopped. In simulate mode the dosing request is also sent to the pump.
        /// </summary>
        public void StartDosingMode(bool timerMode, int volumeMl, bool simulate)
        {
            if (simulate)
                signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PumpCommand)));

            dosingTimeMs = timerMode && volumeMl > 0 && FlowMagnitudeMlPerH > 0
                ? (uint)(volumeMl * 3600.0 * 1000.0 / FlowMagnitudeMlPerH) : 0;

            if (dosingTimeMs > 0)
            {
                StartTimedPump();
                return;
            }
            timer.Stop();
            lastStartDateTime = DateTime.Now;
            purgedAfterPumping = false;
            ControlStartPump();
            ControlAirValve(true);
            myState = UDA2PumpSeqStates.PumpRunTestMode;
        }

        /// <summary>
        /// (Re)starts the timed pump of the last dosing request; without a known pump time
        /// the time is up and the pump stops.
        /// </summary>
        public void StartTimedPump()
        {
            lastStartDateTime = DateTime.Now;
            if (dosingTimeMs == 0)
            {
                StopTimedPump();
                return;
            }
            StartTimedPump(dosingTimeMs, purgeTimeMs);
            myState = UDA2PumpSeqStates.PumpRunTestMode;
        }

        /// <summary>
        /// Purges for purgeTimeS seconds, then stops the pump.
        /// </summary>
        public void StartPurgingMode(double purgeTimeS)
        {
            timer.Stop();
            purgeTimeMs = purgeTimeS * 1000.0;
            StartPurge();
            timerEndTime = DateTime.Now.AddMilliseconds(purgeTimeMs);
            timer.Interval = purgeTimeMs;
            timer.Start();
        }

        /// <summary>
        /// Starts priming, or stops it when priming.
        /// </summary>
        public void StartResetPrimingMode()
        {
            timer.Stop();
            if (state == UDA2PumpSeqStates.Priming)
                StopPriming();
            else
                StartPriming();
        }

        /// <summary>
        /// Stops whatever runs and closes the valves; the tank heater request is switched off with it.
        /// </summary>
        public void StartAbortSequence(bool isTankHeaterEnabled)
        {
            timer.Stop();
            Stop();
            myState = UDA2PumpSeqStates.PurgedAllIdle;
            if (isTankHeaterEnabled)
                EnableTankHeater((double)Gen3DiagSimuReqState.SimuState.PumpOff);
        }
    }
}
