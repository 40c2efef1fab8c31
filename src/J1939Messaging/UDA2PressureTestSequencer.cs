/*
 * Runs a timed pump pressure test as a state machine. A GUI Start moves it from NotInitialized
 * into a one-minute Priming wait, then a ten-second PumpStarting wait, then TestOngoing, which
 * lasts until twenty pressure reports arrive or the 294-second limit runs out. StateEvent is the
 * entry point for GUI and timer events; under myLock it dispatches on the current state to one
 * handler per state. Pressure reports arrive through SignalHandler_Changed, which is subscribed on
 * Start and removed in Dispose; it counts and stores them and ends the test once enough have come.
 * StateChanged and ProgressChanged tell listeners about transitions and progress, and the timer
 * callbacks run on thread-pool threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

using System.Threading;


namespace SolbeRex.J1939Messaging
{
    internal class UDA2PressureTestSequencer : UDA2PumpSequencerBase ,  IDisposable
    {
        public enum StateChangeEvent
        {
            GUI,
            PumpEvent,
            MissingPumpEvents,
            Timer,
        }
        internal enum SeqState
        {
            NotInitialized,
            Priming,
            PumpStarting,
            TestOngoing,
            DoneTestTimeout,
            DoneTestDataReceived,
            DoneNoResult,
            PurgeStage1,
            PurgingPause,
            PurgeStage2,
            PurgeEnd,
            DoneWaitExit,
            Error,
            Exit,
            DoneMissingPressureSignal,
        }
        public enum GuiEvent
        {
            None,
            Stop,
            Start,
        }
        public enum PumpEvent
        {
            None,
            PGN_Doser_Sensor_3_received,

        }
        internal enum ProgressState
        {
            Priming,
            Starting,
            Testing,
            Cleanup,
        }

        public event EventHandler<StateChangedEventArgs> StateChanged;
        public event EventHandler<ProgressEventArgs> ProgressChanged;
        
        /// <summary>
        /// Builds a DM1 from the received payload only to get its SPN_FMI, (SPN &lt;&lt; 8) | FMI,
        /// and compare it with one fixed value; other messages are ignored. Each match stores
        /// payload bytes 6 and 7 as a sample and increments the count in any state, but the count
        /// changes the state only during TestOngoing.
        /// </summary>
        private void SignalHandler_Changed(object sender, EventArgs e)
        {
            J1939Messaging.J1939Msg msg = M3_logger.SignalHandler.GetMostRecentPgnReceived();

            DM1 muxer = new DM1(msg.payload, msg.sourceAddr);

            switch (muxer.SPN_FMI)
            {
                case 607490: //A6Bch3

                    NewPumpMinPressureEventReceived(new TimeStampedDouble(msg.payload[6], msg.payload[7]));
                    numDoserSensorMsgs += 1;
                    // The lock covers only the following if statement, so the sample is stored and
                    // counted outside it.
                    lock (myLock)
                    if (State == SeqState.TestOngoing)
                    {
                        // With 20 reports needed, the 20th match moves to DoneTestDataReceived
                        // through the State setter, which raises StateChanged. Earlier matches
                        // report progress instead: after 5 reports, 15 remain, which gives 25%.
                        if (numDoserSensorMsgs >= neededPumpCycleMeasurements)
                        {
                            // go to next state - we got the data we need
                            State = SeqState.DoneTestDataReceived;
                        }
                        else
                        {
                            int numPumpEvents = neededPumpCycleMeasurements - numDoserSensorMsgs;

                            OnTestingProgressChanged(numPumpEvents);
                        }
                    }
                    break;
                default:
                    break;
            }
            
        }
        private void NewPumpMinPressureEventReceived(TimeStampedDouble timeStampedMinPressureVal)
        {
            pressureTestEvents.Add(timeStampedMinPressureVal);
        }
        /// <summary>
        /// The setter raises StateChanged only when the value actually changes. Writing __state
        /// directly, as StateEvent does with handler results, changes the state without raising any
        /// event.
        /// </summary>
        public SeqState State {
            get
            {
                return __state;
            }
            private set
            {
                if (__state != value)
                {
                    __state = value;
                    // send event indicating we changed state.
                    OnStateChanged(__state);
                }
            }                
        }

        internal SeqState GetState()
        {
            return State;
        }
        public bool StoppableState { get { return isStoppableSTate(); } }
        /// <summary>
        /// Returns the live list, not a copy. The list is replaced on each GUI Start and cleared
        /// when the test phase begins, and it is null before the first Start.
        /// </summary>
        public List<TimeStampedDouble> GetPressureData() {
            return pressureTestEvents;
        }
        /// <summary>
        /// Returns false for Error, Exit, DoneNoResult, DoneTestDataReceived and
        /// DoneMissingPressureSignal, and true for every other state, including NotInitialized and
        /// DoneTestTimeout.
        /// </summary>
        private bool isStoppableSTate()
        {
            if ((State == SeqState.Error) ||
                 (State == SeqState.Exit) ||
                 (State == SeqState.DoneNoResult) ||
                 (State == SeqState.DoneTestDataReceived)||
                (State == SeqState.DoneMissingPressureSignal))
            {
                return false;
            }
            return true;
        }
        private const int MaximumTestTimeMs = 294*1000;
        private object myLock = null;

        private System.Timers.Timer timer = null;
        private System.Timers.Timer timer_progressReported;
        private System.Timers.Timer spuckTimer;
        private System.Timers.Timer adc_reportTimer;
        private const double progressReportIntervalMs = 1000;
        private DateTime timerStartTime;
        private int numDoserSensorMsgs = 0;
        private const int neededPumpCycleMeasurements = 20;
        private const double pressureTestFlowRateMlPerH = 250.0;
        private List<TimeStampedDouble> pressureTestEvents;
        private int preTestPressureEvents;

        private SeqState __state = SeqState.NotInitialized;

        /// <summary>
        /// Neither timer is started here. The main timer gets its interval from SetupTimer before
        /// it first runs, and the progress timer ticks once a second.
        /// </summary>
        public UDA2PressureTestSequencer(ISignalHandler signalHandler) : base(signalHandler)
        {
            myLock = new object();
            timer = new System.Timers.Timer();
            timer.Elapsed += (onTimerTimeElapsed);
            timer_progressReported = new System.Timers.Timer(progressReportIntervalMs);
            timer_progressReported.Elapsed += onProgressReportTimerElapsed;
            spuckTimer = new System.Timers.Timer();
            adc_reportTimer = new System.Timers.Timer();
        }

        #region event handler
        internal class StateChangedEventArgs : EventArgs
        {
            public SeqState state;
            public StateChangedEventArgs(SeqState newState)
            {
                state = newState;
            }
        }

        internal class ProgressEventArgs : EventArgs
        {
            public double percentage { get; private set; }
            public int numPumpEvents { get; private set; }
            public ProgressState progressState;
            public ProgressEventArgs(double percentage, int numPumpEvents, ProgressState state = ProgressState.Testing)
            {
                this.percentage = percentage;
                progressState = state;
                this.numPumpEvents = numPumpEvents;
            }
        }

        internal class GuiEventArgs : EventArgs
        {
            public GuiEvent action;
            public GuiEventArgs(GuiEvent action)
            {
                this.action = action;
            }
        }
        internal class PumpEventArgs : EventArgs
        {
            public PumpEvent action;
            public PumpEventArgs(PumpEvent action)
            {
                this.action = action;
            }
        }
        #endregion
        #region timer stuff
        private System.DateTime TimerEndTime;
        private double TimerTotalWaitTimeMs;
        const int PrimingWaitMs = 1 * 60 * 1000;
        const int StartingWaitMs = 10 * 1000;

        private void OnStateChanged(SeqState newState) {
            StateChanged?.Invoke(this, new StateChangedEventArgs(newState));
        }
        /// <summary>
        /// numEvents is the count still missing: 15 remaining gives (20 - 15) / 20 * 100 = 25.
        /// </summary>
        private void OnTestingProgressChanged(int numEvents) {
            double percent = ((double)neededPumpCycleMeasurements - numEvents)/(double)neededPumpCycleMeasurements*100.0;
            OnProgressChanged(percent, ProgressState.Testing );
        }
        /// <summary>
        /// numPumpEvents is always computed from the current report count, independent of the
        /// percentage passed in.
        /// </summary>
        private void OnProgressChanged(double percentage, ProgressState progstate) {
            ProgressChanged?.Invoke(this, new ProgressEventArgs(percentage, neededPumpCycleMeasurements - numDoserSensorMsgs, progstate));
        }

        /// <summary>
        /// Each handler's return value is written straight to __state, so a transition raises
        /// StateChanged only if the handler itself went through ChangeStateAction or the State
        /// setter. States with no handler (DoneTestTimeout, DoneNoResult, DoneWaitExit, Error,
        /// Exit, DoneMissingPressureSignal) only stop the progress timer.
        /// </summary>
        public void StateEvent(StateChangeEvent eve, EventArgs args = null)
        {
            lock ( myLock) {
                State = __state; // local state machine may have new state based on this event
            }
            switch (__state)
            {
                case SeqState.Priming:
                    lock ( myLock) {
                        __state = StateEvent_priming(eve, args);
                    }
                    break;
                case SeqState.PumpStarting:
                    lock (myLock) {
                        __state = StateEvent_pumpStarting(eve, args);
                    }
                    break;
                case SeqState.TestOngoing:
                    lock (myLock) {
                        __state = StateEvent_testOngoing(eve, args);
                    }
                    break;

                case SeqState.DoneTestDataReceived:
                    lock (myLock) {
                        __state = StateEvent_TestDone(eve, args);
                    }
                    break;
                case SeqState.PurgeStage1:
                case SeqState.PurgingPause:
                case SeqState.PurgeStage2:
                case SeqState.PurgeEnd:
                    lock (myLock)
                    {
                        __state = StateEvent_purging(eve, args);
                    }
                    break;
                case SeqState.NotInitialized:
                    lock (myLock) {
                        __state = StateEvent_notInitialized(eve, args);
                    }
                    break;
                default:
                    lock (myLock) {
                        timer_progressReported.Stop();
                    }
                    break;
                    
            }
        }

        /// <summary>
        /// Goes through the State setter so that listeners hear the change; the state argument is
        /// used only for the comparison.
        /// </summary>
        private void ChangeStateAction(SeqState state, SeqState newState)
        {
            if (state != newState)
            {
                __state = State = newState;
            }
        }
        /// <summary>
        /// For example, SetupTimer(60000) puts the end time 60 s ahead, sets the timer interval to
        /// 60010 ms and restarts both timers, so progress is measured from now against 60000 ms.
        /// With updateEndTime false, the caller's TimerEndTime is kept.
        /// </summary>
        private void SetupTimer(double timeMs, double extraTimeToEndMs = 0, bool updateEndTime = true)
        {
            if (updateEndTime)
            {
                TimerEndTime = DateTime.Now.AddMilliseconds(timeMs + extraTimeToEndMs);
            }
            timerStartTime = DateTime.Now;
            TimerTotalWaitTimeMs = timeMs;
            timer_progressReported.Stop();
            timer.Stop();
            timer.Interval = timeMs + 10;
            timer.Start();
            timer_progressReported.Start();
        }
        #endregion

        #region state events
        /// <summary>
        /// The purge states and DoneTestDataReceived keep their current state for every event.
        /// </summary>
        private SeqState StateEvent_purging(StateChangeEvent eve, EventArgs args)
        {
            return State;
        }

        private SeqState StateEvent_TestDone(StateChangeEvent eve, EventArgs args)
        {
            return State;
        }

        /// <summary>
        /// A GUI Stop reports Cleanup, stops the timers and returns PurgeStage1. Timer expiry ends
        /// the test as DoneMissingPressureSignal when no report arrived, or as DoneTestTimeout
        /// otherwise. Any other event keeps TestOngoing.
        /// </summary>
        private SeqState StateEvent_testOngoing(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI && (args as GuiEventArgs).action == GuiEvent.Stop)
            {
                OnProgressChanged(0, ProgressState.Cleanup);
                timer.Stop();
                timer_progressReported.Stop();
                return SeqState.PurgeStage1;
            }
            if (eve == StateChangeEvent.Timer)
                ChangeStateAction(State, numDoserSensorMsgs == 0 ? SeqState.DoneMissingPressureSignal : SeqState.DoneTestTimeout);
            return State;
        }

        /// <summary>
        /// GUI None or Start keeps Priming. GUI Stop stops the timers and returns PurgeStage1
        /// without a Cleanup report. Expiry of the 60 s wait starts the 10 s wait and returns
        /// PumpStarting. Any other event, such as a PumpEvent, returns Error.
        /// </summary>
        private SeqState StateEvent_priming(StateChangeEvent eve, EventArgs args)
        {
            // pump is enabled here.
            if (eve == StateChangeEvent.GUI)
            {
                GuiEventArgs ge = args as GuiEventArgs;
                // we got a message from the GUI while active in the Priming state
                switch (ge.action)
                {
                    case GuiEvent.None:
                        return SeqState.Priming;
                    case GuiEvent.Start:
                        return SeqState.Priming;
                    case GuiEvent.Stop:
                        timer.Stop();
                        spuckTimer.Stop();
                        return SeqState.PurgeStage1;
                    default:
                        break;

                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                SetupTimer(StartingWaitMs);
                OnProgressChanged(0, ProgressState.Starting);
                return SeqState.PumpStarting;
            }
            return SeqState.Error;
        }

        /// <summary>
        /// GUI Start and GUI Stop both abort to PurgeStage1 with a Cleanup report, while None only
        /// repeats the Starting report. Events other than GUI or Timer return Error.
        /// </summary>
        private SeqState StateEvent_pumpStarting(StateChangeEvent eve, EventArgs args)
        {
            // pump is enabled here.
            if (eve == StateChangeEvent.GUI)
            {
                GuiEventArgs ge = args as GuiEventArgs;
                // we got a message from the GUI while active in the PumpStarting state
                switch (ge.action)
                {
                    case GuiEvent.None:
                        OnProgressChanged(0, ProgressState.Starting);
                        return SeqState.PumpStarting;
                    case GuiEvent.Start:
                    case GuiEvent.Stop:
                        OnProgressChanged(0, ProgressState.Cleanup);
                        timer.Stop();
                        spuckTimer.Stop();
                        return SeqState.PurgeStage1;
                    default:
                        break;

                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                // The test begins here. The count and samples are reset so that reports received
                // during priming are not counted. The end time is set 295 s ahead, while the timer
                // fires after 294010 ms.
                timer.Stop();
                numDoserSensorMsgs = 0;     // the test counts only its own pressure reports
                pressureTestEvents.Clear();
                TimerEndTime = DateTime.Now.AddMilliseconds(MaximumTestTimeMs+1000); // we now have the true end time 
                SetupTimer(MaximumTestTimeMs, 0, false); // Set timer to the time until we hit the maximum ms value. Don't update end time
                timer_progressReported.Stop();
                spuckTimer.Stop();
                adc_reportTimer.Stop();
                OnProgressChanged(0, ProgressState.Testing);
                timer_progressReported.Start();
                spuckTimer.Start();
                adc_reportTimer.Start();
                return SeqState.TestOngoing;
            }
            return SeqState.Error;
        }

        /// <summary>
        /// Only GUI Start causes a transition. Every path returns State, which after Start already
        /// holds Priming because ChangeStateAction went through the setter.
        /// </summary>
        private SeqState StateEvent_notInitialized(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                GuiEventArgs ge = args as GuiEventArgs;
                switch (ge.action)
                {
                    case GuiEvent.None:
                        break;
                    case GuiEvent.Start:
                        spuckTimer.Start();
                        adc_reportTimer.Start();
                        // initialize timeout timer and move to priming
                        pressureTestEvents = new List<TimeStampedDouble>();
                        ChangeStateAction(SeqState.NotInitialized, SeqState.Priming);
                        M3_logger.SignalHandler.PGN_607490_recevied_Event += SignalHandler_Changed;
                        SetupTimer(PrimingWaitMs); // starts timer that will move us to next state.
                        OnProgressChanged(0, ProgressState.Priming);
                        break;
                    case GuiEvent.Stop:
                            spuckTimer.Stop();
                        adc_reportTimer.Stop();
                        timer.Stop();
                        break;
                    default:
                        break;
                }
            }
            return State;
        }

        #endregion
        /// <summary>
        /// The timer is stopped before dispatch so that it fires once per SetupTimer call;
        /// StateEvent decides what follows.
        /// </summary>
        private void onTimerTimeElapsed(object source, ElapsedEventArgs e)
        {
            timer.Stop();
            StateEvent(StateChangeEvent.Timer);
        }
        /// <summary>
        /// Reports the share of the current wait that has elapsed, labelled Testing in every phase:
        /// 30 s into the 60 s priming wait gives 50.
        /// </summary>
        private void onProgressReportTimerElapsed(object sender, ElapsedEventArgs e)
        {
            double timeDoingPressureTest = e.SignalTime.Subtract(timerStartTime).TotalMilliseconds;
            OnProgressChanged(timeDoingPressureTest / TimerTotalWaitTimeMs * 100.0, ProgressState.Testing);

        }
        /// <summary>
        /// Disposes all four timers and removes the pressure-report handler so that no further
        /// reports reach this instance.
        /// </summary>
        public void Dispose()
        {
            // https://stackoverflow.com/questions/6202957/signal-a-system-timers-timer-to-stop-itself
            timer?.Dispose();
            timer_progressReported?.Dispose();
            spuckTimer?.Dispose();
            adc_reportTimer?.Dispose();
            M3_logger.SignalHandler.PGN_607490_recevied_Event -= SignalHandler_Changed;
        }


    }
}
