/*
 * Runs a pump service tab through a UDA2PumpSequence. The constructor creates the sequencer with
 * every sequence control disabled, and onConnect unlocks them. Button handlers call into the
 * sequencer, and its StateChanged event comes back to seqStateChanged. That handler relabels the
 * state box and copies button texts, enabled flags and colours from the event arguments. In Pump
 * Test mode the run time is volume divided by flow, and a timer counts it down from the
 * sequencer's last start time. The heater button's yellow back colour serves as the heater's on
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using SolbeRex.PgnDebugging;

namespace SolbeRex.UserControls
{
   public partial class TabPageServiceUda2 : ServiceToolTabPageBase
   {
      private delegate void PumpInTestStateCallback(bool isTestState);
      private bool radioButtonTestMode_enabled = true;
      /// <summary>
      /// Assigned only in the constructor; every handler, the timer and the heater logic go through
      /// this one instance.
      /// </summary>
      private UDA2PumpSequence sequencer;
      /// <summary>
      /// Backing field for isPumpInTestMode, whose setter mirrors it onto the Pump Test radio
      /// button.
      /// </summary>
      private bool __isPumpInTestMode;
      private EventHandler cw;
      /// <summary>
      /// Backing field for tankHeaterEnabled. The click handler picks the next state from the
      /// button colour, which the setter keeps in step with this field.
      /// </summary>
      private bool __tankHeaterEnabled;
      /// <summary>
      /// Lower bound for the displayed countdown: a remainder between 0 and 0.5 s is shown as 0.5
      /// s.
      /// </summary>
      private const uint MinimumTimedPumpTimeoutMs = 500;


      public override event EventHandler PressureTestRequest;

      public TabPageServiceUda2() {
         InitializeComponent();

         // The sequencer exists before its StateChanged handler is attached, and all sequence
         // controls stay disabled until onConnect calls StartPumpSequence.
         sequencer = new UDA2PumpSequence(J1939PgnRegExtended.DosingSystemControlTable,
            SolbeRex.GlobalData.J1939CommWrapper);
         sequencer.StateChanged += this.seqStateChanged;

         groupBoxPumpMode.Enabled = false;
         tableLayoutPanel_servToolActive.Enabled = false;
         button_pump.Enabled = false;
         button_heaterOnOff.Enabled = false;
         button_priming.Enabled = false;
         // This gold-on-black colouring is the same one seqStateChanged applies when the event
         // asks for gold.
         button_priming.ForeColor = Color.Black;
         button_priming.BackColor = Color.Gold;
         button_abort.Enabled = false;
      }


      private void tabPageServTool_Paint(object sender, PaintEventArgs e)
      {
      }


      public bool isPumpInTestMode {
         get {
            return __isPumpInTestMode;
         }
         set {
            // The equality guard ends the loop in which setting Checked raises CheckedChanged,
            // whose handler writes the same value back here.
            if (__isPumpInTestMode != value) {
               __isPumpInTestMode = value;
               radioButtonTestMode.Checked = __isPumpInTestMode;
               Invalidate();
            }
         }
      }


      private bool tankHeaterEnabled {
         get {
            return __tankHeaterEnabled;
         }
         set {
            // Only a real change repaints the heater button and forwards the state to the
            // sequencer.
            if (__tankHeaterEnabled != value) {
               __tankHeaterEnabled = value;
               button_heater_setOnOff(__tankHeaterEnabled);
               Invalidate();
            }
         }
      }


      internal void PgnPropAReceived(object sender, PgnRecvEventArgs e)
      {
         // Do nothing
      }


      private void PumpInTestState(bool isTestState) 
      {
         isPumpInTestMode = isTestState;
      }

      
      private void seqStateChanged(object o, PumSeqStateChangedEventArgs e) 
      {
         // The state box is updated first, so it reflects every state even when the button update
         // below is skipped.
         setSequencerStateName(e.newState);

         // With Normal Run selected, entering PumpRunPrimeMode leaves the buttons untouched. The
         // non-short-circuit & evaluates both sides but gives the same result as &&.
         if (!radioButtonTestMode.Checked & e.newState == UDA2PumpSeqStates.PumpRunPrimeMode) {
            // Skip
            return;
         }

         button_abort.Enabled    = e.stopButtonEnable;
         button_priming.Text      = e.resetPrimingButtonText;
         button_pump.Enabled      = e.startButtonEnable;
         button_priming.Enabled   = e.primingButtonEnable;
         button_measVolume.Text   = e.startButtonText;

         Color newBackColor = e.resetPrimingButtonTextBackColor;

         // Only Gold is applied as given; any other colour from the event becomes white text on
         // lavender.
         if (newBackColor == Color.Gold) {
            button_priming.ForeColor = Color.Black;
            button_priming.BackColor = Color.Gold;
         }
         else {
            button_priming.ForeColor = Color.White;
            button_priming.BackColor = Color.Lavender;
         }
      }


      private void setSequencerStateName(UDA2PumpSeqStates newState) 
      {
         string newStateText = null;

         Color newBackColor = SystemColors.Window;

         // A state with no case leaves the text null, which empties the box, on a Window
         // background.
         switch(newState) {
            case UDA2PumpSeqStates.InactiveMode:
               newStateText = "Inactive";
               break;

            case UDA2PumpSeqStates.PumpRunPrimeMode:
               newBackColor = Color.Gold;
               newStateText = "Priming";
               break;

            case UDA2PumpSeqStates.PumpRunTestMode:
               //
               // On/off timer regulated mode
               //
               newBackColor = Color.LimeGreen;
               newStateText = "Test mode";
               break;

            case UDA2PumpSeqStates.PurgeAndCloseAirValve:
               newBackColor = Color.Orange;
               newStateText = "Purging";
               break;

            case UDA2PumpSeqStates.DrainAndOpenAirValve:
               newBackColor = Color.Orange;
               newStateText = "Drain before service";
               break;
         }

         textBoxSequencerState.Text = newStateText;
         textBoxSequencerState.BackColor = newBackColor;

         // InactiveMode keeps whatever foreground colour the box already has.
         if (newState != UDA2PumpSeqStates.InactiveMode)
            textBoxSequencerState.ForeColor = Color.Black;

      }


      private void radioButtonTestMode_CheckedChanged(object sender, EventArgs e) 
      {
         // Returns early once StartPumpSequence has enabled this panel. After connecting, handlers
         // read radioButtonTestMode.Checked directly instead of this field.
         if (tableLayoutPanel_servToolActive.Enabled)
            return;
         isPumpInTestMode = radioButtonTestMode.Checked;
      }


      protected void button_drain_click(object sender, EventArgs e)
      {
         sequencer.StartDrainingMode();
      }


      private void button_measVolume_click(object sender, EventArgs e)
      {
         // The Start and pump buttons share this handler and are told apart by sender. The pump
         // button passes the Pump Test choice and the volume truncated to int. Start asks for an
         // untimed run of any volume.
         if (sender == button_pump) {
            bool timerMode = radioButtonTestMode.Checked;

            sequencer.StartDosingMode(timerMode, (int) numericUpDownTestVolume.Value,
               GlobalData.doSimulateMode);
         }
         else {
            sequencer.StartDosingMode(false, 
               -1, // any volume
               GlobalData.doSimulateMode);
         }

         if (radioButtonTestMode.Checked) {
            // The countdown runs only if the sequencer actually entered PumpRunTestMode. Otherwise
            // the box returns to normal colours and shows the full computed time.
            timerTimeLeftTextBoxUpdater.Enabled = sequencer.state == UDA2PumpSeqStates.PumpRunTestMode;

            if (timerTimeLeftTextBoxUpdater.Enabled) {
               textBoxTestTime.BackColor = Color.LimeGreen;
               textBoxTestTime.ForeColor = Color.Black;
            }
            else {
               textBoxTestTime.BackColor = System.Drawing.SystemColors.Window;
               textBoxTestTime.ForeColor = System.Drawing.SystemColors.ControlText;
               textBoxTestTimeUpdate();
            }
         }
      }


      private void button_purge_click(object sender, EventArgs e)
      {
         sequencer.StartPurgingMode(PurgeTime);
      }


      private double PurgeTime {
         get {
            // The designer value is 0.3 (decimal with scale 1), with a maximum of 20.
            return (double)numericUpPurgeTimeS.Value;
         }
      }


      private void button_abort_click(object sender, EventArgs e)
      {
         // A yellow heater button is what tells the abort sequence that the heater is on.
         sequencer.StartAbortSequence(isTankHeaterEnabled: button_heaterOnOff.BackColor == Color.Yellow);
      }


      private void button_heaterOnOff_Click(object sender, EventArgs e)
      {
         // Toggles the heater: yellow means on, so a click requests off, and any other colour
         // requests on.
         enableTankHeater(button_heaterOnOff.BackColor != Color.Yellow);
      }


      private void buttonPressureTest_Click(object sender, EventArgs e)
      {
         OnPressureTestRequest();
      }


      private void numericUpDownTestVolume_ValueChanged(object sender, EventArgs e)
      {
         textBoxTestTimeUpdate();
      }


      private void button_heater_setOnOff(bool heaterOn) 
      {
         button_heaterOnOff.BackColor = heaterOn ? Color.Yellow : Color.White;  

         // While the sequencer is inactive the heater state is only written into the time-left
         // label. Otherwise, on sends the sequencer's tankHeaterReqState and off sends PumpOff as
         // 1.0.
         if (sequencer.state != UDA2PumpSeqStates.InactiveMode) {
            if (heaterOn)
               sequencer.EnableTankHeater(sequencer.tankHeaterReqState);
            else
               sequencer.EnableTankHeater(Convert.ToDouble(Gen3DiagSimuReqState.SimuState.PumpOff));
         }
         else
            labelSequencerTimeLeft.Text = string.Format("Tank heater  {0}",
               heaterOn ? "ON" : "OFF");

      }


      private bool enableTankHeater(bool enable)
      {
         if (tankHeaterEnabled != enable) {
            tankHeaterEnabled = enable;
         }
            
         // Always true; the work happens in the tankHeaterEnabled setter.
         return true;
      }


      private void numericUpDownTestCapacity_ValueChanged(object sender, EventArgs e)
      {
         textBoxTestTimeUpdate();
      }


      private void textBoxTestTimeUpdate() 
      {
         // Example: 1000 ml at 200 ml/s shows "5.0 s". The flow spin box minimum of 200 keeps the
         // divisor non-zero, and a volume of 0 shows "0.0 s".
         if (radioButtonTestMode.Checked) { 
            uint testVolumeMl = (uint)numericUpDownTestVolume.Value;
            uint testFlowMlPs = (uint)numericUpDownTestFlowMagn.Value;
            double testTimeout_s =
               Convert.ToDouble(testVolumeMl) / Convert.ToDouble(testFlowMlPs);
            textBoxTestTime.Text = string.Format("{0:f1} s", testTimeout_s);
         }
      }


      private void button_priming_Click(object sender, EventArgs e)
      {
         // Only the priming button itself starts the reset-priming sequence.
         if (sender == button_priming) {
            sequencer.StartResetPrimingMode();
         }

      }


      private void timerTimeLeftTextBoxUpdater_Tick(object sender, EventArgs e)
      {
         // Measure in ms
         uint pumpMaxRunTime_ms = Convert.ToUInt32(1000 * numericUpDownTestVolume.Value / numericUpDownTestFlowMagn.Value);

         // Now (in the middle of the pump run), we calculate the remaining time.
         TimeSpan elapsedTime = DateTime.Now - sequencer.lastStartDateTime;

         // Continuing the example, 1.7 s after the start the remainder is 0.3 s, which the minimum
         // below raises to 0.5 s.
         double remainingTestTime_s = 
            Convert.ToDouble(pumpMaxRunTime_ms) / 1000.0 - elapsedTime.TotalSeconds;

         // Start the pump as long as we have remaining 
         // pump time and run time left, but at least the minimum pump run time:
         if (remainingTestTime_s < 0) {
            // The timer stops before StartTimedPump is called, so the text box keeps its last
            // shown value.
            timerTimeLeftTextBoxUpdater.Enabled = false;
            sequencer.StartTimedPump();
            return;
         }
         else if (remainingTestTime_s < Convert.ToDouble(MinimumTimedPumpTimeoutMs) / 1000.0)
            remainingTestTime_s = Convert.ToDouble(MinimumTimedPumpTimeoutMs) / 1000.0;

         textBoxTestTime.Text = string.Format("{0:f1} s", Math.Round(remainingTestTime_s, 1));
         
         textBoxTestTime.BackColor = Color.LimeGreen;
         textBoxTestTime.ForeColor = Color.Black;

         this.Invalidate();
      }


      #region Sequencer delegated methods
      
      private void StartPumpSequence(bool openAirValve)
      {
         groupBoxPumpMode.Enabled = true;
         tableLayoutPanel_servToolActive.Enabled = true;
         button_pump.Enabled = true;
         button_heaterOnOff.Enabled = true;
         button_priming.Enabled = true;
         button_priming.BackColor = System.Drawing.SystemColors.Control;
         button_priming.ForeColor = System.Drawing.SystemColors.ControlText;
         button_abort.Enabled = true;
      }     

      #endregion

      public override void onConnect(PumpType pumpType)
      {
         base.onConnect(pumpType);
         // Base handling runs first, then StartPumpSequence. This is the only shown path that
         // enables the sequence controls.
         StartPumpSequence(false);
      }

      public override void PageSelected(object sender, EventArgs e)
      {
         // For jalvirenBms20SRX_hw the enclosing TabControl jumps to tab 1, and for
         // jalvirenBms20OBMS to tab 2, away from this page. Any exception from the selection is
         // swallowed.
         if (this.Parent.Parent != null && this.Parent.Parent is TabControl &&
            (SolbeRex.GlobalData.currentDeviceMode == GlobalData.DeviceModes.jalvirenBms20SRX_hw ||
            SolbeRex.GlobalData.currentDeviceMode == GlobalData.DeviceModes.jalvirenBms20OBMS)) {

            try {
               (this.Parent.Parent as TabControl).SelectedIndex =
            (SolbeRex.GlobalData.currentDeviceMode == GlobalData.DeviceModes.jalvirenBms20SRX_hw ? 1 : 2);
            }
            catch {
               ;
            }
         }         
      }

      public override bool CloseCleanly()
      {
         // Returns true unconditionally; nothing is stopped or released here.
         return true;
      }


      public override void SetToolTips()
      {
         toolTip.SetToolTip(button_measVolume, "Run the injection pump");
         toolTip.SetToolTip(button_pump, "Run the injection pump");
         toolTip.SetToolTip(button_priming, "Start the prime/dry procedure");
         toolTip.SetToolTip(button_purge, "Dry the injection pump");
         toolTip.SetToolTip(button_heaterOnOff, "SwitchOn/Off the tank heater");
         toolTip.SetToolTip(button_abort, "Abort the current process and let the pump run out");
      }


      private void OnPressureTestRequest()
      {
         // The local copy means a handler removed between the null check and the call cannot cause
         // a null invocation.
         EventHandler temp = PressureTestRequest;
         if (temp != null)
            temp(this, EventArgs.Empty);
      }
   }
}
