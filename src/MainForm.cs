/*
 * Main window of the service tool: it builds the live-data, info, NOx-sensor, error-log and
 * service-tool tabs over one shared SignalHandler, links each signal text box to a SignalUpdater,
 * and drives connect, disconnect, recording, graphing and closing from menus and timers. Load must
 * run first, because CreateSignalLinks subscribes the handler's NewDataReceived event, which is
 * what later pushes each received batch into the linked boxes. A one-second status timer polls
 * pumpAlive, colours the status bar and raises PumpConnectedChanged only when the state flips.
 * Closing runs the shutdown on a worker thread and retries through a timer until the receiver has
 * stopped. myLock keeps the graph collector's point adding and its stop apart.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using SolbeRex.Tools;
using SolbeRex.DataBase;
using SolbeRex.J1939Messaging;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.IO;
using SolbeRex.UserControls;
using System.ComponentModel;
using System.Reflection;
using System.Net.Http;
using System.Diagnostics;
using System.Web.Script.Serialization;
using SolbeRex.Properties;

namespace SolbeRex
{
	public partial class MainForm : Form
	{
		private string DongleSn;
		/// <summary>
		/// Timeout in milliseconds that closeCleanly passes to EndRawDataReceiver on each close
		/// attempt.
		/// </summary>
		private const int formCloseRetryTimeout = 1000;

		// the CAN baud rate of the Connect menu is the settings one the adapter opens with
		private uint baudrate { get { return Properties.Settings.Default.baudrate; } set { Properties.Settings.Default.baudrate = value; } }
		/// <summary>
		/// Incremented once per closeCleanly attempt.
		/// </summary>
		private int closeRetryCount = 0;
		/// <summary>
		/// Counts auto-connect timer ticks. It is reset to 0 on each Connect, and
		/// timer_autoConnTimeout uses it to space out the ACL broadcasts.
		/// </summary>
		private uint autoReconnectCtr = 0;
		/// <summary>
		/// Created in MainForm_Load by CreateSignalLinks; it stays null until then, which is why
		/// the pump-status tick checks it first.
		/// </summary>
		internal SignalUpdater signalLink;
		internal SignalHandler signalHandler { get; private set; }
		public ToolTip TheToolTip { get { return toolTip; } }

		ActiveErrorViewUpdater errorViewUpdater;

		/// <summary>
		/// Last connection state seen by timer_checkPumpStatus_Tick; the tick compares it with a
		/// fresh poll so the event fires only on a change.
		/// </summary>
		private bool __isPumpConnected = false;
		public bool PumpIsConnected 
		{
			get
			{
				return __isPumpConnected;
			}
			set
			{
				__isPumpConnected = value;	
			}
		}

		/// <summary>
		/// Table cell each listed control is put back into when SwitchSingleControlByPumpType
		/// toggles it. MainForm_Load fills in the production-date label and box.
		/// </summary>
		private Dictionary<Control, TableLayoutPanelCellPosition> controlPosition = new Dictionary<Control, TableLayoutPanelCellPosition>();

		public class PumpConnectionEventArgs : EventArgs
		{
			public PumpConnectionEventArgs(bool conn) { this.Connected = conn; }
			public bool Connected { get; private set; }
			public enum State { PAUSED, CONNECTED, CONNECTING_OK }
			/// <summary>
			/// Maps only the Connected flag, so this property yields CONNECTED or PAUSED and never
			/// CONNECTING_OK.
			/// </summary>
			public State state { get { return Connected ? State.CONNECTED : State.PAUSED; } }
		}

		// the pump connection as the pressure-test graph sees it: connectionChanged is PumpConnectedChanged
		public class PumpContextHolder
		{
			private readonly MainForm form;
			internal PumpContextHolder(MainForm form) { this.form = form; }
			public event EventHandler<PumpConnectionEventArgs> connectionChanged
			{
				add { form.PumpConnectedChanged += value; }
				remove { form.PumpConnectedChanged -= value; }
			}
		}
		/// <summary>
		/// A new holder is returned on each read, but add and remove go straight to the form's
		/// event, so a handler added through one holder can be removed through another.
		/// </summary>
		public PumpContextHolder PumpContext { get { return new PumpContextHolder(this); } }

		/// <summary>
		/// True while the error indicator is green, which ActiveErrorsChanged sets when at least
		/// one error code is listed.
		/// </summary>
		public bool IsActiveErrorCodes 
		{ get { return panelErrorIndication.ForeColor == Color.Green; } }

		public event EventHandler<PumpConnectionEventArgs> PumpConnectedChanged;
		public event EventHandler ResetAllData;
		public PumpType PumpType { get; private set; }

		private System.Windows.Forms.Timer timerRecord;
		// the open graph window (it clears self4Graph when it closes)
		private ChartGraph chart { get { return self4Graph; } set { self4Graph = value; } }
		/// <summary>
		/// Static, so every form sees the same graph window; button_openChartGraph_Click refuses to
		/// open a second one while it is non-null.
		/// </summary>
		public static ChartGraph self4Graph;
		private GraphDataCollector dataCollector = null;
		/// <summary>
		/// Guards dataCollector between onRecordTimerTick on the UI thread and closeCleanly on the
		/// closing thread.
		/// </summary>
		private object myLock = new object();

		/// <summary>
		/// Running min/max of the texts shown in each hover-enabled box; the hover handlers feed
		/// them and the context menu resets them.
		/// </summary>
		private MinMaxCurr minMaxPcbTemp = new MinMaxCurr();
		private MinMaxCurr minMaxG3PcbTemp = new MinMaxCurr();
		private MinMaxCurr minMaxBatVoltage = new MinMaxCurr();
		private MinMaxCurr minMaxG3BatVoltage = new MinMaxCurr();

		private BackgroundWorker valueQuery;

		private UserControls.TabPageServiceUda2 ServicePageUda2;
		private UserControls.TabPageServiceUda2_PressTest ServicePageUda2PressureTest;
		private UserControls.TabPageServiceGen3 ServicePageGen3;
		private UserControls.ServiceToolTabPageBase currServicePage;

		private DateTime lastNoxSensorInfoRequest;

		// the form and the texts the CSV recorder reports with, in the chosen language
		internal static MainForm self4csv;
		/// <summary>
		/// The culture of the calling thread, which switch_language changes when a language is
		/// picked.
		/// </summary>
		internal static CultureInfo ci { get { return Thread.CurrentThread.CurrentCulture; } }
		internal System.Resources.ResourceManager locMan = Resources.ResourceManager;

		private const int DebugUpSNoxSensorAgeHours = 1000;
		private const int DebugDwSNoxSensorAgeHours = 2000;

		private void OnPumpConnectionChanged(bool isConnected)
		{
			PumpConnectedChanged?.Invoke(this, new PumpConnectionEventArgs(isConnected));
		}

		/// <summary>
		/// self4csv and the shared SignalHandler are set before InitializeComponent, because the
		/// designer code already calls setSignalReceiver on the text boxes. The three service pages
		/// are built afterwards and only placed on the service tab when a connection sets them up.
		/// </summary>
		public MainForm()
		{
			self4csv = this;
			signalHandler = new SignalHandler();
			GlobalData.J1939CommWrapper = signalHandler;
			InitializeComponent();
			ServicePageUda2 = new UserControls.TabPageServiceUda2();
			ServicePageUda2PressureTest = new UserControls.TabPageServiceUda2_PressTest();
			ServicePageGen3 = new UserControls.TabPageServiceGen3();
		}

		private List<DiagUpdate> diagUpdates = new List<DiagUpdate>();

		/// <summary>
		/// Green with the "DTCs present" text when the updater lists any code, red with "no active
		/// DTCs" when the list is empty.
		/// </summary>
		private void ActiveErrorsChanged(object sender, EventArgs e)
		{
			if (errorViewUpdater.ErrorCodes.Count > 0)
			{
				panelErrorIndication.ForeColor = Color.Green;
				panelErrorIndication.Text = Resources.DTCsPresent;
			}
			else
			{
				panelErrorIndication.ForeColor = Color.Red;
				panelErrorIndication.Text = Resources.NoActiveDTCs;
			}
		}
		private void LanguageInit()
		{
			// default English
			menuItemEnglish.Checked = true;
		}

		/// <summary>
		/// Hidden boxes are skipped by resetTextBoxesInSubControls, which resets only visible
		/// receivers.
		/// </summary>
		private void HideUnwantedLabelsAndControls()
		{
			label_welvotraScrData.Visible = false;
			labelHeatingStrategy.Visible = false;
			textBoxHeatingStrategy.Visible = false;
			label_UreaConcentration.Visible = false;
			textBox_UreaConcentration.Visible = false;
			label_UreaLevelAdc.Visible = false;
			textBox_UreaLevelAdc.Visible = false;
			label_pumpInternalPress.Visible = false;
			textBox_pumpIntPressure.Visible = false;
			label_ureaIndication.Visible = false;
			textBox_UreaInd.Visible = false;
			textBox_pumpManufacturer.Visible = false;
			label_sernum.Visible = false;
			textBox_sernum.Visible = false;
		}

		/// <summary>
		/// Called with the form as sender, which matches neither drop-down item, so the stored baud
		/// rate is kept and only the menu caption is refreshed.
		/// </summary>
		private void BaudrateInit()
		{
			setBaudrateToolStripMenuItem_Click(this, new EventArgs());
		}

		/// <summary>
		/// Runs fire-and-forget from Load. The current version is the last space-separated word of
		/// getVersionInfo, and the dongle serial and that version go into the query string. A
		/// non-success status is logged and ends the check. Any exception, including a malformed
		/// reply or a version with fewer than four parts, is caught and logged here, so the UI is
		/// never interrupted.
		/// </summary>
		private async void HttpVersionCheck()
		{
			try
			{
				string currVer = getVersionInfo().Trim().Split(' ').Last();

				var client = new HttpClient();
				var response = await client.GetAsync(new Uri(Properties.Settings.Default.UpdateUrl + "versioninfo.json?sn=" + DongleSn + "&ver=" + currVer));

				if (!response.IsSuccessStatusCode)
				{
					Logger.WriteLine(Logger.Level.Debug, "ERROR: HTTP version Request failed:\n" +
						"response code: " + response.StatusCode.ToString() +
						"\nrequest URI: " + response.RequestMessage.RequestUri.ToString());
					return;
				}
				string jsonResponseString = await response.Content.ReadAsStringAsync();
				dynamic jsonResponse = new JavaScriptSerializer().DeserializeObject(jsonResponseString);
				string downloadableVersion = jsonResponse["version"];

				if (IsNewVerAvailable(currVer, downloadableVersion))
					NotifyNewVersionExists();
			}
			catch(Exception exc)
			{
				Logger.WriteLine(Logger.Level.Error, "Exception During httpVersionCheck: " + exc.Message + "\n" + exc.StackTrace);
				if (exc.InnerException != null)
					Logger.WriteLine(Logger.Level.Error, "Inner Exception: " + exc.InnerException.Message);
				Logger.WriteLine(Logger.Level.Error, "Stack Trace: " + exc.StackTrace);
			}
		}

		private bool IsNewVerAvailable(string currVer, string downloadableVersion)
		{
			string[] versionArray = downloadableVersion.Split(new char[] { '.' });
			UInt32 majorVer;
			if (!UInt32.TryParse(versionArray[0], out majorVer))
				return false;

			UInt32 minorVer;
			if (!UInt32.TryParse(versionArray[1], out minorVer))
				return false;

			UInt32 buildVer;
			if (!UInt32.TryParse(versionArray[2], out buildVer))
				return false;
			
			UInt32 revisionVer;
			if (!UInt32.TryParse(versionArray[3], out revisionVer))
				return false;

			UInt32[] downloadableVersionSplitted = { majorVer, minorVer, buildVer, revisionVer };
			string[] currVerArray = currVer.Split(new char[] { '.' });

			string ver0Backup = currVerArray[0];

			// A version tagged with CRC carries a suffix after an underscore in its first part, so
			// only the text before the first underscore is parsed.
			if (currVer.Contains("CRC"))
			{
				currVerArray[0] = ver0Backup.Split(new char[] { '_' })[0];
			}

			UInt32[] currVerSplitted = {
				UInt32.Parse(currVerArray[0]),
				UInt32.Parse(currVerArray[1]),
				UInt32.Parse(currVerArray[2]),
				UInt32.Parse(currVerArray[3])
			};

			bool bUpdateAvailable = false;
			for (int i = 0; i < downloadableVersionSplitted.Length; ++i)
				if (downloadableVersionSplitted[i] > currVerSplitted[i])
				{
					bUpdateAvailable = true;
					break;
				}
				else if (downloadableVersionSplitted[i] < currVerSplitted[i])
					break;



			return bUpdateAvailable;
		}

		private void NotifyNewVersionExists()
		{
			System.Windows.Forms.DialogResult drUpdateCheck = MessageBox.Show("An update is available to download\nDownload the new version?", "Update Check find a new version", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (drUpdateCheck == DialogResult.Yes)
				System.Diagnostics.Process.Start("explorer.exe", "\"https://updates.example/service-tool\"");
		}

		/// <summary>
		/// Runs on each NewDataReceived batch and forwards the handler to the SignalUpdater, which
		/// writes the new values into the linked boxes.
		/// </summary>
		private void SignalHandler_RawDataReceiver(object sender, EventArgs e)
		{
			signalLink.NewSignalsReceivedHandler(signalHandler);
		}

		/// <summary>
		/// Registers every signal text box with one SignalUpdater; a box that is not added here
		/// never receives data. Both NOx sensor controls contribute the same twelve boxes. The
		/// handler subscription at the end is what starts the update path.
		/// </summary>
		private SignalUpdater CreateSignalLinks()
		{
			var map = new SignalUpdater(signalHandler);
			map.addSignalLink(textBox_vehicEngRpm);
			map.addSignalLink(textBox_vehicEngTemp);
			map.addSignalLink(textBox_VehicManifPressure);
			map.addSignalLink(textBox_ExhaustTemp);
			map.addSignalLink(textBox_vehicManifTemperature);
			map.addSignalLink(textBox_vehicEngTorqPerc);
			map.addSignalLink(textBox_vehicBaroPress);
			map.addSignalLink(textBox_NOx_ratio);
			map.addSignalLink(textBox_NOx_in);
			map.addSignalLink(textBox_NOx_out);
			map.addSignalLink(textBox_UreaLevelAdc);
			map.addSignalLink(textBox_batVoltage);
			map.addSignalLink(textBox_flowRateMlPerH);
			map.addSignalLink(textBox_pumpIntPressure);
			map.addSignalLink(textBox_pcbTemp);
			map.addSignalLink(textBox_pumpState);
			map.addSignalLink(textBox_pumpManufacturer);
			map.addSignalLink(textBox_pumpType);
			map.addSignalLink(textBox_pumpProdDate);
			map.addSignalLink(textBox_sernum);
			map.addSignalLink(textBox_swVersionApp);
			map.addSignalLink(textBox_runningHours);
			map.addSignalLink(textBox_ureaLevelPerc);
			map.addSignalLink(textBox_totalUreaL);
			map.addSignalLink(textBox_mafFactor);
			map.addSignalLink(textBox_scrSize);
			map.addSignalLink(textBox_aveNOxRatio);
			map.addSignalLink(textBox_calibId);
			map.addSignalLink(textBox_MafSensor);
			map.addSignalLink(textBox_UreaTemp);
			map.addSignalLink(textBox_UreaInd);
			map.addSignalLink(textBox_BackPressure);
			map.addSignalLink(textBox_ProTorqLimiterStatus);
			map.addSignalLink(textBox_ProTorqTimeToDerate);
			noxSensorIn.BindSignals(true);
			foreach (NOxSensorInOut s in new[] { noxSensorIn, noxSensorOut })
				foreach (var tb in new[] { s.textBoxO2Sig, s.textBoxO2, s.textBoxNOxSig, s.textBox_NOxPpm, s.textBoxSensTemp, s.textBoxSensSupp, s.textBoxHeaterMode, s.textBoxO2FMI, s.textBoxNOxFMI, s.textBoxHeaterFMI, s.textBoxNoxOperHours, s.textBoxNoxManufacturer })
					map.addSignalLink(tb);
			signalHandler.NewDataReceived += SignalHandler_RawDataReceiver;
			return map;
		}

		/// <summary>
		/// Record timer tick; the lock keeps a point addition from running while closeCleanly stops
		/// the collector.
		/// </summary>
		private void onRecordTimerTick(object sender, EventArgs e)
		{
			lock (myLock)
			{
				dataCollector.AddPoints();
			}
		}

		/// <summary>
		/// Puts the view back to its no-data state: signals are re-enabled, pending values are
		/// flushed, the graph and its points are cleared, text boxes on the live and info tabs are
		/// reset, and ResetAllData is raised with null event args.
		/// </summary>
		public void Reset(object sender, EventArgs e)
		{
			signalLink.DisableSignals(false);
			signalLink.updatePendingSignalsToView();
			chart?.Reset();
			dataCollector?.ResetPoints();
			resetTextBoxesInSubControls(this.tabPageLiveData.Controls, "MainForm_Reset");
			resetTextBoxesInSubControls(this.tabPageInfo.Controls, "MainForm_Reset");

			ResetAllData?.Invoke(this, null);
		}


		/// <summary>
		/// Walks the control tree depth first, resetting each visible TextBoxSignalReceiver and
		/// giving the pump-state box the unknown-state text. Context menus that are open are
		/// collected along the way and hidden only after the walk, so a menu still showing reset
		/// values is closed.
		/// </summary>
		private void resetTextBoxesInSubControls(Control.ControlCollection controls, string owner)
		{
			List<Control> activeContexts = new List<Control>();
			foreach (var item in controls)
			{
				Control ctrl = item as Control;
				if (ctrl == null)
				{
					DebugMsg.Log("ctrl is null!", DebugMsg.MessageLevel.ERROR);
					continue;
				}

				if (ctrl.ContextMenuStrip != null && 
					ctrl.ContextMenuStrip.Visible == true)
				{
					activeContexts.Add(ctrl.ContextMenuStrip);
				}

				if (ctrl.Controls.Count > 0)
					resetTextBoxesInSubControls(ctrl.Controls, owner + '.' + ctrl.Name);

				if (ctrl is TextBoxSignalReceiver)
				{
					TextBoxSignalReceiver tb = (TextBoxSignalReceiver)ctrl;

					if (tb.Visible == true)
						tb.resetToDefault(owner + ".MainForm.resetTextBoxesInSubControls");

					if (tb.Name == "textBox_pumpState")
						tb.Text = Resources.UnknownPumpState;
				}
			}

			foreach (var item in activeContexts)
			{
				ContextMenuStrip cs = item as ContextMenuStrip;
				if (cs == null)
				{
					DebugMsg.Log("cs context menu strip is null!", DebugMsg.MessageLevel.ERROR);
					continue;
				}
				cs.Visible = false;
				cs.Hide();
			}
		}


		/// <summary>
		/// Recurses into children before the parent, and disables only controls that are visible at
		/// the time.
		/// </summary>
		private void disableAllControls(Control.ControlCollection controls, string owner)
		{
			foreach (var item in controls)
			{
				Control ctrl = item as Control;
				if (ctrl == null)
				{
					DebugMsg.Log("ctrl is null!", DebugMsg.MessageLevel.ERROR);
					continue;
				}

				if (ctrl.Controls.Count > 0)
					disableAllControls(ctrl.Controls, owner + '.' + ctrl.Name);

				if (ctrl is Control)
				{
					if (ctrl.Visible == true)
						ctrl.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Order matters: signal links first so data has somewhere to go, then language, the baud
		/// caption and hidden rows, then the error-view updater and its events. The debug injector
		/// timer starts only under a debugger. The version check is started without waiting for it.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.signalLink = CreateSignalLinks();
			CsvDataRecorder.CsvFileError += CsvDataRecorder_CsvFileError;
			LanguageInit();
			BaudrateInit();
			HideUnwantedLabelsAndControls();

			TableLayoutPanelCellPosition pos = new TableLayoutPanelCellPosition(1, 3);
			controlPosition.Add(label_prodDate, pos);
			controlPosition.Add(textBox_pumpProdDate, pos);

			this.errorViewUpdater = new ActiveErrorViewUpdater(dataGridViewActiveErrors, this.signalHandler);
			this.errorViewUpdater.DiagUpdateReceivedButNotUp += signalHandler.HandleException;

			if (Debugger.IsAttached)
			{
				timer_debugMessageInjector.Start();
			}

			errorViewUpdater.Changed += ActiveErrorsChanged;
			valueQueryInit();

			HttpVersionCheck();
		}

		/// <summary>
		/// For a user close, the close is cancelled at once and the shutdown runs on a separate
		/// thread so waiting for the receiver does not block the UI. If that attempt fails, the
		/// retry timer is started on the UI thread and its tick calls Close again, which re-enters
		/// this handler.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				var formClosingThread = new Thread(() =>
				{
					if (closeCleanly() == false)
					{
						e.Cancel = true;
						this.Invoke((MethodInvoker)timer_retryClose.Start);
					}
				});
				formClosingThread.Start();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Stops any graph recording, then resets the view on the UI thread. While the receiver is
		/// still running, it asks it to end within formCloseRetryTimeout and reports failure so
		/// another attempt follows. Once it has stopped, the closing handler is detached before
		/// Close so the final close is not intercepted again.
		/// </summary>
		private bool closeCleanly()
		{
			lock (myLock)
			{
				if (dataCollector != null)
				{
					dataCollector.StopRecord();
				}
			}

			this.Invoke((EventHandler)this.Reset, this, null);

			closeRetryCount++;
			if (signalHandler.IsRunning)
			{
				//stop or timeout, return false (not yet closed)
				signalHandler.EndRawDataReceiver(formCloseRetryTimeout);
				return false;
			}

			this.Invoke((MethodInvoker)(() =>
			{
				// successfully stopped or retrying would be futile, close the form
				this.FormClosing -= MainForm_FormClosing;
				this.Close();
			}));
			return true;
		}

		/// <summary>
		/// The chosen CSV path goes to the SignalUpdater, which records the linked signals;
		/// cancelling the dialog records nothing.
		/// </summary>
		internal void ShowStartSignalRecordDialog()
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "csv file (*.csv)|*.csv|All files (*.*)|*.*";
			saveFileDialog1.Title = Resources.SignalData;
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.RestoreDirectory = true;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Logger.WriteLine(Logger.Level.Info, "Filename starts with " + saveFileDialog1.FileName);
				signalLink.StartRecord(saveFileDialog1.FileName);
			}
		}

		private void CsvDataRecorder_CsvFileError(object sender, CsvDataRecorder.CsvFileErrorEventArgs e)
		{
			MessageBox.Show(Resources.RecordingError, Resources.RecordingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Sets both the formatting and UI culture of the UI thread, then reapplies the "$this"
		/// resources to every open form so the captions switch at once.
		/// </summary>
		private void switch_language(string newLanguage)
		{
			Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(newLanguage);
			foreach (Form form in Application.OpenForms)
			{
				ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
				resources.ApplyResources(form, "$this");
			}
		}

		/// <summary>
		/// The result has the form "Name (C#) Rel. Version"; HttpVersionCheck relies on the version
		/// being its last word. If reading the entry assembly throws, a fixed fallback string is
		/// returned whose last word is a version.
		/// </summary>
		private string getVersionInfo()
		{
			try
			{
			ToolNameVersion toolNameVer = new ToolNameVersion(Assembly.GetEntryAssembly());
			Log.Info("assembly full: " + toolNameVer.FullName);
			Log.Info("assembly Name: " + toolNameVer.Name);
			Log.Info("assembly Version: " + toolNameVer.Version);
			return toolNameVer.Name + " (C#) Rel. " + toolNameVer.Version;
			}
			catch(Exception exc)
			{
				return "assembly name exception. 1.3.2.0";
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clears the error view if it is listening, creates a USB handler matching the stored baud
		/// rate when none exists, restarts listening, and gives up if the signals cannot be
		/// listened to. On success it sends a product-id query with no wait, sets up the service
		/// page, and arms auto-connect according to the setting with a fresh counter.
		/// </summary>
		private void peakSystemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			signalLink.DisableSignals(false);

			if (errorViewUpdater.IsListening)
				button_clearErrorCodes_Click(null, new EventArgs());

			// only 1 device at a time
			if (signalHandler == null)
			{
				if (baudrate == Signal.USBOLD_BAUDRATE)
					signalHandler = new MsgIterator_PCanUSB();
				else if (baudrate == Signal.USBNEW_BAUDRATE)
					signalHandler = new MsgIterator_PCanUSBFD();
			}

			StartListenThread();

			if (!signalLink.ListenSignals())
			{
				StopListenThread(true);
				return;
			}

			UDA2Msg msgQueryProductDesc = new UDA2Msg(UDA2Msgs.ProductIdQuery, PRODUCT.Unknown, PumpType.Unknown);
			signalHandler.setSenderCallback(msgQueryProductDesc, null);
			signalHandler.sendMessage(msgQueryProductDesc, 0);
			SetServicePageByPumpType(PumpType);
			autoReconnectCtr = 0;
			timer_autoConn.Enabled = Settings.Default.PcanAutoConnect;
		}


		/// <summary>
		/// Replays a CAN trace file through the same listener path as a live adapter; if the user
		/// cancels the file dialog, nothing is changed.
		/// </summary>
		private void toolStripMenuItem_logFile_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Resources.UpdatingIsNotAvailableInLogPlayback, Resources.UpdatingIsNotAvailableInLogPlayback, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "CAN trace (*.trc;*.asc;*.log)|*.trc;*.asc;*.log";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
				return;

			StartListenThread();
			if (signalHandler.ConnectListener(new J1939LogFileInit(openFileDialog.FileName, true)))
			{
				signalLink.DisableSignals(false);
				SetServicePageByPumpType(PumpType);
			}
		}

		/// <summary>
		/// The auto-connect timer is stopped first so it cannot send another broadcast during the
		/// teardown.
		/// </summary>
		private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			timer_autoConn.Stop();
			StopListenThread(true);
			currServicePage?.onDisconnect();
			Reset(sender, e);
		}

		private void finnishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch_language("fi-FI");
		}

		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch_language("en-US");
		}

		private void germanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch_language("de-DE");
		}

		private void swedishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch_language("sv-SE");
		}

		delegate void SetTextCallback(TextBox objToSet, string text);

		/// <summary>
		/// Marshals the write to the UI thread when called from another thread, then sets the text
		/// there.
		/// </summary>
		private void SetText(TextBox objToSet, string text)
		{
			if (objToSet.InvokeRequired)
			{
				SetTextCallback d = new SetTextCallback(SetText);
				this.Invoke(d, new object[] { objToSet, text });
			}
			else
			{
				objToSet.Text = text;
			}
		}

		private void valueQueryInit()
		{
			valueQuery = new BackgroundWorker();
			valueQuery.DoWork += valueQuery_DoWork;
			valueQuery.ProgressChanged += valueQuery_ProgressChanged;
			valueQuery.RunWorkerCompleted += valueQuery_RunWorkerCompleted;
			valueQuery.WorkerReportsProgress = true;
			valueQuery.WorkerSupportsCancellation = true;
		}

		/// <summary>
		/// Starts the query worker only when the pump is connected and no query is already running;
		/// a start failure is logged and not rethrown.
		/// </summary>
		private void startValueQuery(bool connected)
		{
			if (connected == false || valueQuery.IsBusy != false) return;
			try
			{
				Log.Trace("valueQuery.RunWorkerAsync()");
				valueQuery.RunWorkerAsync();
			}
			catch (Exception exc)
			{
				DebugMsg.Log("Exception on startValueQuery: " + exc.Message, DebugMsg.MessageLevel.ERROR);
			}
		}

		/// <summary>
		/// Runs on the worker thread, so ValueQuery talks to the handler away from the UI.
		/// </summary>
		private void valueQuery_DoWork(object sender, DoWorkEventArgs e)
		{
			new ValueQuery(signalHandler).execute();
		}

		private void valueQuery_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void valueQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// Removes the pressure-test handler first so repeated connects do not stack subscriptions.
		/// Both switch branches choose the pressure-test page. All service pages are taken off the
		/// tab before the chosen one is added, the Gen3 page gets onDisconnect, and the static
		/// handler of the page base is updated. With five tabs, lastTabPageIndex is 4, which
		/// selects the service tool tab. Any exception is logged and leaves the tab as it was.
		/// </summary>
		private void SetServicePageByPumpType(PumpType pumpType)
		{
			try
			{
				int lastTabPageIndex = tabControlLiveData.TabCount - 1;
				// detach event to prevent multiple instances
				ServicePageUda2PressureTest.PressureTestRequest -= pressureTestRequested;

				UserControls.ServiceToolTabPageBase newServicePage;
				switch (pumpType)
				{
					case PumpType.UDA2:
						newServicePage = ServicePageUda2PressureTest;
						break;

					default:
						newServicePage = ServicePageUda2PressureTest;
						break;
				}

				SetCurrServicePage(newServicePage);
				ServicePageGen3.onDisconnect();
				tabPageServiceTool.Controls.Remove(ServicePageGen3);
				tabPageServiceTool.Controls.Remove(ServicePageUda2);
				tabPageServiceTool.Controls.Remove(ServicePageUda2PressureTest);
				tabPageServiceTool.Controls.Add(currServicePage);
				tabPageServiceTool.Controls.SetChildIndex(currServicePage, tabControlLiveData.TabIndex - 1);

				// attach event handler
				newServicePage.PressureTestRequest += pressureTestRequested;

				currServicePage.onConnect(pumpType);
				SwitchControlsAccordingToPumpType();
				tabControlLiveData.SelectedIndex = 0;

				UserControls.ServiceToolTabPageBase.signalHandler = signalHandler;

				if (newServicePage != ServicePageUda2PressureTest)
				{
					lastTabPageIndex--;
				}
				tabControlLiveData.SelectedIndex = lastTabPageIndex;
			}
			catch (Exception exc)
			{
				DebugMsg.Log("Exception when setting Service Tool page! " + exc.Message, DebugMsg.MessageLevel.ERROR);
				DebugMsg.Log("Stack trace:\n" + exc.StackTrace, DebugMsg.MessageLevel.ERROR);
			}
		}

		private void pressureTestRequested(object sender, EventArgs e)
		{
			tabControlLiveData.SelectedTab = tabPageServiceTool;
		}

		/// <summary>
		/// Applies the fixed layout the service tab expects; the control is reused, so these values
		/// are set again on every switch.
		/// </summary>
		private void SetCurrServicePage(UserControls.ServiceToolTabPageBase servicePage)
		{
			currServicePage = servicePage;
			currServicePage.Dock = DockStyle.Fill;
			currServicePage.AutoSize = true;
			currServicePage.Anchor = AnchorStyles.Top;
			currServicePage.Size = new System.Drawing.Size(1023, 633);
			currServicePage.Location = new System.Drawing.Point(1, 1);
			currServicePage.TabIndex = 80;
			currServicePage.Text = "";
		}

		/// <summary>
		/// Acts only when the current visibility disagrees with the page type. The UDA2 box is
		/// shown for a TabPageServiceUda2 page and the G3 box for the Gen3 page. A hidden box gets
		/// a column span of 2 and a shown one a span of 1, so a visible box uses one column of the
		/// row.
		/// </summary>
		private void SwitchSingleControlByPumpType(TableLayoutPanel panel, Control Uda2, Control G3)
		{
			if (Uda2.Visible != (currServicePage is TabPageServiceUda2) ||
				G3.Visible != (currServicePage == ServicePageGen3))
			{
				TableLayoutPanelCellPosition cellPos;
				if (controlPosition.TryGetValue(Uda2, out cellPos))
				{
					panel.SetCellPosition(Uda2, cellPos);
				}

				// switch label visibility
				Uda2.Visible = currServicePage is TabPageServiceUda2;
				G3.Visible = currServicePage == ServicePageGen3;
				panel.SetColumnSpan(Uda2, Uda2.Visible ? 1 : 2);
				panel.SetColumnSpan(G3, G3.Visible ? 1 : 2);
			}
		}

		private void SwitchControlsAccordingToPumpType()
		{
			SwitchSingleControlByPumpType(tableLayoutPanel_liveData, textBox_pumpState, textBox_G3PumpState);
			SwitchSingleControlByPumpType(tableLayoutPanel_liveData, textBox_flowRateMlPerH, textBox_G3FlowRateMlPerH);
			SwitchSingleControlByPumpType(tableLayoutPanel_liveData, textBox_batVoltage, textBox_G3BatVoltage);
			SwitchSingleControlByPumpType(tableLayoutPanel_liveData, textBox_pcbTemp, textBox_G3PcbTemp);
		}

		/// <summary>
		/// Stops any running receiver first so two listeners never run at once, then pauses signal
		/// updates until a connection succeeds.
		/// </summary>
		private void StartListenThread()
		{		
			StopListenThread(true); //just in case	
			signalLink.DisableSignals(true);
		}

		/// <summary>
		/// A forced stop passes -1 as the timeout and a normal stop passes 1000 ms; the listener is
		/// disconnected in either case.
		/// </summary>
		private void StopListenThread(bool force = false)
		{
			if (signalHandler == null)
				return;
			if(force)
				signalHandler.EndRawDataReceiver(-1);
			else
				signalHandler.EndRawDataReceiver(1000);
			signalHandler.DisconnectListener();
		}

		private void timer_DebugMessageInjector_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Once per second from the designer timer: the status icon is refreshed on every tick, but
		/// the event and the value query fire only when the alive state changes, and the query only
		/// when the pump comes up.
		/// </summary>
		private void timer_checkPumpStatus_Tick(object sender, EventArgs e)
		{			
			if (signalLink == null)
				return;

			bool alive = signalHandler.pumpAlive();
			setConnectionStatusView(alive);
			if (alive == PumpIsConnected)
				return;
			PumpIsConnected = alive;
			OnPumpConnectionChanged(alive);
			startValueQuery(alive);
		}

		/// <summary>
		/// BeginInvoke queues the image change on the UI thread without waiting for it.
		/// </summary>
		private void setConnectionStatusView(bool pumpAlive)
		{
			this.BeginInvoke((MethodInvoker)delegate
			{
				if (!pumpAlive)
					toolStripStatusLabel_pumpConnection.Image = Resources.RedSphere15x15;
				else
					toolStripStatusLabel_pumpConnection.Image = Resources.GreenSphere15x15;
			});
		}

		/// <summary>
		/// Item 0 selects the old USB rate and item 1 the new one; any other sender leaves the
		/// setting as it is. The caption shows the rate divided by 1000 with integer division, so a
		/// stored 250000 reads "(250 kbps)".
		/// </summary>
		private void setBaudrateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (menuItemConnectSetBaudrate.DropDownItems[0] == sender)
				baudrate = Signal.USBOLD_BAUDRATE;
			else if (menuItemConnectSetBaudrate.DropDownItems[1] == sender)
				baudrate = Signal.USBNEW_BAUDRATE;
			menuItemConnectSetBaudrate.Text = (string)Resources.ResourceManager.GetObject("setBaudrateToolStripMenuItem")
				+ " (" + baudrate / 1000 + " kbps)";
		}

		/// <summary>
		/// Returns false without sending when there is no handler; otherwise it waits up to 1000 ms
		/// for the send and up to 1000 ms more for its success flag.
		/// </summary>
		internal bool sendPumpMessage(UDA2DiagMsg msg)
		{
			if (signalHandler == null)
			{ Log.Error("Listener is null!"); return false; }

			signalHandler.setSenderCallback(msg, null);
			signalHandler.sendMessage(msg, 1000);
			return signalHandler.isSendSuccess(1000);
		}

		private void textBox_totalUreaL_TextChanged(object sender, MouseEventArgs e)
		{

		}

		private void dataGridViewActiveErrors_CellClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		/// <summary>
		/// The menu is rebuilt on each opening for the control it was opened on. Each item's Name
		/// is what toolStripMenuItem_CheckedChanged switches on, and the later Name assignment
		/// replaces the key passed to the constructor, so the G3 items stay distinct. For any other
		/// control, the opening is cancelled and no menu shows.
		/// </summary>
		protected void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ContextMenuStrip cs = sender as ContextMenuStrip;
			if (cs == null)
			{
				DebugMsg.Log("cs context menu strip is null!", DebugMsg.MessageLevel.ERROR);
				return;
			}
			cs.Items.Clear();

			bool bShowAtAll = false;
			ToolStripMenuItem item;

			if (cs.SourceControl == textBox_batVoltage)
			{
				item = new ToolStripMenuItem("Reset MIN/MAX", null, null, "batVoltageReset_minMax");
				item.Name = "batVoltageReset_minMax";
				item.Text = "Reset MIN/MAX";
				item.Click += toolStripMenuItem_CheckedChanged;
				item.ToolTipText = "Reset Min/Max values of \"Battery voltage\"";
				cs.Items.Add(item);
				bShowAtAll = true;
			}

			if (cs.SourceControl == textBox_G3BatVoltage)
			{
				item = new ToolStripMenuItem("Reset MIN/MAX", null, null, "batVoltageReset_minMax");
				item.Name = "g3BatVoltageReset_minMax";
				item.Text = "Reset MIN/MAX";
				item.Click += toolStripMenuItem_CheckedChanged;
				item.ToolTipText = "Reset Min/Max values of \"Battery voltage\"";
				cs.Items.Add(item);
				bShowAtAll = true;
			}

			if (cs.SourceControl == textBox_pcbTemp)
			{
				item = new ToolStripMenuItem("Reset MIN/MAX", null, null, "pcbTempReset_minMax");
				item.Name = "pcbTempReset_minMax";
				item.Text = "Reset MIN/MAX";
				item.Click += toolStripMenuItem_CheckedChanged;
				item.ToolTipText = "Reset Min/Max values of \"PCB Temp\"";
				cs.Items.Add(item);
				bShowAtAll = true;
			}

			if (cs.SourceControl == textBox_G3PcbTemp)
			{
				item = new ToolStripMenuItem("Reset MIN/MAX", null, null, "pcbTempReset_minMax");
				item.Name = "g3PcbTempReset_minMax";
				item.Text = "Reset MIN/MAX";
				item.Click += toolStripMenuItem_CheckedChanged;
				item.ToolTipText = "Reset Min/Max values of \"PCB Temp\"";
				cs.Items.Add(item);
				bShowAtAll = true;
			}

			if (bShowAtAll == false)
				e.Cancel = true;
		}

		/// <summary>
		/// The item's name picks which MinMaxCurr to reset, then the owning menu is closed; unknown
		/// names do nothing.
		/// </summary>
		private void toolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			if (menuItem == null)
			{
				DebugMsg.Log("menuItem is null!", DebugMsg.MessageLevel.ERROR);
				return;
			}

			switch (menuItem.Name)
			{
				case "batVoltageReset_minMax":
					minMaxBatVoltage.resetMinMax();
					menuItem.Owner.Hide();
					break;

				case "g3BatVoltageReset_minMax":
					minMaxG3BatVoltage.resetMinMax();
					menuItem.Owner.Hide();
					break;

				case "pcbTempReset_minMax":
					minMaxPcbTemp.resetMinMax();
					menuItem.Owner.Hide();
					break;

				case "g3PcbTempReset_minMax":
					minMaxG3PcbTemp.resetMinMax();
					menuItem.Owner.Hide();
					break;

				default:
					break;
			}
		}

		private void dataGridViewActiveErrors_paint(object sender, PaintEventArgs e)
		{
		}

		private void button_clearErrorCodes_Click(object sender, EventArgs e)
		{
			errorViewUpdater.ResetDiagErrors();
		}

		/// <summary>
		/// Builds a query for the pump's fixed destination address. Send exceptions are logged and
		/// treated as failure, and the warning box appears only when asked for. A missing handler
		/// returns false without any message.
		/// </summary>
		private bool RequestMessageByPGN(PGN message, bool showMsgBoxIfFails)
		{
			ZynqMsg queryMsg = QueryMessageCreator.CreateQueryMessage(PumpType, message,
				new byte[] { (byte)ZynqToolAddr.Destination, (byte)ZynqToolAddr.Own });
			if (signalHandler == null)
				return false;
			this.signalHandler.setSenderCallback(queryMsg, null);
			bool sendRes = false;
			try
			{
				signalHandler.sendMessage(queryMsg, 500);
				sendRes = signalHandler.isSendSuccess(500);
			}
			catch(Exception exc)
			{
				Logger.WriteLine(Logger.Level.Error, "RequestMessageByPGN error: " + exc.Message);
			}
			if (sendRes)
				return true;

			if (showMsgBoxIfFails)
				MessageBox.Show("\"" + message.ToString() + "\" message request failed", "Request failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>
		/// Same as the overload above, but the query goes to the given destination address.
		/// </summary>
		private bool RequestMessageByPGN(PGN message, byte destinationAddr, bool showMsgBoxIfFails)
		{
			ZynqMsg queryMsg = QueryMessageCreator.CreateQueryMessage(PumpType, message, new byte[] { destinationAddr, (byte)ZynqToolAddr.Own });
			if (signalHandler == null)
				return false;


			this.signalHandler.setSenderCallback(queryMsg, null);
			bool sendRes = false;
			try
			{
				signalHandler.sendMessage(queryMsg, 500);
				sendRes = signalHandler.isSendSuccess(500);
			}
			catch (Exception exc)
			{
				Logger.WriteLine(Logger.Level.Error, "RequestMessageByPGN error: " + exc.Message);
			}
			if (sendRes)
				return true;

			if (showMsgBoxIfFails)
				MessageBox.Show("\"" + message.ToString() + "\" message request failed", "Request failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>
		/// Tick of the close-retry timer: it stops itself so only one retry is pending, then Close
		/// re-enters MainForm_FormClosing for another attempt.
		/// </summary>
		private void timer_retryCloseTimeout(object sender, EventArgs e)
		{
			timer_retryClose.Stop();
			this.Close();
		}

		/// <summary>
		/// Runs every second while auto-connect is on; the broadcast goes on a background worker so
		/// the UI thread never waits on the send.
		/// </summary>
		private void timer_autoConnTimeout(object sender, EventArgs e)
		{
				UDA2SignalRxFilter.DiagMsgRequiresSequencing = false;
				UDA2SignalRxFilter.SignalMsgRequiresSequencing = true;

				BackgroundWorker AutoReconnCall = new BackgroundWorker();
				AutoReconnCall.DoWork += new DoWorkEventHandler(
				delegate (object o, DoWorkEventArgs args)
				{
					// A broadcast goes out on every eighth tick, until the counter divided by 8
					// reaches the retry limit. Example with a limit of 3: sends at counts 0, 8 and
					// 16, and count 24 gives 24/8 = 3, which is not below 3, so sending stops.
					if (this.autoReconnectCtr % 8 == 0 && this.autoReconnectCtr / 8 < Settings.Default.PcanAutoConnMaxRetries)
						broadcastACLMessageRequest();
					this.autoReconnectCtr++;
				});
				AutoReconnCall.RunWorkerAsync();
		}

		/// <summary>
		/// Tooltip text: the current reading, then the min and max lines from the tracker.
		/// </summary>
		private string minmaxstr(MinMaxCurr mmc, string n)
		{
			return Utils.GetMaybePrecisedReadableString(n, false) + "\nmin: " +
			mmc.fmtMin() + "\nmax:" + mmc.fmtMax();
		}

		/// <summary>
		/// The tracker is updated with the displayed text before the tooltip is built, so the
		/// min/max shown already includes the current value.
		/// </summary>
		private void textBox_batVoltage_MouseHover(object sender, EventArgs e)
		{
			minMaxBatVoltage.checkMinMax((sender as TextBox).Text);
			this.TheToolTip.SetToolTip(sender as TextBox, minmaxstr(minMaxBatVoltage, (sender as TextBoxSignalReceiver).Text));
		}

		private void textBox_G3BatVoltage_MouseHover(object sender, EventArgs e)
		{
			minMaxG3BatVoltage.checkMinMax((sender as TextBox).Text);
			this.TheToolTip.SetToolTip(sender as TextBox, minmaxstr(minMaxG3BatVoltage, (sender as TextBoxSignalReceiver).Text));
		}

		private void textBox_pcbTemp_MouseHover(object sender, EventArgs e)
		{
			minMaxPcbTemp.checkMinMax((sender as TextBox).Text);
			this.TheToolTip.SetToolTip(sender as TextBox, minmaxstr(minMaxPcbTemp, (sender as TextBoxSignalReceiver).Text));
		}

		private void textBox_G3PcbTemp_MouseHover(object sender, EventArgs e)
		{
			minMaxG3PcbTemp.checkMinMax((sender as TextBox).Text);
			this.TheToolTip.SetToolTip(sender as TextBox, minmaxstr(minMaxG3PcbTemp, (sender as TextBoxSignalReceiver).Text));
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show((string)Resources.ResourceManager.GetObject("NoxbusterServiceToolContactInfo") + "\n" + "Program version: " + getVersionInfo(),
				(string)Resources.ResourceManager.GetObject("Info"));
		}

		private void connectAutomaticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			(new FormSettings()).ShowDialog(this);
		}

		private void toolStripMenuItem_connect_DropDownOpening(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The default file name is built from the serial number box and the current time.
		/// </summary>
		private void button_saveErrorList_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "log file (*.log)|*.log|All files (*.*)|*.*";
			saveFileDialog1.Title = Resources.ExportLogData;
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.FileName = "Welvotra_log_SN" + textBox_sernum.Text + "_" + DateTime.Now.ToString("yyyy_MM_dd-HH_mm");

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Logger.WriteLine(Logger.Level.Info, "Filename starts with " + saveFileDialog1.FileName);
				StoreErrorLogToFile(saveFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Writes the active errors, the error log, the handler's data lines and the diag update
		/// messages in that order; a write failure is only logged.
		/// </summary>
		private void StoreErrorLogToFile(string saveFileName)
		{
			List<string> csvContent = new List<string>();
			csvContent.AddRange(this.errorViewUpdater.StringifiedErrors);
			csvContent.AddRange(this.errorViewUpdater.StringifiedErrorLogs);
			csvContent.AddRange(signalHandler.getZynqDataLines());
			csvContent.AddRange(errorViewUpdater.DiagUpdateMessagesWritable);

			try
			{
				System.IO.File.WriteAllLines(saveFileName, csvContent);
			}
			catch(Exception exc)
			{
				Logger.WriteLine(Logger.Level.Error, "Failed to save log file! " + exc.Message);
			}
		}

		/// <summary>
		/// Selecting the service tab always makes the pressure-test page current.
		/// </summary>
		private void tabControlLiveData_Selected(object sender, TabControlEventArgs e)
		{
			if (e.Action == TabControlAction.Selected && e.TabPage == tabPageServiceTool)
			{
				SetCurrServicePage(ServicePageUda2PressureTest);
			}
		}

		private DateTime lastDM4requestTime;
		/// <summary>
		/// A request made within 60 ms of the previous one is skipped and reported as success, so
		/// rapid clicks send only once.
		/// </summary>
		private bool requestDM4(bool showMsgBoxIfFails)
		{
			if ((DateTime.Now - lastDM4requestTime).TotalMilliseconds < 60)
				return true;
			lastDM4requestTime = DateTime.Now;
			
			return RequestMessageByPGN(PGN.BookKeepingDescriReq, (byte)ZynqToolAddr.Destination, showMsgBoxIfFails);
		}

		private void button_updateErrorList_Click(object sender, EventArgs e)
		{
			requestDM4(true);
		}

		List<string> ValidLanguages = new List<string> { "en-US", "fi-FI", "sv-SE", "de-DE" };

		/// <summary>
		/// Needs at least license level 1 for the dongle, and only one graph can be open. A UI
		/// culture outside the four supported languages falls back to en-US before the chart loads
		/// its resources. The record timer starts feeding the new collector right away.
		/// </summary>
		private void button_openChartGraph_Click(object sender, EventArgs e)
		{
			int licenseLevel = PermissionChecker.CheckLicenseLevel(DongleSn);
			if (licenseLevel < (int)PermissionChecker.LicenseLevelEnum.Level1)
				return;


			// we only support one chart at the same time
			if (chart != null)
				return;

			if (ValidLanguages.Contains(Thread.CurrentThread.CurrentUICulture.ToString()) == false)
				Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en-US");

			dataCollector = new GraphDataCollector(signalHandler);
			timerRecord.Start();
			chart = new ChartGraph(dataCollector);
			chart.FormClosing += Chart_FormClosing;

			ComponentResourceManager resources = new ComponentResourceManager((currServicePage ?? ServicePageUda2PressureTest).GetType());
			resources.ApplyResources(chart, "$this");

			chart.calcBeginTime(signalLink.TimeNow);
			chart.Show(this);
		}

		/// <summary>
		/// On a user close, it warns if recording is still active, then hides the window.
		/// </summary>
		private void Chart_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (dataCollector.IsActive())
					CustomMessageBox.Show(Resources.stopRecordingBeforeClosingChart, Resources.stopRecordingBeforeClosingChart, CustomMessageBox.CustomMessageBoxButtons.OK);

				((Form)sender).Visible = false;
			}
		}

		private void button_airValve_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Attention please!\n\nPlease read all instructions before using this tool!\n\nBy using this tool you accept the fact that you use it for your own liability!", "Air valve setting", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1))
				tabControlLiveData.SelectedIndex = 12;
		}

		private void dataGraphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			button_openChartGraph_Click(sender, e);
		}

		private void stopRecordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			signalLink.StopRecord();
		}

		private void startRecordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowStartSignalRecordDialog();
		}

		/// <summary>
		/// The J1939 record items are shown only when a debugger is attached.
		/// </summary>
		private void fileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			menuItemFileJ1939RecordStart.Visible = menuItemFileJ1939RecordStop.Visible = Debugger.IsAttached;
		}

		private void j1939RecordStartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowStartJ1939RecordDialog();
		}
		
		/// <summary>
		/// Starts recording without a dialog, to a file in the working directory named with the
		/// serial number box and the current time.
		/// </summary>
		private void ShowStartJ1939RecordDialog()
		{
			string startTimeStr = DateTime.Now.ToString("yyyy_MM_dd-HH_mm");
			string fileName = System.IO.Directory.GetCurrentDirectory() + "/J1939_Welvotra_log_SN" + textBox_sernum.Text + "_" + startTimeStr + ".log";
			signalHandler.StartRecording(fileName);
		}

		private void j1939RecordStopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(signalHandler != null)
				signalHandler.StopRecording();
		}

		/// <summary>
		/// Owner draw for the tab headers: the selected tab is drawn white with dark text, the
		/// others dark with light text, each 2 px shorter than its bounds. Drawing errors are only
		/// printed.
		/// </summary>
		private void tabControlLiveData_DrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics graph = e.Graphics;
			TabPage page;
			Rectangle paddedBounds = e.Bounds;

			int yOffset = 2;
			try
			{
				page = this.tabControlLiveData.TabPages[e.Index];

				paddedBounds.Height -= yOffset;
				SolidBrush fillBrush;
				int hilightVal = ((int)e.State & (int)DrawItemState.Selected);

				Color tabFontColor;
				if (hilightVal != 0)
				{
					fillBrush = new SolidBrush(Color.White);
					tabFontColor = Color.FromArgb(50, 50, 50);
				}
				else
				{
					fillBrush = new SolidBrush(Color.FromArgb(50, 50, 50));
					tabFontColor = Color.FromArgb(200, 200, 200);
				}

				graph.FillRectangle(fillBrush, paddedBounds);
				e.Graphics.DrawString(page.Text, e.Font, new SolidBrush(tabFontColor), paddedBounds);
			}
			catch(Exception exc)
			{
				Debug.Print(exc.Message);
			}
		}

		private void pictureBox_toolstrip_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		private void tabControlLiveData_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The request data holds the ACL PGN in three bytes, low byte first, followed by a fixed
		/// fourth byte. It goes to the fixed destination address and is sent without waiting.
		/// </summary>
		private void broadcastACLMessageRequest()
		{
			UInt32 aclPGN = (UInt32)PGN.ACL;
			byte[] data = new byte[] { (byte)aclPGN, (byte)(aclPGN >> 8), (byte)(aclPGN >> 16), 0x06};
			ProductIdentifier dongleProdId = new ProductIdentifier(new byte[] { 0xff, 0xff, 0xff });
			ProductIdentifier toolProdId = new ProductIdentifier(new byte[] { 0x88, 0x88, 0x88 });
			UDA2DiagMsg aclRequestToAnyPump = new UDA2DiagMsg(data, (UInt16)ZynqToolAddr.Destination, dongleProdId, (UInt16)ZynqToolAddr.Own, toolProdId);
			signalHandler.setSenderCallback(aclRequestToAnyPump, null);
			
			signalHandler.sendMessage(aclRequestToAnyPump, 0);
		}
	}
}
