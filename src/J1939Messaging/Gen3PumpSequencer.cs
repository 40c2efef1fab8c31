using System;
using System.Collections.Generic;

using Diagnostics;

namespace SolbeRex.J1939Messaging
{
    using System.Timers;

    internal partial class Gen3PumpSequencer : IDisposable
    {
        public enum SeqState
        {
            Idle,
            Priming,   // 33%ish pump on
            Primed,  // Pump ready to go
            Pump,      // Pump at rated speed
            Purging,   // Pump at rated speed
            PrimeTimedPump,
            TimedPump,
            Error
        }

        public enum StateChangeEvent
        {
            GUI,  //Initiated by gui button click
            PumpStateChanged,  // New signal from pump
            Timer,
        }

        public enum GuiEvent
        {
            None,
            Stop,
            Purge,
            Prime,
            Pump,
            TimedPump
        }

        internal class GuiEventArgs : EventArgs
        {
            public GuiEvent action;
            public GuiEventArgs(GuiEvent action)
            {
                this.action = action;
            }
        }

        internal class PumpStateEventArgs : EventArgs
        {
            public Gen3DosingState pumpState;
            public bool DiagnosticStateError;
            public PumpStateEventArgs(Gen3DosingState s)
            {
                pumpState = s;
            }
            public PumpStateEventArgs(Gen3DosingState s, bool DiagnosticStateError)
            {
                pumpState = s;
                this.DiagnosticStateError = DiagnosticStateError;
            }
        }

        SeqState state
        {
            get { return __state; }

            set { __state = value; }
        }
        SeqState __state;


        object myLock = new object();
        private Gen3DosingState lastPumpState;

        System.Timers.Timer timer;

        public double primingTimeoutMs = 60000;

        public const double maxPumpingTimeMs = 3.6e+06;

        internal SeqState GetState()
        {
            return state;
        }

        public bool StoppableState
        {
            get
            {
                return isStoppableSTate();
            }
        }

        bool isStoppableSTate()
        {
            return state == SeqState.Priming ||
                 state == SeqState.TimedPump ||
                 state == SeqState.Pump ||
                 state == SeqState.PrimeTimedPump;
        }

        private void OnStateChanged(SeqState newState)
        {
            if(StateChanged != null)
                StateChanged(this, new Gen3PumSeqStateChangedEventArgs(newState));
        }

        public void StateEvent(StateChangeEvent eve, EventArgs args = null)
        {
            lock (myLock)
            {
                if (Verbose)
                {
                    String msg = "SS: Event " + eve;
                    if (eve == StateChangeEvent.GUI)
                        msg += " " + ((GuiEventArgs)args).action;
                    else if (eve == StateChangeEvent.PumpStateChanged)
                        msg += " " + ((PumpStateEventArgs)args).pumpState;
                    Console.WriteLine(msg);
                }

                SeqState oldState = state;
                SeqState newState = state;
                switch (state)
                {
                    case SeqState.Idle:
                        newState = StateEvent_idle(eve, args);
                        break;
                    case SeqState.Priming:
                        newState = StateEvent_priming(eve, args);
                        break;
                    case SeqState.Primed:
                        newState = StateEvent_primed(eve, args);
                        break;
                    case SeqState.Pump:
                        newState = StateEvent_pump(eve, args);
                        break;
                    case SeqState.Purging:
                        newState = StateEvent_purging(eve, args);
                        break;
                    case SeqState.PrimeTimedPump:
                        newState = StateEvent_primeTimedPump(eve, args);
                        break;
                    case SeqState.TimedPump:
                        newState = StateEvent_timedpump(eve, args);
                        break;
                }

                if (args is PumpStateEventArgs)
                    lastPumpState = ((PumpStateEventArgs)args).pumpState;

                if (newState != oldState)
                    ChangeStateAction(oldState, newState);
            }
        }

        private void ChangeStateAction(SeqState state, SeqState newState)
        {
            OnStateChanged(newState);

            if (Verbose)
                Console.WriteLine("SS: " + state + "-->" + newState);
            this.state = newState;
        }

        private SeqState StateEvent_primeTimedPump(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Stop)
                {
                    StopPumpAndGoPrimed();
                    return SeqState.Primed;
                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                StartTimedPump();
                return SeqState.TimedPump;
            }
            else if (eve == StateChangeEvent.PumpStateChanged && lastPumpState != ((PumpStateEventArgs)args).pumpState)
            {
                return SeqState.Error;
            }
            return state;
        }

        private SeqState StateEvent_timedpump(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Stop)
                {
                    GoIdle();
                    return SeqState.Idle;
                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                GoIdle();
                return SeqState.Idle;      
            }
            else if (eve == StateChangeEvent.PumpStateChanged && lastPumpState != ((PumpStateEventArgs)args).pumpState)
            {
                return SeqState.Error;
            }
            return state;
        }

        private SeqState StateEvent_purging(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Stop)
                {
                    StopPumpAndGoPrimed();
                    return SeqState.Primed;
                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                StopPumpAndGoPrimed();
                return SeqState.Primed;
            }
            else if (eve == StateChangeEvent.PumpStateChanged && lastPumpState != ((PumpStateEventArgs)args).pumpState)
            {
                return SeqState.Error;
            }
            return state;
        }

        private SeqState StateEvent_pump(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Stop)
                {
                    GoIdle();
                    return SeqState.Idle;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.Purge)
                {
                    StartPurging();
                    return SeqState.Purging;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.TimedPump)
                {
                    StartTimedPump();
                    return SeqState.TimedPump;
                }
            }
            else if (eve == StateChangeEvent.PumpStateChanged)
            {
                if(lastPumpState != ((PumpStateEventArgs)args).pumpState)
                    return SeqState.Error;
            }
            return state;
        }

        private SeqState StateEvent_primed(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (Verbose)
                    Console.WriteLine(((GuiEventArgs)args).action);
                if (((GuiEventArgs)args).action == GuiEvent.Prime)
                {
                    StartPriming();
                    return SeqState.Priming;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.Purge)
                {
                    StartPurging();
                    return SeqState.Purging;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.Pump)
                {
                    StartPump();
                    return SeqState.Pump;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.TimedPump)
                {
                    StartTimedPump();
                    return SeqState.TimedPump;
                }
            }
            else if (eve == StateChangeEvent.PumpStateChanged)
            {
                if (lastPumpState != ((PumpStateEventArgs)args).pumpState)
                    return SeqState.Error;
            }
            return state;
        }

        private SeqState StateEvent_priming(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Stop)
                {
                    GoIdle();
                    return SeqState.Idle;
                }
            }
            else if (eve == StateChangeEvent.PumpStateChanged)
            {
                if (lastPumpState != ((PumpStateEventArgs)args).pumpState)
                {
                    if (((PumpStateEventArgs)args).pumpState == Gen3DosingState.Primed)
                    {
                        PrimingDone();
                        return SeqState.Primed;
                    }
                    return SeqState.Error;

                }
            }
            else if (eve == StateChangeEvent.Timer)
            {
                Gen3DosingState? state = null;

                if (!DosingState.TryRead(out state))
                {
                    Console.WriteLine("!!!! ERROR !!!! Dosing state is not avaliable for first check after prime timeout has reached");
                    this.timer.Stop();
                    this.state = SeqState.Error;
                    StateEvent(StateChangeEvent.Timer);
                    return SeqState.Error;
                }
                else if (state == Gen3DosingState.Primed)
                {
                    //pump has reached commanded speed on time.
                    PrimingDone();
                    return SeqState.Primed;
                }
                else if(TimeToGoMs <= 0)
                {
                    //pump is not ready, we know this is true because the above branch
                    //       would have executed if this wasn't true

                    //otherwise, we are out of time for priming so go idle
                    GoIdle();
                    return SeqState.Idle;
                }
            }
            return state;
        }

        private SeqState StateEvent_idle(StateChangeEvent eve, EventArgs args)
        {
            if (eve == StateChangeEvent.GUI)
            {
                if (((GuiEventArgs)args).action == GuiEvent.Prime)
                {
                    StartPriming();
                    return SeqState.Priming;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.Purge)
                {
                    StartPurging();
                    return SeqState.Purging;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.Pump)
                {
                    StartPump();
                    return SeqState.Pump;
                }
                else if (((GuiEventArgs)args).action == GuiEvent.TimedPump)
                {
                    StartTimedPump();
                    return SeqState.TimedPump;
                }
            }
            return state;
        }

        public delegate void StateChangedHandler(object sender, Gen3PumSeqStateChangedEventArgs e);
        public event StateChangedHandler StateChanged;

        public delegate void DiagStateFaultHandler(object sender, EventArgs e);
        public event DiagStateFaultHandler DiagStateFault;
        void OnDiagStateFault()
        {
            if (DiagStateFault != null)
                DiagStateFault(this, new EventArgs());
        }

        double __purgeTimeMs = 10000;
        public double purgeTimeMs
        {
            get { return __purgeTimeMs; }
            set { __purgeTimeMs = value; }
        }

        double __pumpTestVolumeMl = 800;
        public double pumpTestVolumeMl
        {
            get { return __pumpTestVolumeMl; }
            set
            {
                __pumpTestVolumeMl = value;
                updatePumpTestTime();
            }
        }

        double __pumpTestPumpOnTimeMs = 7000;
        public double pumpTestPumpOnTimeMs
        {
            get { return __pumpTestPumpOnTimeMs; }
            private set { __pumpTestPumpOnTimeMs = value; }
        }

        double __FlowMagnitudeMlPerH = 180;
        public virtual double FlowMagnitudeMlPerH
        {
            get { return __FlowMagnitudeMlPerH;}
            set 
            {
                if (value >= 20)
                    __FlowMagnitudeMlPerH = value;
                else
                    __FlowMagnitudeMlPerH = 20;
                updatePumpTestTime();
            }
        }

        void updatePumpTestTime()
        {
            pumpTestPumpOnTimeMs = 1000 * 3600 * pumpTestVolumeMl / FlowMagnitudeMlPerH;
        }

        ISignalHandler signalHandler;

        Dictionary<SeqState, Dictionary<SeqState, Action>> stateActions =
            new Dictionary<SeqState, Dictionary<SeqState, Action>>();

        public Gen3PumpSequencer(ISignalHandler signalHandler)
        {
            this.signalHandler = signalHandler;
            this.signalHandler.PgnRecvEvent += DosingStatusUpdate;
            Gen3MessageValidator.AnyMessageValidated = validator;
        }

        Gen3DosingState lastRaportedState = Gen3DosingState.Undefined;

        private void DosingStatusUpdate(object sender, PgnRecvEventArgs e)
        {
            Gen3DosingState? currentRaportedState = null;

            if (
                DosingState.TryRead(out currentRaportedState)
                && currentRaportedState != lastRaportedState
                )
            {
                lastRaportedState = (Gen3DosingState)currentRaportedState;
                StateEvent(StateChangeEvent.PumpStateChanged, new PumpStateEventArgs(lastRaportedState));
            }
        }

        private void GoIdle()
        {
            PumpOffCommand();
        }

        bool diagStatusFault = false;

        private void validator(object sender, Gen3MessageValidator.MessageValidatedEventArgs e)
        {
            if(e.StatusErrorFlag != diagStatusFault)
            {
                diagStatusFault = e.StatusErrorFlag;

                if (e.StatusErrorFlag)
                    OnDiagStateFault();
            }
        }

        private void StopPumpAndGoPrimed()
        {
            PrimeCommand();
        }

        private void StartPump()
        {
            if(flowrateCommand((int)Math.Round(FlowMagnitudeMlPerH)))
            {
                PumpCommand();
            }
        }

        private void StartTimedPump()
        {
            if (flowrateCommand((int)Math.Round(FlowMagnitudeMlPerH)))
            {
                PumpCommand();

                NewTimer(
                    state == SeqState.PrimeTimedPump ?
                        pumpTestPumpOnTimeMs
                        : 3.6e+6 * pumpTestVolumeMl / FlowMagnitudeMlPerH,
                    onTimerTimeElapsed);
            }
        }

        public void StateJumpPrimed()
        {
            ChangeStateAction(this.state, SeqState.Primed);
        }

        public void StartPriming()
        {
            //note that the 'pump on' command is sent until there is a response  warning, or timeout
            signalHandler.Raise(new J1939Msg(Gen3MsgStore.Item(Gen3Msg.PrimeCommand)));
            this.state = SeqState.Priming;
            NewTimer(primingTimeoutMs, onTimerTimeElapsed);
        }

        private void PrimingDone()
        {
            this.state = SeqState.Primed;
        }

        private void StartPurging()
        {
            PurgeCommand();
            this.state = SeqState.Purging;
        }

        private void onTimerTimeElapsed(object source, ElapsedEventArgs e)
        {
            if (state == SeqState.Priming)
            {
                timer.Stop();
            }

            StateEvent(StateChangeEvent.Timer);
        }

        public int TimeToGoMs
        {
            get { return (int)Math.Round((timerEndTime - DateTime.Now).TotalMilliseconds); }
        }

        protected DateTime timerEndTime;

        public void Dispose()
        {
            if (timer != null)
                timer.Dispose();
        }

        private void NewTimer(double timeMs, Action<object, ElapsedEventArgs> onTimerTimeElapsed)
        {
            if (timer != null)
                timer.Dispose();

            timer = new System.Timers.Timer(timeMs);
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler(onTimerTimeElapsed);
            timerEndTime = DateTime.Now.AddMilliseconds(timeMs);
            timer.Start();
        }
    }
}
