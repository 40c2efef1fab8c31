/*
 * Tracks the pump sequence state and turns each state change into the button states the service
 * page shows. UDA2PumpSequence wraps the base valve control: each start or stop sets myState, and
 * every assignment raises StateChanged with arguments precomputed from the new state.
 * StartTimedPump starts a System.Timers.Timer for the pump time. When it elapses, the pump stops
 * and the state becomes PurgedAllIdle. Dispose stops the pump, calls signalHandler.StopUDA2 and
 * releases the timer.
 */
using System;
using System.Drawing;
using System.Timers;

namespace SolbeRex
{
    internal class PumSeqStateChangedEventArgs : EventArgs
    {
        UDA2PumpSeqStates _newState;
        /// <summary>
        /// InactiveMode enables Start and Priming, disables Stop, and shows "Priming" on gold.
        /// PumpRunPrimeMode enables Stop and Priming and shows "Reset Priming" on gold. Any other
        /// state enables only Stop and uses lavender. Start reads "Pumping" only in
        /// PumpRunTestMode.
        /// </summary>
        public PumSeqStateChangedEventArgs(UDA2PumpSeqStates s)
        {
            _newState = s;
            bool idle = s == UDA2PumpSeqStates.InactiveMode;
            bool priming = s == UDA2PumpSeqStates.PumpRunPrimeMode;
            stopButtonEnable = !idle;
            startButtonEnable = idle;
            primingButtonEnable = idle || priming;
            resetPrimingButtonText = priming ? "Reset Priming" : "Priming";
            startButtonText = s == UDA2PumpSeqStates.PumpRunTestMode ? "Pumping" : "Start";
            resetPrimingButtonTextBackColor = idle || priming ? Color.Gold : Color.Lavender;
        }

        // what the service page shows in this state
        public bool stopButtonEnable;
        public bool startButtonEnable;
        public bool primingButtonEnable;
        public string resetPrimingButtonText;
        public string startButtonText;
        public Color resetPrimingButtonTextBackColor;
        public UDA2PumpSeqStates newState
        {
            get
            {
                return _newState;
            }
            set
            {
                _newState = value;
            }
        }
    }

    internal partial class UDA2PumpSequence : UDA2PumpSequencerBase, IDisposable
    {
        object myLock;
        public delegate void StateChangedHandler(object sender, PumSeqStateChangedEventArgs e);
        public event StateChangedHandler StateChanged;

        UDA2PumpSeqStates __myState;
        /// <summary>
        /// Every assignment raises StateChanged, even when the value is unchanged, on the thread
        /// that makes the assignment.
        /// </summary>
        UDA2PumpSeqStates myState { get { return __myState; }
            set
            {
                __myState = value;
                StateChanged?.Invoke(this, new PumSeqStateChangedEventArgs(__myState));
            }
        }
        public UDA2PumpSeqStates state { get { return myState; } }

        #region timedPumping

        System.Timers.Timer timer;
        DateTime timerEndTime;

        /// <summary>
        /// Stops the timer before stopping the pump, so a repeating timer does not fire again.
        /// </summary>
        private void OnTimedEventStopPump(object source, ElapsedEventArgs e)
        {
            timer.Stop();
            this.StopTimedPump();
        }

        /// <summary>
        /// Counts down to timerEndTime. Returns 0 once that time has passed, otherwise the
        /// remaining milliseconds truncated to int.
        /// </summary>
        public int TimeToGoMs
        {
            get
            {
                DateTime now = DateTime.Now;
                if (now > timerEndTime) return 0;
                TimeSpan remaining = timerEndTime.Subtract(now);
                return (int)remaining.TotalMilliseconds;
            }
        }

        #region OverridesOfBase

        /// <summary>
        /// Sets the state before the valves change, whereas the start overrides below set it after
        /// the base call.
        /// </summary>
        public override void StartPurge()
        {
            myState = UDA2PumpSeqStates.Purging;
            base.StartPurge();
        }

        private void OnTimedEventContinuePurgeSequence(object sender, ElapsedEventArgs e)
        {
            this.StartSimplePump();
        }

        public override void StartSimplePump()
        {
            base.StartSimplePump();
            myState = UDA2PumpSeqStates.Pumping;
        }

        public override void StartPriming()
        {
            base.StartPriming();
            myState = UDA2PumpSeqStates.Priming;
        }

        public override void StopSimplePump()
        {
            base.StopSimplePump();
            myState = UDA2PumpSeqStates.PurgedAllIdle;
        }
        protected override void StopPriming()
        {
            myState = UDA2PumpSeqStates.PurgedAllIdle;
            base.StopPriming();
        }

        #endregion

        public double PumpOnTimer
        {
            get; set;
        }

        /// <summary>
        /// PumpOnTimer is the larger of pump time plus 15 s and the purge time, capped at 120
        /// minutes. For example, 60 000 ms of pumping with 90 000 ms of purging gives max(75 000,
        /// 90 000) = 90 000. The timer fires after pumpTimeMs. System.Timers.Timer rejects an
        /// interval of 0, so pumpTimeMs must be positive.
        /// </summary>
        public void StartTimedPump(uint pumpTimeMs, double purgeTimeMs)
        {
            double pt = Math.Max(pumpTimeMs + 15d * 1000d, purgeTimeMs);
            this.PumpOnTimer = Math.Min(pt, 120d*60d*1000d);
            timerEndTime = DateTime.Now.AddMilliseconds(pumpTimeMs);
            timer.Interval = pumpTimeMs;
            timer.Start();

            // start operation
            if (purgeTimeMs != 0)   // zero: a simple pump without purging
                purgeTimeMs = Math.Max(purgeTimeMs, minPurgeTimeMs + 300);    // make sure after purging there will be some time for pumping
            // A nonzero purge time is raised to at least 30 300 ms, so 20 000 becomes 30 300, and
            // is split evenly into two stages of 15 150 ms each. The stored purgeTimeMs is updated
            // only while it is nonzero, so once it is zero it stays zero.
            if (this.purgeTimeMs != 0)
                this.purgeTimeMs = purgeTimeMs;
            this.purgeStage1ms = purgeStage2ms = purgeTimeMs / 2.0;

            if (purgeTimeMs > 0)
                this.StartPurge();      // Go to purging while pumping Open End water back into its own flask
            else
                this.StartSimplePump(); // For HPU Water Rinsing NOTE: this leaves "!myState!" AS "UDA2PumpSeqStates.Pumping" but with purgeCycles running!
        }

        /// <summary>
        /// Stop leaves the state unchanged, so the timed path sets PurgedAllIdle itself.
        /// </summary>
        private void StopTimedPump()
        {
            this.Stop();
            myState = UDA2PumpSeqStates.PurgedAllIdle;
        }

        /// <summary>
        /// Ends any mode by clearing both valves and marking the purge as long enough. It neither
        /// changes the state nor raises StateChanged.
        /// </summary>
        internal void Stop()
        {
            base.StopPurge(true);
        }


        /// <summary>
        /// Stops the pump before releasing the timer, and leaves the state as it was.
        /// </summary>
        public void Dispose()
        {
            Stop();
            signalHandler.StopUDA2();
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        #endregion timedPumping

    }
}
