/*
 * The UDA2 service page with the pressure test. The page's "Pressure Test" button starts a
 * UDA2PressureTestSequencer on the form's signal handler (pressed again while the test primes,
 * starts or tests, it stops it). While the test runs the graph plots the signals and the bar shows the
 * sequencer's progress. When the sequencer is done PressTestResult shows the average of the
 * minimum pressures, the shortest and longest time between two pressure reports, and whether the
 * test received all its pressure data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;

namespace SolbeRex.UserControls
{
   public class TabPageServiceUda2_PressTest : TabPageServiceUda2
   {
      private UDA2PressureTestSequencer pressureTest;
      private UDA2PressTestGraph pressTestGraph;
      private PressTestResult pressTestResult;
      private ProgressBar progressBarPressureTest;
      private Button buttonDrain;

      public TabPageServiceUda2_PressTest()
      {
         InitializePressTestComponents();
         PressureTestRequest += pressureTestRequested;
      }


      private void pressureTestRequested(object sender, EventArgs e)
      {
         if (pressureTest != null && pressureTest.State <= UDA2PressureTestSequencer.SeqState.TestOngoing) {
            pressureTest.StateEvent(UDA2PressureTestSequencer.StateChangeEvent.GUI,
               new UDA2PressureTestSequencer.GuiEventArgs(UDA2PressureTestSequencer.GuiEvent.Stop));
            return;
         }

         if (pressureTest != null) {
            pressureTest.StateChanged -= pressureTestStateChanged;
            pressureTest.ProgressChanged -= pressureTestProgressChanged;
            pressureTest.Dispose();
         }
         pressureTest = new UDA2PressureTestSequencer(signalHandler);
         pressureTest.StateChanged += pressureTestStateChanged;
         pressureTest.ProgressChanged += pressureTestProgressChanged;
         progressBarPressureTest.Value = 0;
         pressTestGraph.Start();
         pressureTest.StateEvent(UDA2PressureTestSequencer.StateChangeEvent.GUI,
            new UDA2PressureTestSequencer.GuiEventArgs(UDA2PressureTestSequencer.GuiEvent.Start));
      }


      private void pressureTestProgressChanged(object sender, UDA2PressureTestSequencer.ProgressEventArgs e)
      {
         runOnPage(() => progressBarPressureTest.Value = (int)Math.Max(0, Math.Min(100, e.percentage)));
      }


      private void pressureTestStateChanged(object sender, UDA2PressureTestSequencer.StateChangedEventArgs e)
      {
         UDA2PressureTestSequencer sequencer = (UDA2PressureTestSequencer)sender;

         switch (e.state) {
            case UDA2PressureTestSequencer.SeqState.DoneTestDataReceived:
            case UDA2PressureTestSequencer.SeqState.DoneTestTimeout:
            case UDA2PressureTestSequencer.SeqState.DoneNoResult:
            case UDA2PressureTestSequencer.SeqState.DoneMissingPressureSignal:
            case UDA2PressureTestSequencer.SeqState.Error:
               List<TimeStampedDouble> data = new List<TimeStampedDouble>(sequencer.GetPressureData());
               runOnPage(() => showResult(e.state == UDA2PressureTestSequencer.SeqState.DoneTestDataReceived, data));
               break;
         }
      }


      private void showResult(bool allDataReceived, List<TimeStampedDouble> data)
      {
         pressTestGraph.Stop();
         pressTestResult.TestResult = allDataReceived;

         if (data.Count > 0)
            pressTestResult.AverageMins = data.Average(d => d.Value);

         if (data.Count > 1) {
            List<double> cycleTimesS = new List<double>();
            for (int i = 1; i < data.Count; i++)
               cycleTimesS.Add((data[i].TimeStamp - data[i - 1].TimeStamp).TotalSeconds);
            pressTestResult.MinCycleTimeS = cycleTimesS.Min();
            pressTestResult.MaxCycleTimeS = cycleTimesS.Max();
         }
      }


      private void runOnPage(Action action)
      {
         if (InvokeRequired)
            BeginInvoke(action);
         else
            action();
      }


      private void InitializePressTestComponents()
      {
         this.pressTestResult = new PressTestResult();
         this.progressBarPressureTest = new System.Windows.Forms.ProgressBar();
         this.buttonDrain = new System.Windows.Forms.Button();
         this.pressTestGraph = new UDA2PressTestGraph();
         this.SuspendLayout();
         // 
         // pressTestResult
         // 
         this.pressTestResult.Location = new System.Drawing.Point(4, 4);
         this.pressTestResult.Name = "pressTestResult";
         this.pressTestResult.Size = new System.Drawing.Size(250, 115);
         this.pressTestResult.TabIndex = 10;
         // 
         // progressBarPressureTest
         // 
         this.progressBarPressureTest.Location = new System.Drawing.Point(4, 125);
         this.progressBarPressureTest.Name = "progressBarPressureTest";
         this.progressBarPressureTest.Size = new System.Drawing.Size(250, 23);
         this.progressBarPressureTest.TabIndex = 11;
         // 
         // pressTestGraph
         // 
         this.pressTestGraph.Location = new System.Drawing.Point(260, 4);
         this.pressTestGraph.Name = "pressTestGraph";
         this.pressTestGraph.Size = new System.Drawing.Size(492, 217);
         this.pressTestGraph.TabIndex = 12;
         // 
         // buttonPressureTest: the base page's table has no free cell for it
         // 
         this.buttonPressureTest.Location = new System.Drawing.Point(4, 154);
         // 
         // buttonDrain: runs the base page's drain handler
         // 
         this.buttonDrain.Location = new System.Drawing.Point(4, 192);
         this.buttonDrain.Name = "buttonDrain";
         this.buttonDrain.Size = new System.Drawing.Size(180, 28);
         this.buttonDrain.Text = "Drain";
         this.buttonDrain.Click += new System.EventHandler(this.button_drain_click);
         // 
         // TabPageServiceUda2_PressTest
         // 
         this.Controls.Add(this.pressTestResult);
         this.Controls.Add(this.progressBarPressureTest);
         this.Controls.Add(this.pressTestGraph);
         this.Controls.Add(this.buttonPressureTest);
         this.Controls.Add(this.buttonDrain);
         this.Name = "TabPageServiceUda2_PressTest";
         this.ResumeLayout(false);
      }
   }
}
