/*
 * Drives a pump and its air valve by setting two valve signals through an ISignalHandler. Running
 * the pump sets OE_Valve_IN10 active. The air valve follows the mode: open for purging and simple
 * pumping, closed for priming. Stopping clears both valves. purgedAfterPumping records whether the
 * last purge ended long enough, and every start resets it.
 */
namespace SolbeRex
{
    /// <summary>
    /// Provides an interface and controls for an UDA2 equipped peristaltic pump.
    /// Only the methods in the 'Interface' region are intented for end user and they have sufficient safeguards to meet the Welvotra spec.
    /// </summary>
    internal abstract class UDA2PumpSequencerBase
    {
		#region Constants and Member Variables

        /// <summary>
        /// The default purge of 90 s equals the two default stages of 45 s each. UDA2PumpSequence
        /// raises any nonzero purge time to at least minPurgeTimeMs plus 300 ms.
        /// </summary>
        public const double defaultPurgeTimeMs = 90.0*1000.0;
        public const double minPurgeTimeMs = 30.0 * 1000.0;
        public const double defaultPurgingPauseMs = 1000.0;
        public const double defaultPurgeStage1ms = 45.0 * 1000.0;
        public const double defaultPurgeStage2ms = 45.0 * 1000.0;

        protected ISignalHandler signalHandler;

        protected bool purgedAfterPumping;
        protected double purgeStage1ms;
        protected double purgeStage2ms;

        #endregion Constants and Member Variables

        #region Interface

        public double purgeTimeMs
        {
            get; set;
        }

        /// <summary>
        /// True only after StopPurge was called with purgedLongEnough set, and only until the next
        /// start of any kind.
        /// </summary>
        public virtual bool purged => purgedAfterPumping; // true if NOT purging

        public UDA2PumpSequencerBase(ISignalHandler signalHandler)
        {
            this.signalHandler = signalHandler;
            purgeTimeMs = defaultPurgeTimeMs;
        }

        public virtual void StartPurge()
        {
            purgedAfterPumping = false;
            this.StartPumpAndControlAir(true);
        }

        protected virtual void StopPurge(bool purgedLongEnough)
        {
            purgedAfterPumping = purgedLongEnough;
            this.ControlStopPump();
        }

        /// <summary>
        /// With a zero flow magnitude nothing changes: no valve is set and the purged flag keeps
        /// its value.
        /// </summary>
        public virtual void StartSimplePump()
        {
            // This enables simple pumping (without Open End line) or water pumping before powering up HPU (in HPQ2.0 Tool) 
            if (FlowMagnitudeMlPerH == 0) return;
            purgedAfterPumping = false;
            this.StartPumpAndControlAir(true);
        }
        /// <summary>
        /// Sets the pump valve before the air valve.
        /// </summary>
        private void StartPumpAndControlAir(bool open)
        {
            this.ControlStartPump();
            this.ControlAirValve(open);
        }

        public virtual void StopSimplePump()
        {
            this.ControlStopPump();
        }

        /// <summary>
        /// Priming runs the pump with the air valve closed.
        /// </summary>
        public virtual void StartPriming()
        {
            purgedAfterPumping = false;
            this.StartPumpAndControlAir(false);
        }

        protected virtual void StopPriming()
        {
            this.ControlStopPump();
        }

        #endregion Interface

        protected void ControlStartPump()
        {
            signalHandler.valveStates[ValveSignals.OE_Valve_IN10] = SignalValues.activeValue;
        }

        protected void ControlAirValve(bool open)
        {
            signalHandler.valveStates[ValveSignals.Air_Valve_IN09] = open ? SignalValues.activeValue : SignalValues.noneValue;
        }

        /// <summary>
        /// Both valves go to noneValue, whichever mode started them.
        /// </summary>
        protected void ControlStopPump()
        {
            signalHandler.valveStates[ValveSignals.OE_Valve_IN10] = SignalValues.noneValue;
            signalHandler.valveStates[ValveSignals.Air_Valve_IN09] = SignalValues.noneValue;
        }

        double __FlowMagnitudeMlPerH = 0d;
        public double FlowMagnitudeMlPerH
        {
            get => __FlowMagnitudeMlPerH;
            set => __FlowMagnitudeMlPerH = value;
        }
    }

}
