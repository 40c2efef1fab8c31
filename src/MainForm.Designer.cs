namespace SolbeRex
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripMainForm = new System.Windows.Forms.StatusStrip();
			this.menuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripStatusLabel_pumpConnection = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemConnectConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemConnectLogFilePlayback = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemConnectDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.timerCheckPumpStatus = new System.Windows.Forms.Timer(this.components);
			this.menuItemConnectSetBaudrate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBox_toolstrip = new System.Windows.Forms.PictureBox();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.timer_retryClose = new System.Windows.Forms.Timer(this.components);
			this.timer_autoConn = new System.Windows.Forms.Timer(this.components);
			this.panel_upper = new System.Windows.Forms.Panel();
			this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemConnectAutomatically = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemViewDataGraph = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemStartRecord = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemStopRecord = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFileJ1939RecordStart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFileJ1939RecordStop = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemViewLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFinnish = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEnglish = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemGerman = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSwedish = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageUDSErrorLog = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_clearErrorCodes = new System.Windows.Forms.TableLayoutPanel();
			this.button_saveErrorList = new System.Windows.Forms.Button();
			this.button_clearErrorCodes = new System.Windows.Forms.Button();
			this.button_updateErrorList = new System.Windows.Forms.Button();
			this.dataGridViewActiveErrors = new System.Windows.Forms.DataGridView();
			this.errViewColStatus = new System.Windows.Forms.DataGridViewImageColumn();
			this.errViewColSPNFMI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColSuspectParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColFailureMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColVbat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColDoserTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColTimeOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColTimeOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errViewColExtraInfo = new System.Windows.Forms.DataGridViewButtonColumn();
			this.panelErrorIndication = new System.Windows.Forms.Label();
			this.tabPageNOxSensors = new System.Windows.Forms.TabPage();
			this.noxSensorOut = new SolbeRex.NOxSensorInOut();
			this.noxSensorIn = new SolbeRex.NOxSensorInOut();
			this.tabPageServiceTool = new System.Windows.Forms.TabPage();
			this.tabPageLiveData = new System.Windows.Forms.TabPage();
			this.label_welvotraScrData = new System.Windows.Forms.Label();
			this.label_vehicleData = new System.Windows.Forms.Label();
			this.tableLayoutPanel_VehiData = new System.Windows.Forms.TableLayoutPanel();
			this.label_vehicBaroPress = new System.Windows.Forms.Label();
			this.textBox_vehicBaroPress = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_vehicManifTemperature = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_vehicEngTorqPerc = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_VehicManifPressure = new SolbeRex.TextBoxSignalReceiver();
			this.label_VehicManifPressure = new System.Windows.Forms.Label();
			this.label_vehicEngTorqPerc = new System.Windows.Forms.Label();
			this.label_vehicManifTemperature = new System.Windows.Forms.Label();
			this.textBox_vehicEngRpm = new SolbeRex.TextBoxSignalReceiver();
			this.label_vehicEngTemp = new System.Windows.Forms.Label();
			this.textBox_vehicEngTemp = new SolbeRex.TextBoxSignalReceiver();
			this.label_vehicEngRpm = new System.Windows.Forms.Label();
			this.tableLayoutPanel_liveData = new System.Windows.Forms.TableLayoutPanel();
			this.textBox_pumpState = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_flowRateMlPerH = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_MafSensor = new SolbeRex.TextBoxSignalReceiver();
			this.label_maf = new System.Windows.Forms.Label();
			this.label_flowRateMlPerL = new System.Windows.Forms.Label();
			this.label_pumpState = new System.Windows.Forms.Label();
			this.textBox_NOx_ratio = new SolbeRex.TextBoxSignalReceiver();
			this.labelNoxInOutRatio = new System.Windows.Forms.Label();
			this.label_NOxIn = new System.Windows.Forms.Label();
			this.label_NOxOut = new System.Windows.Forms.Label();
			this.label_exhaustTemp = new System.Windows.Forms.Label();
			this.label_UreaLevelAdc = new System.Windows.Forms.Label();
			this.textBox_UreaLevelAdc = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_ExhaustTemp = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_NOx_in = new SolbeRex.TextBoxWithValidity();
			this.textBox_NOx_out = new SolbeRex.TextBoxWithValidity();
			this.textBox_UreaInd = new SolbeRex.TextBoxSignalReceiver();
			this.label_ureaIndication = new System.Windows.Forms.Label();
			this.label_batVoltage = new System.Windows.Forms.Label();
			this.textBox_batVoltage = new SolbeRex.TextBoxSignalReceiver();
			this.label_pcbTemp = new System.Windows.Forms.Label();
			this.textBox_pcbTemp = new SolbeRex.TextBoxSignalReceiver();
			this.label_ureaLevelPerc = new System.Windows.Forms.Label();
			this.textBox_ureaLevelPerc = new SolbeRex.TextBoxSignalReceiver();
			this.label_ureaTemp = new System.Windows.Forms.Label();
			this.textBox_UreaTemp = new SolbeRex.TextBoxSignalReceiver();
			this.label_specificEmissPerce = new System.Windows.Forms.Label();
			this.textBox_aveNOxRatio = new SolbeRex.TextBoxSignalReceiver();
			this.label_backpressure = new System.Windows.Forms.Label();
			this.textBox_BackPressure = new SolbeRex.TextBoxSignalReceiver();
			this.label_pumpInternalPress = new System.Windows.Forms.Label();
			this.textBox_pumpIntPressure = new SolbeRex.TextBoxSignalReceiver();
			this.tabPageInfo = new System.Windows.Forms.TabPage();
			this.labelUnofficialInternalRelease = new System.Windows.Forms.Label();
			this.tableLayoutPanel_Info = new System.Windows.Forms.TableLayoutPanel();
			this.label_pumpType = new System.Windows.Forms.Label();
			this.textBox_pumpType = new SolbeRex.TextBoxSignalReceiver();
			this.label_pumpSwVersion = new System.Windows.Forms.Label();
			this.textBox_pumpProdDate = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_partNum = new SolbeRex.TextBoxSignalReceiver();
			this.label_prodDate = new System.Windows.Forms.Label();
			this.label_partNum = new System.Windows.Forms.Label();
			this.label_sernum = new System.Windows.Forms.Label();
			this.textBox_sernum = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_swVersionApp = new SolbeRex.TextBoxSignalReceiver();
			this.label_runningHours = new System.Windows.Forms.Label();
			this.textBox_runningHours = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_totalUreaL = new SolbeRex.TextBoxSignalReceiver();
			this.label_totalUreaL = new System.Windows.Forms.Label();
			this.label_mafFactor = new System.Windows.Forms.Label();
			this.label_scrSize = new System.Windows.Forms.Label();
			this.textBox_mafFactor = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_scrSize = new SolbeRex.TextBoxSignalReceiver();
			this.labelCalibId = new System.Windows.Forms.Label();
			this.textBox_calibId = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_swVersionTest = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_swVersionEmiBtl = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_swVersionCustBtl = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_pumpManufacturer = new SolbeRex.TextBoxSignalReceiver();
			this.tabControlLiveData = new System.Windows.Forms.TabControl();
			this.labelProTorqLimitStatus = new System.Windows.Forms.Label();
			this.labelProTorqLimitCntDown = new System.Windows.Forms.Label();
			this.textBox_ProTorqLimiterStatus = new SolbeRex.TextBoxWithValidity();
			this.textBox_ProTorqTimeToDerate = new SolbeRex.TextBoxSignalReceiver();
			this.label_UreaConcentration = new System.Windows.Forms.Label();
			this.textBox_UreaConcentration = new SolbeRex.TextBoxSignalReceiver();
			this.labelHeatingStrategy = new System.Windows.Forms.Label();
			this.textBoxHeatingStrategy = new SolbeRex.TextBoxSignalReceiver();
			this.labelLineHeater = new System.Windows.Forms.Label();
			this.textBoxLineHeater = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_G3PumpIntPressure = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_G3PumpState = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_G3FlowRateMlPerH = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_G3BatVoltage = new SolbeRex.TextBoxSignalReceiver();
			this.textBox_G3PcbTemp = new SolbeRex.TextBoxSignalReceiver();
			this.timer_debugMessageInjector = new System.Windows.Forms.Timer(this.components);
			this.buttonReadSensorInfo = new System.Windows.Forms.Button();
			this.timerRecord = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.statusStripMainForm.SuspendLayout();
			this.panel_upper.SuspendLayout();
			this.tabControlLiveData.SuspendLayout();
			this.tabPageLiveData.SuspendLayout();
			this.tabPageInfo.SuspendLayout();
			this.tabPageNOxSensors.SuspendLayout();
			this.tabPageUDSErrorLog.SuspendLayout();
			this.tabPageServiceTool.SuspendLayout();
			this.tableLayoutPanel_VehiData.SuspendLayout();
			this.tableLayoutPanel_liveData.SuspendLayout();
			this.tableLayoutPanel_Info.SuspendLayout();
			this.tableLayoutPanel_clearErrorCodes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_toolstrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActiveErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemFile,
				this.menuItemConnect,
				this.menuItemView,
				this.menuItemHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1040, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemStartRecord,
				this.menuItemStopRecord,
				this.menuItemFileJ1939RecordStart,
				this.menuItemFileJ1939RecordStop,
				this.menuItemFileExit});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Text = "File";
			this.menuItemFile.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
			// 
			// menuItemConnect
			// 
			this.menuItemConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemConnectConnect,
				this.menuItemConnectLogFilePlayback,
				this.menuItemConnectDisconnect,
				this.menuItemConnectSetBaudrate,
				this.menuItemConnectAutomatically});
			this.menuItemConnect.Name = "menuItemConnect";
			this.menuItemConnect.Text = "Connect";
			this.menuItemConnect.DropDownOpening += new System.EventHandler(this.toolStripMenuItem_connect_DropDownOpening);
			// 
			// menuItemView
			// 
			this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemViewDataGraph,
				this.menuItemViewLanguage});
			this.menuItemView.Name = "menuItemView";
			this.menuItemView.Text = "View";
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemAbout});
			this.menuItemHelp.Name = "menuItemHelp";
			this.menuItemHelp.Text = "Help";
			// 
			// menuItemStartRecord
			// 
			this.menuItemStartRecord.Name = "menuItemStartRecord";
			this.menuItemStartRecord.Text = "Start record";
			this.menuItemStartRecord.Click += new System.EventHandler(this.startRecordToolStripMenuItem_Click);
			// 
			// menuItemStopRecord
			// 
			this.menuItemStopRecord.Name = "menuItemStopRecord";
			this.menuItemStopRecord.Text = "Stop record";
			this.menuItemStopRecord.Click += new System.EventHandler(this.stopRecordToolStripMenuItem_Click);
			// 
			// menuItemFileJ1939RecordStart
			// 
			this.menuItemFileJ1939RecordStart.Name = "menuItemFileJ1939RecordStart";
			this.menuItemFileJ1939RecordStart.Text = "J1939 record start";
			this.menuItemFileJ1939RecordStart.Click += new System.EventHandler(this.j1939RecordStartToolStripMenuItem_Click);
			// 
			// menuItemFileJ1939RecordStop
			// 
			this.menuItemFileJ1939RecordStop.Name = "menuItemFileJ1939RecordStop";
			this.menuItemFileJ1939RecordStop.Text = "J1939 record stop";
			this.menuItemFileJ1939RecordStop.Click += new System.EventHandler(this.j1939RecordStopToolStripMenuItem_Click);
			// 
			// menuItemFileExit
			// 
			this.menuItemFileExit.Name = "menuItemFileExit";
			this.menuItemFileExit.Text = "Exit";
			this.menuItemFileExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// menuItemConnectConnect
			// 
			this.menuItemConnectConnect.Name = "menuItemConnectConnect";
			this.menuItemConnectConnect.Text = "Connect";
			this.menuItemConnectConnect.Click += new System.EventHandler(this.peakSystemToolStripMenuItem_Click);
			// 
			// menuItemConnectLogFilePlayback
			// 
			this.menuItemConnectLogFilePlayback.Name = "menuItemConnectLogFilePlayback";
			this.menuItemConnectLogFilePlayback.Text = "Log file playback";
			this.menuItemConnectLogFilePlayback.Click += new System.EventHandler(this.toolStripMenuItem_logFile_Click);
			// 
			// menuItemConnectDisconnect
			// 
			this.menuItemConnectDisconnect.Name = "menuItemConnectDisconnect";
			this.menuItemConnectDisconnect.Text = "Disconnect";
			this.menuItemConnectDisconnect.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
			// 
			// menuItemConnectSetBaudrate
			// 
			this.menuItemConnectSetBaudrate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				new System.Windows.Forms.ToolStripMenuItem("250 kbps", null, new System.EventHandler(this.setBaudrateToolStripMenuItem_Click)),
				new System.Windows.Forms.ToolStripMenuItem("500 kbps", null, new System.EventHandler(this.setBaudrateToolStripMenuItem_Click))});
			this.menuItemConnectSetBaudrate.Name = "menuItemConnectSetBaudrate";
			this.menuItemConnectSetBaudrate.Text = "Set baudrate";
			this.menuItemConnectSetBaudrate.Click += new System.EventHandler(this.setBaudrateToolStripMenuItem_Click);
			// 
			// menuItemConnectAutomatically
			// 
			this.menuItemConnectAutomatically.Name = "menuItemConnectAutomatically";
			this.menuItemConnectAutomatically.Text = "Connect automatically";
			this.menuItemConnectAutomatically.Click += new System.EventHandler(this.connectAutomaticallyToolStripMenuItem_Click);
			// 
			// menuItemViewDataGraph
			// 
			this.menuItemViewDataGraph.Name = "menuItemViewDataGraph";
			this.menuItemViewDataGraph.Text = "Data graph";
			this.menuItemViewDataGraph.Click += new System.EventHandler(this.dataGraphToolStripMenuItem_Click);
			// 
			// menuItemViewLanguage
			// 
			this.menuItemViewLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemEnglish,
				this.menuItemFinnish,
				this.menuItemGerman,
				this.menuItemSwedish});
			this.menuItemViewLanguage.Name = "menuItemViewLanguage";
			this.menuItemViewLanguage.Text = "Language";
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Name = "menuItemAbout";
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// menuItemEnglish
			// 
			this.menuItemEnglish.Name = "menuItemEnglish";
			this.menuItemEnglish.Text = "English";
			this.menuItemEnglish.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// menuItemFinnish
			// 
			this.menuItemFinnish.Name = "menuItemFinnish";
			this.menuItemFinnish.Text = "Finnish";
			this.menuItemFinnish.Click += new System.EventHandler(this.finnishToolStripMenuItem_Click);
			// 
			// menuItemGerman
			// 
			this.menuItemGerman.Name = "menuItemGerman";
			this.menuItemGerman.Text = "German";
			this.menuItemGerman.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
			// 
			// menuItemSwedish
			// 
			this.menuItemSwedish.Name = "menuItemSwedish";
			this.menuItemSwedish.Text = "Swedish";
			this.menuItemSwedish.Click += new System.EventHandler(this.swedishToolStripMenuItem_Click);
			// 
			// statusStripMainForm
			// 
			this.statusStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel_pumpConnection});
			this.statusStripMainForm.Location = new System.Drawing.Point(0, 678);
			this.statusStripMainForm.Name = "statusStripMainForm";
			this.statusStripMainForm.Size = new System.Drawing.Size(1040, 22);
			this.statusStripMainForm.TabIndex = 3;
			this.statusStripMainForm.Text = "statusStripMainForm";
			// 
			// toolStripStatusLabel_pumpConnection
			// 
			this.toolStripStatusLabel_pumpConnection.Image = global::SolbeRex.Properties.Resources.RedSphere15x15;
			this.toolStripStatusLabel_pumpConnection.Name = "toolStripStatusLabel_pumpConnection";
			this.toolStripStatusLabel_pumpConnection.Size = new System.Drawing.Size(110, 17);
			this.toolStripStatusLabel_pumpConnection.Text = "Pump connection";
			// 
			// panel_upper
			// 
			this.panel_upper.Controls.Add(this.pictureBox_toolstrip);
			this.panel_upper.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_upper.Location = new System.Drawing.Point(0, 24);
			this.panel_upper.Name = "panel_upper";
			this.panel_upper.Size = new System.Drawing.Size(1040, 32);
			this.panel_upper.TabIndex = 1;
			// 
			// pictureBox_toolstrip
			// 
			this.pictureBox_toolstrip.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox_toolstrip.Location = new System.Drawing.Point(1008, 0);
			this.pictureBox_toolstrip.Name = "pictureBox_toolstrip";
			this.pictureBox_toolstrip.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_toolstrip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_toolstrip.TabIndex = 0;
			this.pictureBox_toolstrip.TabStop = false;
			this.pictureBox_toolstrip.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_toolstrip_MouseDoubleClick);
			// 
			// tabControlLiveData
			// 
			this.tabControlLiveData.Controls.Add(this.tabPageLiveData);
			this.tabControlLiveData.Controls.Add(this.tabPageInfo);
			this.tabControlLiveData.Controls.Add(this.tabPageNOxSensors);
			this.tabControlLiveData.Controls.Add(this.tabPageUDSErrorLog);
			this.tabControlLiveData.Controls.Add(this.tabPageServiceTool);
			this.tabControlLiveData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlLiveData.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControlLiveData.Location = new System.Drawing.Point(0, 56);
			this.tabControlLiveData.Name = "tabControlLiveData";
			this.tabControlLiveData.SelectedIndex = 0;
			this.tabControlLiveData.Size = new System.Drawing.Size(1040, 622);
			this.tabControlLiveData.TabIndex = 2;
			this.tabControlLiveData.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlLiveData_Selected);
			this.tabControlLiveData.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlLiveData_DrawItem);
			this.tabControlLiveData.SizeChanged += new System.EventHandler(this.tabControlLiveData_SizeChanged);
			// 
			// tabPageLiveData
			// 
			this.tabPageLiveData.Controls.Add(this.tableLayoutPanel_liveData);
			this.tabPageLiveData.Controls.Add(this.tableLayoutPanel_VehiData);
			this.tabPageLiveData.Location = new System.Drawing.Point(4, 22);
			this.tabPageLiveData.Name = "tabPageLiveData";
			this.tabPageLiveData.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLiveData.Size = new System.Drawing.Size(1032, 596);
			this.tabPageLiveData.TabIndex = 0;
			this.tabPageLiveData.Text = "Live data";
			this.tabPageLiveData.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_VehiData
			// 
			this.tableLayoutPanel_VehiData.ColumnCount = 2;
			this.tableLayoutPanel_VehiData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
			this.tableLayoutPanel_VehiData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicleData, 0, 0);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicEngRpm, 0, 1);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_vehicEngRpm, 1, 1);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicEngTemp, 0, 2);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_vehicEngTemp, 1, 2);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_VehicManifPressure, 0, 3);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_VehicManifPressure, 1, 3);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicManifTemperature, 0, 4);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_vehicManifTemperature, 1, 4);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicEngTorqPerc, 0, 5);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_vehicEngTorqPerc, 1, 5);
			this.tableLayoutPanel_VehiData.Controls.Add(this.label_vehicBaroPress, 0, 6);
			this.tableLayoutPanel_VehiData.Controls.Add(this.textBox_vehicBaroPress, 1, 6);
			this.tableLayoutPanel_VehiData.Dock = System.Windows.Forms.DockStyle.Left;
			this.tableLayoutPanel_VehiData.Name = "tableLayoutPanel_VehiData";
			this.tableLayoutPanel_VehiData.RowCount = 8;
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_VehiData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_VehiData.Size = new System.Drawing.Size(420, 590);
			this.tableLayoutPanel_VehiData.TabIndex = 0;
			this.tableLayoutPanel_VehiData.SetColumnSpan(this.label_vehicleData, 2);
			// 
			// label_vehicleData
			// 
			this.label_vehicleData.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicleData.AutoSize = true;
			this.label_vehicleData.Name = "label_vehicleData";
			this.label_vehicleData.Size = new System.Drawing.Size(72, 13);
			this.label_vehicleData.TabIndex = 1;
			this.label_vehicleData.Text = "Vehicle data";
			// 
			// label_vehicEngRpm
			// 
			this.label_vehicEngRpm.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicEngRpm.AutoSize = true;
			this.label_vehicEngRpm.Name = "label_vehicEngRpm";
			this.label_vehicEngRpm.Size = new System.Drawing.Size(108, 13);
			this.label_vehicEngRpm.TabIndex = 2;
			this.label_vehicEngRpm.Text = "Engine speed (rpm)";
			// 
			// textBox_vehicEngRpm
			// 
			this.textBox_vehicEngRpm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_vehicEngRpm.Name = "textBox_vehicEngRpm";
			this.textBox_vehicEngRpm.ReadOnly = true;
			this.textBox_vehicEngRpm.Size = new System.Drawing.Size(180, 20);
			this.textBox_vehicEngRpm.TabIndex = 45;
			this.textBox_vehicEngRpm.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicEngRpm);
			// 
			// label_vehicEngTemp
			// 
			this.label_vehicEngTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicEngTemp.AutoSize = true;
			this.label_vehicEngTemp.Name = "label_vehicEngTemp";
			this.label_vehicEngTemp.Size = new System.Drawing.Size(108, 13);
			this.label_vehicEngTemp.TabIndex = 3;
			this.label_vehicEngTemp.Text = "Engine temperature";
			// 
			// textBox_vehicEngTemp
			// 
			this.textBox_vehicEngTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_vehicEngTemp.Name = "textBox_vehicEngTemp";
			this.textBox_vehicEngTemp.ReadOnly = true;
			this.textBox_vehicEngTemp.Size = new System.Drawing.Size(180, 20);
			this.textBox_vehicEngTemp.TabIndex = 46;
			this.textBox_vehicEngTemp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicEngTemp);
			// 
			// label_VehicManifPressure
			// 
			this.label_VehicManifPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_VehicManifPressure.AutoSize = true;
			this.label_VehicManifPressure.Name = "label_VehicManifPressure";
			this.label_VehicManifPressure.Size = new System.Drawing.Size(144, 13);
			this.label_VehicManifPressure.TabIndex = 4;
			this.label_VehicManifPressure.Text = "Intake manifold pressure";
			// 
			// textBox_VehicManifPressure
			// 
			this.textBox_VehicManifPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_VehicManifPressure.Name = "textBox_VehicManifPressure";
			this.textBox_VehicManifPressure.ReadOnly = true;
			this.textBox_VehicManifPressure.Size = new System.Drawing.Size(180, 20);
			this.textBox_VehicManifPressure.TabIndex = 44;
			this.textBox_VehicManifPressure.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicIntManifPress);
			// 
			// label_vehicManifTemperature
			// 
			this.label_vehicManifTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicManifTemperature.AutoSize = true;
			this.label_vehicManifTemperature.Name = "label_vehicManifTemperature";
			this.label_vehicManifTemperature.Size = new System.Drawing.Size(162, 13);
			this.label_vehicManifTemperature.TabIndex = 5;
			this.label_vehicManifTemperature.Text = "Intake manifold temperature";
			// 
			// textBox_vehicManifTemperature
			// 
			this.textBox_vehicManifTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_vehicManifTemperature.Name = "textBox_vehicManifTemperature";
			this.textBox_vehicManifTemperature.ReadOnly = true;
			this.textBox_vehicManifTemperature.Size = new System.Drawing.Size(180, 20);
			this.textBox_vehicManifTemperature.TabIndex = 42;
			this.textBox_vehicManifTemperature.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicManifTemp);
			// 
			// label_vehicEngTorqPerc
			// 
			this.label_vehicEngTorqPerc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicEngTorqPerc.AutoSize = true;
			this.label_vehicEngTorqPerc.Name = "label_vehicEngTorqPerc";
			this.label_vehicEngTorqPerc.Size = new System.Drawing.Size(102, 13);
			this.label_vehicEngTorqPerc.TabIndex = 6;
			this.label_vehicEngTorqPerc.Text = "Engine torque (%)";
			// 
			// textBox_vehicEngTorqPerc
			// 
			this.textBox_vehicEngTorqPerc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_vehicEngTorqPerc.Name = "textBox_vehicEngTorqPerc";
			this.textBox_vehicEngTorqPerc.ReadOnly = true;
			this.textBox_vehicEngTorqPerc.Size = new System.Drawing.Size(180, 20);
			this.textBox_vehicEngTorqPerc.TabIndex = 43;
			this.textBox_vehicEngTorqPerc.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicEngTorqPerc);
			// 
			// label_vehicBaroPress
			// 
			this.label_vehicBaroPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_vehicBaroPress.AutoSize = true;
			this.label_vehicBaroPress.Name = "label_vehicBaroPress";
			this.label_vehicBaroPress.Size = new System.Drawing.Size(114, 13);
			this.label_vehicBaroPress.TabIndex = 7;
			this.label_vehicBaroPress.Text = "Barometric pressure";
			// 
			// textBox_vehicBaroPress
			// 
			this.textBox_vehicBaroPress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_vehicBaroPress.Name = "textBox_vehicBaroPress";
			this.textBox_vehicBaroPress.ReadOnly = true;
			this.textBox_vehicBaroPress.Size = new System.Drawing.Size(180, 20);
			this.textBox_vehicBaroPress.TabIndex = 41;
			this.textBox_vehicBaroPress.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.VehicBaroPress);
			// 
			// tableLayoutPanel_liveData
			// 
			this.tableLayoutPanel_liveData.ColumnCount = 3;
			this.tableLayoutPanel_liveData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
			this.tableLayoutPanel_liveData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_liveData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_liveData.Controls.Add(this.label_welvotraScrData, 0, 0);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_pumpState, 0, 1);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_pumpState, 1, 1);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_G3PumpState, 2, 1);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_flowRateMlPerL, 0, 2);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_flowRateMlPerH, 1, 2);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_G3FlowRateMlPerH, 2, 2);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_batVoltage, 0, 3);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_batVoltage, 1, 3);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_G3BatVoltage, 2, 3);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_pcbTemp, 0, 4);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_pcbTemp, 1, 4);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_G3PcbTemp, 2, 4);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_pumpInternalPress, 0, 5);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_pumpIntPressure, 1, 5);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_G3PumpIntPressure, 2, 5);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_maf, 0, 6);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_MafSensor, 1, 6);
			this.tableLayoutPanel_liveData.Controls.Add(this.labelNoxInOutRatio, 0, 7);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_NOx_ratio, 1, 7);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_NOxIn, 0, 8);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_NOx_in, 1, 8);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_NOxOut, 0, 9);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_NOx_out, 1, 9);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_exhaustTemp, 0, 10);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_ExhaustTemp, 1, 10);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_UreaLevelAdc, 0, 11);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_UreaLevelAdc, 1, 11);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_ureaIndication, 0, 12);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_UreaInd, 1, 12);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_ureaLevelPerc, 0, 13);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_ureaLevelPerc, 1, 13);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_ureaTemp, 0, 14);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_UreaTemp, 1, 14);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_specificEmissPerce, 0, 15);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_aveNOxRatio, 1, 15);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_backpressure, 0, 16);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_BackPressure, 1, 16);
			this.tableLayoutPanel_liveData.Controls.Add(this.labelProTorqLimitStatus, 0, 17);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_ProTorqLimiterStatus, 1, 17);
			this.tableLayoutPanel_liveData.Controls.Add(this.labelProTorqLimitCntDown, 0, 18);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_ProTorqTimeToDerate, 1, 18);
			this.tableLayoutPanel_liveData.Controls.Add(this.label_UreaConcentration, 0, 19);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBox_UreaConcentration, 1, 19);
			this.tableLayoutPanel_liveData.Controls.Add(this.labelHeatingStrategy, 0, 20);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBoxHeatingStrategy, 1, 20);
			this.tableLayoutPanel_liveData.Controls.Add(this.labelLineHeater, 0, 21);
			this.tableLayoutPanel_liveData.Controls.Add(this.textBoxLineHeater, 1, 21);
			this.tableLayoutPanel_liveData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_liveData.Name = "tableLayoutPanel_liveData";
			this.tableLayoutPanel_liveData.RowCount = 23;
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_liveData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_liveData.Size = new System.Drawing.Size(606, 590);
			this.tableLayoutPanel_liveData.TabIndex = 0;
			this.tableLayoutPanel_liveData.SetColumnSpan(this.label_welvotraScrData, 3);
			// 
			// label_welvotraScrData
			// 
			this.label_welvotraScrData.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_welvotraScrData.AutoSize = true;
			this.label_welvotraScrData.Name = "label_welvotraScrData";
			this.label_welvotraScrData.Size = new System.Drawing.Size(48, 13);
			this.label_welvotraScrData.TabIndex = 8;
			this.label_welvotraScrData.Text = "SCR data";
			// 
			// label_pumpState
			// 
			this.label_pumpState.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_pumpState.AutoSize = true;
			this.label_pumpState.Name = "label_pumpState";
			this.label_pumpState.Size = new System.Drawing.Size(60, 13);
			this.label_pumpState.TabIndex = 9;
			this.label_pumpState.Text = "Pump state";
			// 
			// textBox_pumpState
			// 
			this.textBox_pumpState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pumpState.Name = "textBox_pumpState";
			this.textBox_pumpState.ReadOnly = true;
			this.textBox_pumpState.Size = new System.Drawing.Size(180, 20);
			this.textBox_pumpState.TabIndex = 47;
			this.textBox_pumpState.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagPumpState);
			// 
			// textBox_G3PumpState
			// 
			this.textBox_G3PumpState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_G3PumpState.Name = "textBox_G3PumpState";
			this.textBox_G3PumpState.ReadOnly = true;
			this.textBox_G3PumpState.Size = new System.Drawing.Size(180, 20);
			this.textBox_G3PumpState.TabIndex = 83;
			this.textBox_G3PumpState.Visible = false;
			this.textBox_G3PumpState.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3DiagPumpState);
			// 
			// label_flowRateMlPerL
			// 
			this.label_flowRateMlPerL.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_flowRateMlPerL.AutoSize = true;
			this.label_flowRateMlPerL.Name = "label_flowRateMlPerL";
			this.label_flowRateMlPerL.Size = new System.Drawing.Size(96, 13);
			this.label_flowRateMlPerL.TabIndex = 10;
			this.label_flowRateMlPerL.Text = "Flow rate (ml/h)";
			// 
			// textBox_flowRateMlPerH
			// 
			this.textBox_flowRateMlPerH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_flowRateMlPerH.Name = "textBox_flowRateMlPerH";
			this.textBox_flowRateMlPerH.ReadOnly = true;
			this.textBox_flowRateMlPerH.Size = new System.Drawing.Size(180, 20);
			this.textBox_flowRateMlPerH.TabIndex = 48;
			this.textBox_flowRateMlPerH.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.FlowRateMlPerH);
			// 
			// textBox_G3FlowRateMlPerH
			// 
			this.textBox_G3FlowRateMlPerH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_G3FlowRateMlPerH.Name = "textBox_G3FlowRateMlPerH";
			this.textBox_G3FlowRateMlPerH.ReadOnly = true;
			this.textBox_G3FlowRateMlPerH.Size = new System.Drawing.Size(180, 20);
			this.textBox_G3FlowRateMlPerH.TabIndex = 84;
			this.textBox_G3FlowRateMlPerH.Visible = false;
			this.textBox_G3FlowRateMlPerH.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3FlowRateMlPerH);
			// 
			// label_batVoltage
			// 
			this.label_batVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_batVoltage.AutoSize = true;
			this.label_batVoltage.Name = "label_batVoltage";
			this.label_batVoltage.Size = new System.Drawing.Size(90, 13);
			this.label_batVoltage.TabIndex = 11;
			this.label_batVoltage.Text = "Battery voltage";
			// 
			// textBox_batVoltage
			// 
			this.textBox_batVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_batVoltage.ContextMenuStrip = this.contextMenu;
			this.textBox_batVoltage.ContextMenu = null;
			this.textBox_batVoltage.Name = "textBox_batVoltage";
			this.textBox_batVoltage.ReadOnly = true;
			this.textBox_batVoltage.Size = new System.Drawing.Size(180, 20);
			this.textBox_batVoltage.TabIndex = 56;
			this.textBox_batVoltage.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.BatVoltage);
			this.textBox_batVoltage.MouseHover += new System.EventHandler(this.textBox_batVoltage_MouseHover);
			// 
			// textBox_G3BatVoltage
			// 
			this.textBox_G3BatVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_G3BatVoltage.ContextMenuStrip = this.contextMenu;
			this.textBox_G3BatVoltage.ContextMenu = null;
			this.textBox_G3BatVoltage.Name = "textBox_G3BatVoltage";
			this.textBox_G3BatVoltage.ReadOnly = true;
			this.textBox_G3BatVoltage.Size = new System.Drawing.Size(180, 20);
			this.textBox_G3BatVoltage.TabIndex = 85;
			this.textBox_G3BatVoltage.Visible = false;
			this.textBox_G3BatVoltage.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3BatVoltage);
			this.textBox_G3BatVoltage.MouseHover += new System.EventHandler(this.textBox_G3BatVoltage_MouseHover);
			// 
			// label_pcbTemp
			// 
			this.label_pcbTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_pcbTemp.AutoSize = true;
			this.label_pcbTemp.Name = "label_pcbTemp";
			this.label_pcbTemp.Size = new System.Drawing.Size(48, 13);
			this.label_pcbTemp.TabIndex = 12;
			this.label_pcbTemp.Text = "PCB temp";
			// 
			// textBox_pcbTemp
			// 
			this.textBox_pcbTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pcbTemp.ContextMenuStrip = this.contextMenu;
			this.textBox_pcbTemp.ContextMenu = null;
			this.textBox_pcbTemp.Name = "textBox_pcbTemp";
			this.textBox_pcbTemp.ReadOnly = true;
			this.textBox_pcbTemp.Size = new System.Drawing.Size(180, 20);
			this.textBox_pcbTemp.TabIndex = 57;
			this.textBox_pcbTemp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PcbTemp);
			this.textBox_pcbTemp.MouseHover += new System.EventHandler(this.textBox_pcbTemp_MouseHover);
			// 
			// textBox_G3PcbTemp
			// 
			this.textBox_G3PcbTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_G3PcbTemp.ContextMenuStrip = this.contextMenu;
			this.textBox_G3PcbTemp.ContextMenu = null;
			this.textBox_G3PcbTemp.Name = "textBox_G3PcbTemp";
			this.textBox_G3PcbTemp.ReadOnly = true;
			this.textBox_G3PcbTemp.Size = new System.Drawing.Size(180, 20);
			this.textBox_G3PcbTemp.TabIndex = 86;
			this.textBox_G3PcbTemp.Visible = false;
			this.textBox_G3PcbTemp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3PcbTemp);
			this.textBox_G3PcbTemp.MouseHover += new System.EventHandler(this.textBox_G3PcbTemp_MouseHover);
			// 
			// label_pumpInternalPress
			// 
			this.label_pumpInternalPress.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_pumpInternalPress.AutoSize = true;
			this.label_pumpInternalPress.Name = "label_pumpInternalPress";
			this.label_pumpInternalPress.Size = new System.Drawing.Size(132, 13);
			this.label_pumpInternalPress.TabIndex = 13;
			this.label_pumpInternalPress.Text = "Pump internal pressure";
			// 
			// textBox_pumpIntPressure
			// 
			this.textBox_pumpIntPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pumpIntPressure.Name = "textBox_pumpIntPressure";
			this.textBox_pumpIntPressure.ReadOnly = true;
			this.textBox_pumpIntPressure.Size = new System.Drawing.Size(180, 20);
			this.textBox_pumpIntPressure.TabIndex = 62;
			this.textBox_pumpIntPressure.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PumpInternalPressure);
			// 
			// textBox_G3PumpIntPressure
			// 
			this.textBox_G3PumpIntPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_G3PumpIntPressure.Name = "textBox_G3PumpIntPressure";
			this.textBox_G3PumpIntPressure.ReadOnly = true;
			this.textBox_G3PumpIntPressure.Size = new System.Drawing.Size(180, 20);
			this.textBox_G3PumpIntPressure.TabIndex = 82;
			this.textBox_G3PumpIntPressure.Visible = false;
			this.textBox_G3PumpIntPressure.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3PumpInternalPressure);
			// 
			// label_maf
			// 
			this.label_maf.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_maf.AutoSize = true;
			this.label_maf.Name = "label_maf";
			this.label_maf.Size = new System.Drawing.Size(18, 13);
			this.label_maf.TabIndex = 14;
			this.label_maf.Text = "MAF";
			// 
			// textBox_MafSensor
			// 
			this.textBox_MafSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_MafSensor.Name = "textBox_MafSensor";
			this.textBox_MafSensor.ReadOnly = true;
			this.textBox_MafSensor.Size = new System.Drawing.Size(180, 20);
			this.textBox_MafSensor.TabIndex = 49;
			this.textBox_MafSensor.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.MAF);
			// 
			// labelNoxInOutRatio
			// 
			this.labelNoxInOutRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNoxInOutRatio.AutoSize = true;
			this.labelNoxInOutRatio.Name = "labelNoxInOutRatio";
			this.labelNoxInOutRatio.Size = new System.Drawing.Size(96, 13);
			this.labelNoxInOutRatio.TabIndex = 15;
			this.labelNoxInOutRatio.Text = "NOx in/out ratio";
			// 
			// textBox_NOx_ratio
			// 
			this.textBox_NOx_ratio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_NOx_ratio.Name = "textBox_NOx_ratio";
			this.textBox_NOx_ratio.ReadOnly = true;
			this.textBox_NOx_ratio.Size = new System.Drawing.Size(180, 20);
			this.textBox_NOx_ratio.TabIndex = 50;
			this.textBox_NOx_ratio.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.NOx_ratio);
			// 
			// label_NOxIn
			// 
			this.label_NOxIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_NOxIn.AutoSize = true;
			this.label_NOxIn.Name = "label_NOxIn";
			this.label_NOxIn.Size = new System.Drawing.Size(36, 13);
			this.label_NOxIn.TabIndex = 16;
			this.label_NOxIn.Text = "NOx in";
			// 
			// textBox_NOx_in
			// 
			this.textBox_NOx_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_NOx_in.Name = "textBox_NOx_in";
			this.textBox_NOx_in.ReadOnly = true;
			this.textBox_NOx_in.Size = new System.Drawing.Size(180, 20);
			this.textBox_NOx_in.TabIndex = 53;
			this.textBox_NOx_in.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.NOx_in);
			// 
			// label_NOxOut
			// 
			this.label_NOxOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_NOxOut.AutoSize = true;
			this.label_NOxOut.Name = "label_NOxOut";
			this.label_NOxOut.Size = new System.Drawing.Size(42, 13);
			this.label_NOxOut.TabIndex = 17;
			this.label_NOxOut.Text = "NOx out";
			// 
			// textBox_NOx_out
			// 
			this.textBox_NOx_out.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_NOx_out.Name = "textBox_NOx_out";
			this.textBox_NOx_out.ReadOnly = true;
			this.textBox_NOx_out.Size = new System.Drawing.Size(180, 20);
			this.textBox_NOx_out.TabIndex = 54;
			this.textBox_NOx_out.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.NOx_out);
			// 
			// label_exhaustTemp
			// 
			this.label_exhaustTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_exhaustTemp.AutoSize = true;
			this.label_exhaustTemp.Name = "label_exhaustTemp";
			this.label_exhaustTemp.Size = new System.Drawing.Size(114, 13);
			this.label_exhaustTemp.TabIndex = 18;
			this.label_exhaustTemp.Text = "Exhaust temperature";
			// 
			// textBox_ExhaustTemp
			// 
			this.textBox_ExhaustTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_ExhaustTemp.Name = "textBox_ExhaustTemp";
			this.textBox_ExhaustTemp.ReadOnly = true;
			this.textBox_ExhaustTemp.Size = new System.Drawing.Size(180, 20);
			this.textBox_ExhaustTemp.TabIndex = 52;
			this.textBox_ExhaustTemp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.ExhaustTemp);
			// 
			// label_UreaLevelAdc
			// 
			this.label_UreaLevelAdc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_UreaLevelAdc.AutoSize = true;
			this.label_UreaLevelAdc.Name = "label_UreaLevelAdc";
			this.label_UreaLevelAdc.Size = new System.Drawing.Size(84, 13);
			this.label_UreaLevelAdc.TabIndex = 19;
			this.label_UreaLevelAdc.Text = "Urea level ADC";
			// 
			// textBox_UreaLevelAdc
			// 
			this.textBox_UreaLevelAdc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_UreaLevelAdc.Name = "textBox_UreaLevelAdc";
			this.textBox_UreaLevelAdc.ReadOnly = true;
			this.textBox_UreaLevelAdc.Size = new System.Drawing.Size(180, 20);
			this.textBox_UreaLevelAdc.TabIndex = 51;
			this.textBox_UreaLevelAdc.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.UreaLevelAdc);
			// 
			// label_ureaIndication
			// 
			this.label_ureaIndication.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_ureaIndication.AutoSize = true;
			this.label_ureaIndication.Name = "label_ureaIndication";
			this.label_ureaIndication.Size = new System.Drawing.Size(90, 13);
			this.label_ureaIndication.TabIndex = 20;
			this.label_ureaIndication.Text = "Urea indication";
			// 
			// textBox_UreaInd
			// 
			this.textBox_UreaInd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_UreaInd.Name = "textBox_UreaInd";
			this.textBox_UreaInd.ReadOnly = true;
			this.textBox_UreaInd.Size = new System.Drawing.Size(180, 20);
			this.textBox_UreaInd.TabIndex = 55;
			this.textBox_UreaInd.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.UreaInd);
			// 
			// label_ureaLevelPerc
			// 
			this.label_ureaLevelPerc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_ureaLevelPerc.AutoSize = true;
			this.label_ureaLevelPerc.Name = "label_ureaLevelPerc";
			this.label_ureaLevelPerc.Size = new System.Drawing.Size(84, 13);
			this.label_ureaLevelPerc.TabIndex = 21;
			this.label_ureaLevelPerc.Text = "Urea level (%)";
			// 
			// textBox_ureaLevelPerc
			// 
			this.textBox_ureaLevelPerc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_ureaLevelPerc.Name = "textBox_ureaLevelPerc";
			this.textBox_ureaLevelPerc.ReadOnly = true;
			this.textBox_ureaLevelPerc.Size = new System.Drawing.Size(180, 20);
			this.textBox_ureaLevelPerc.TabIndex = 58;
			this.textBox_ureaLevelPerc.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.UreaLevelPerc);
			// 
			// label_ureaTemp
			// 
			this.label_ureaTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_ureaTemp.AutoSize = true;
			this.label_ureaTemp.Name = "label_ureaTemp";
			this.label_ureaTemp.Size = new System.Drawing.Size(96, 13);
			this.label_ureaTemp.TabIndex = 22;
			this.label_ureaTemp.Text = "Urea temperature";
			// 
			// textBox_UreaTemp
			// 
			this.textBox_UreaTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_UreaTemp.Name = "textBox_UreaTemp";
			this.textBox_UreaTemp.ReadOnly = true;
			this.textBox_UreaTemp.Size = new System.Drawing.Size(180, 20);
			this.textBox_UreaTemp.TabIndex = 59;
			this.textBox_UreaTemp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.UreaTemp);
			// 
			// label_specificEmissPerce
			// 
			this.label_specificEmissPerce.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_specificEmissPerce.AutoSize = true;
			this.label_specificEmissPerce.Name = "label_specificEmissPerce";
			this.label_specificEmissPerce.Size = new System.Drawing.Size(126, 13);
			this.label_specificEmissPerce.TabIndex = 23;
			this.label_specificEmissPerce.Text = "Specific emission (%)";
			// 
			// textBox_aveNOxRatio
			// 
			this.textBox_aveNOxRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_aveNOxRatio.Name = "textBox_aveNOxRatio";
			this.textBox_aveNOxRatio.ReadOnly = true;
			this.textBox_aveNOxRatio.Size = new System.Drawing.Size(180, 20);
			this.textBox_aveNOxRatio.TabIndex = 60;
			this.textBox_aveNOxRatio.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.AveNoxRatio);
			// 
			// label_backpressure
			// 
			this.label_backpressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_backpressure.AutoSize = true;
			this.label_backpressure.Name = "label_backpressure";
			this.label_backpressure.Size = new System.Drawing.Size(78, 13);
			this.label_backpressure.TabIndex = 24;
			this.label_backpressure.Text = "Back pressure";
			// 
			// textBox_BackPressure
			// 
			this.textBox_BackPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_BackPressure.Name = "textBox_BackPressure";
			this.textBox_BackPressure.ReadOnly = true;
			this.textBox_BackPressure.Size = new System.Drawing.Size(180, 20);
			this.textBox_BackPressure.TabIndex = 61;
			this.textBox_BackPressure.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.BackPressure);
			// 
			// labelProTorqLimitStatus
			// 
			this.labelProTorqLimitStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProTorqLimitStatus.AutoSize = true;
			this.labelProTorqLimitStatus.Name = "labelProTorqLimitStatus";
			this.labelProTorqLimitStatus.Size = new System.Drawing.Size(114, 13);
			this.labelProTorqLimitStatus.TabIndex = 25;
			this.labelProTorqLimitStatus.Text = "Torque limit status";
			// 
			// textBox_ProTorqLimiterStatus
			// 
			this.textBox_ProTorqLimiterStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_ProTorqLimiterStatus.Name = "textBox_ProTorqLimiterStatus";
			this.textBox_ProTorqLimiterStatus.ReadOnly = true;
			this.textBox_ProTorqLimiterStatus.Size = new System.Drawing.Size(180, 20);
			this.textBox_ProTorqLimiterStatus.TabIndex = 77;
			this.textBox_ProTorqLimiterStatus.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.ProTorqLimitActive);
			// 
			// labelProTorqLimitCntDown
			// 
			this.labelProTorqLimitCntDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProTorqLimitCntDown.AutoSize = true;
			this.labelProTorqLimitCntDown.Name = "labelProTorqLimitCntDown";
			this.labelProTorqLimitCntDown.Size = new System.Drawing.Size(132, 13);
			this.labelProTorqLimitCntDown.TabIndex = 26;
			this.labelProTorqLimitCntDown.Text = "Torque limit countdown";
			// 
			// textBox_ProTorqTimeToDerate
			// 
			this.textBox_ProTorqTimeToDerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_ProTorqTimeToDerate.Name = "textBox_ProTorqTimeToDerate";
			this.textBox_ProTorqTimeToDerate.ReadOnly = true;
			this.textBox_ProTorqTimeToDerate.Size = new System.Drawing.Size(180, 20);
			this.textBox_ProTorqTimeToDerate.TabIndex = 78;
			this.textBox_ProTorqTimeToDerate.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.ProTorqLimitTimeToActivation);
			// 
			// label_UreaConcentration
			// 
			this.label_UreaConcentration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_UreaConcentration.AutoSize = true;
			this.label_UreaConcentration.Name = "label_UreaConcentration";
			this.label_UreaConcentration.Size = new System.Drawing.Size(108, 13);
			this.label_UreaConcentration.TabIndex = 27;
			this.label_UreaConcentration.Text = "Urea concentration";
			// 
			// textBox_UreaConcentration
			// 
			this.textBox_UreaConcentration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_UreaConcentration.Name = "textBox_UreaConcentration";
			this.textBox_UreaConcentration.ReadOnly = true;
			this.textBox_UreaConcentration.Size = new System.Drawing.Size(180, 20);
			this.textBox_UreaConcentration.TabIndex = 79;
			this.textBox_UreaConcentration.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3UreaConcentration);
			// 
			// labelHeatingStrategy
			// 
			this.labelHeatingStrategy.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatingStrategy.AutoSize = true;
			this.labelHeatingStrategy.Name = "labelHeatingStrategy";
			this.labelHeatingStrategy.Size = new System.Drawing.Size(96, 13);
			this.labelHeatingStrategy.TabIndex = 28;
			this.labelHeatingStrategy.Text = "Heating strategy";
			// 
			// textBoxHeatingStrategy
			// 
			this.textBoxHeatingStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxHeatingStrategy.Name = "textBoxHeatingStrategy";
			this.textBoxHeatingStrategy.ReadOnly = true;
			this.textBoxHeatingStrategy.Size = new System.Drawing.Size(180, 20);
			this.textBoxHeatingStrategy.TabIndex = 80;
			this.textBoxHeatingStrategy.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.mHeatingStrategy);
			// 
			// labelLineHeater
			// 
			this.labelLineHeater.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelLineHeater.AutoSize = true;
			this.labelLineHeater.Name = "labelLineHeater";
			this.labelLineHeater.Size = new System.Drawing.Size(66, 13);
			this.labelLineHeater.TabIndex = 29;
			this.labelLineHeater.Text = "Line heater";
			// 
			// textBoxLineHeater
			// 
			this.textBoxLineHeater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineHeater.Name = "textBoxLineHeater";
			this.textBoxLineHeater.ReadOnly = true;
			this.textBoxLineHeater.Size = new System.Drawing.Size(180, 20);
			this.textBoxLineHeater.TabIndex = 81;
			this.textBoxLineHeater.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.G3LineHeaterState);
			// 
			// tabPageInfo
			// 
			this.tabPageInfo.Controls.Add(this.tableLayoutPanel_Info);
			this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
			this.tabPageInfo.Name = "tabPageInfo";
			this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageInfo.Size = new System.Drawing.Size(1032, 596);
			this.tabPageInfo.TabIndex = 1;
			this.tabPageInfo.Text = "Info";
			this.tabPageInfo.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_Info
			// 
			this.tableLayoutPanel_Info.ColumnCount = 2;
			this.tableLayoutPanel_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
			this.tableLayoutPanel_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Info.Controls.Add(this.label_pumpType, 0, 0);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_pumpType, 1, 0);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_pumpManufacturer, 1, 1);
			this.tableLayoutPanel_Info.Controls.Add(this.label_pumpSwVersion, 0, 2);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_swVersionApp, 1, 2);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_swVersionTest, 1, 3);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_swVersionEmiBtl, 1, 4);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_swVersionCustBtl, 1, 5);
			this.tableLayoutPanel_Info.Controls.Add(this.label_prodDate, 0, 6);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_pumpProdDate, 1, 6);
			this.tableLayoutPanel_Info.Controls.Add(this.label_partNum, 0, 7);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_partNum, 1, 7);
			this.tableLayoutPanel_Info.Controls.Add(this.label_sernum, 0, 8);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_sernum, 1, 8);
			this.tableLayoutPanel_Info.Controls.Add(this.label_runningHours, 0, 9);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_runningHours, 1, 9);
			this.tableLayoutPanel_Info.Controls.Add(this.label_totalUreaL, 0, 10);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_totalUreaL, 1, 10);
			this.tableLayoutPanel_Info.Controls.Add(this.label_mafFactor, 0, 11);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_mafFactor, 1, 11);
			this.tableLayoutPanel_Info.Controls.Add(this.label_scrSize, 0, 12);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_scrSize, 1, 12);
			this.tableLayoutPanel_Info.Controls.Add(this.labelCalibId, 0, 13);
			this.tableLayoutPanel_Info.Controls.Add(this.textBox_calibId, 1, 13);
			this.tableLayoutPanel_Info.Controls.Add(this.labelUnofficialInternalRelease, 0, 14);
			this.tableLayoutPanel_Info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Info.Name = "tableLayoutPanel_Info";
			this.tableLayoutPanel_Info.RowCount = 16;
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Info.Size = new System.Drawing.Size(1026, 590);
			this.tableLayoutPanel_Info.TabIndex = 0;
			this.tableLayoutPanel_Info.SetColumnSpan(this.labelUnofficialInternalRelease, 2);
			// 
			// label_pumpType
			// 
			this.label_pumpType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_pumpType.AutoSize = true;
			this.label_pumpType.Name = "label_pumpType";
			this.label_pumpType.Size = new System.Drawing.Size(54, 13);
			this.label_pumpType.TabIndex = 30;
			this.label_pumpType.Text = "Pump type";
			// 
			// textBox_pumpType
			// 
			this.textBox_pumpType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pumpType.Name = "textBox_pumpType";
			this.textBox_pumpType.ReadOnly = true;
			this.textBox_pumpType.Size = new System.Drawing.Size(180, 20);
			this.textBox_pumpType.TabIndex = 63;
			this.textBox_pumpType.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PumpType);
			// 
			// textBox_pumpManufacturer
			// 
			this.textBox_pumpManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pumpManufacturer.Name = "textBox_pumpManufacturer";
			this.textBox_pumpManufacturer.ReadOnly = true;
			this.textBox_pumpManufacturer.Size = new System.Drawing.Size(180, 20);
			this.textBox_pumpManufacturer.TabIndex = 76;
			this.textBox_pumpManufacturer.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PumpManufacturer);
			// 
			// label_pumpSwVersion
			// 
			this.label_pumpSwVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_pumpSwVersion.AutoSize = true;
			this.label_pumpSwVersion.Name = "label_pumpSwVersion";
			this.label_pumpSwVersion.Size = new System.Drawing.Size(90, 13);
			this.label_pumpSwVersion.TabIndex = 31;
			this.label_pumpSwVersion.Text = "Pump SW version";
			// 
			// textBox_swVersionApp
			// 
			this.textBox_swVersionApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_swVersionApp.Name = "textBox_swVersionApp";
			this.textBox_swVersionApp.ReadOnly = true;
			this.textBox_swVersionApp.Size = new System.Drawing.Size(180, 20);
			this.textBox_swVersionApp.TabIndex = 67;
			this.textBox_swVersionApp.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.ObdEcuDclVer);
			// 
			// textBox_swVersionTest
			// 
			this.textBox_swVersionTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_swVersionTest.Name = "textBox_swVersionTest";
			this.textBox_swVersionTest.ReadOnly = true;
			this.textBox_swVersionTest.Size = new System.Drawing.Size(180, 20);
			this.textBox_swVersionTest.TabIndex = 73;
			this.textBox_swVersionTest.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagSwVerTestApp);
			// 
			// textBox_swVersionEmiBtl
			// 
			this.textBox_swVersionEmiBtl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_swVersionEmiBtl.Name = "textBox_swVersionEmiBtl";
			this.textBox_swVersionEmiBtl.ReadOnly = true;
			this.textBox_swVersionEmiBtl.Size = new System.Drawing.Size(180, 20);
			this.textBox_swVersionEmiBtl.TabIndex = 74;
			this.textBox_swVersionEmiBtl.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagSwVerEmitBtl);
			// 
			// textBox_swVersionCustBtl
			// 
			this.textBox_swVersionCustBtl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_swVersionCustBtl.Name = "textBox_swVersionCustBtl";
			this.textBox_swVersionCustBtl.ReadOnly = true;
			this.textBox_swVersionCustBtl.Size = new System.Drawing.Size(180, 20);
			this.textBox_swVersionCustBtl.TabIndex = 75;
			this.textBox_swVersionCustBtl.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagSwVerCustBtl);
			// 
			// label_prodDate
			// 
			this.label_prodDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_prodDate.AutoSize = true;
			this.label_prodDate.Name = "label_prodDate";
			this.label_prodDate.Size = new System.Drawing.Size(90, 13);
			this.label_prodDate.TabIndex = 32;
			this.label_prodDate.Text = "Production date";
			// 
			// textBox_pumpProdDate
			// 
			this.textBox_pumpProdDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_pumpProdDate.Name = "textBox_pumpProdDate";
			this.textBox_pumpProdDate.ReadOnly = true;
			this.textBox_pumpProdDate.Size = new System.Drawing.Size(180, 20);
			this.textBox_pumpProdDate.TabIndex = 64;
			this.textBox_pumpProdDate.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagPumpProdDate);
			// 
			// label_partNum
			// 
			this.label_partNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_partNum.AutoSize = true;
			this.label_partNum.Name = "label_partNum";
			this.label_partNum.Size = new System.Drawing.Size(66, 13);
			this.label_partNum.TabIndex = 33;
			this.label_partNum.Text = "Part number";
			// 
			// textBox_partNum
			// 
			this.textBox_partNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_partNum.Name = "textBox_partNum";
			this.textBox_partNum.ReadOnly = true;
			this.textBox_partNum.Size = new System.Drawing.Size(180, 20);
			this.textBox_partNum.TabIndex = 65;
			this.textBox_partNum.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PumpPartN);
			// 
			// label_sernum
			// 
			this.label_sernum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_sernum.AutoSize = true;
			this.label_sernum.Name = "label_sernum";
			this.label_sernum.Size = new System.Drawing.Size(78, 13);
			this.label_sernum.TabIndex = 34;
			this.label_sernum.Text = "Serial number";
			// 
			// textBox_sernum
			// 
			this.textBox_sernum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_sernum.Name = "textBox_sernum";
			this.textBox_sernum.ReadOnly = true;
			this.textBox_sernum.Size = new System.Drawing.Size(180, 20);
			this.textBox_sernum.TabIndex = 66;
			this.textBox_sernum.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PumpSerialN);
			// 
			// label_runningHours
			// 
			this.label_runningHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_runningHours.AutoSize = true;
			this.label_runningHours.Name = "label_runningHours";
			this.label_runningHours.Size = new System.Drawing.Size(78, 13);
			this.label_runningHours.TabIndex = 35;
			this.label_runningHours.Text = "Running hours";
			// 
			// textBox_runningHours
			// 
			this.textBox_runningHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_runningHours.Name = "textBox_runningHours";
			this.textBox_runningHours.ReadOnly = true;
			this.textBox_runningHours.Size = new System.Drawing.Size(180, 20);
			this.textBox_runningHours.TabIndex = 68;
			this.textBox_runningHours.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.PUMP_NOX_HOURS);
			// 
			// label_totalUreaL
			// 
			this.label_totalUreaL.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_totalUreaL.AutoSize = true;
			this.label_totalUreaL.Name = "label_totalUreaL";
			this.label_totalUreaL.Size = new System.Drawing.Size(84, 13);
			this.label_totalUreaL.TabIndex = 36;
			this.label_totalUreaL.Text = "Total urea (l)";
			// 
			// textBox_totalUreaL
			// 
			this.textBox_totalUreaL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_totalUreaL.Name = "textBox_totalUreaL";
			this.textBox_totalUreaL.ReadOnly = true;
			this.textBox_totalUreaL.Size = new System.Drawing.Size(180, 20);
			this.textBox_totalUreaL.TabIndex = 69;
			this.textBox_totalUreaL.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagTotalUrea);
			// 
			// label_mafFactor
			// 
			this.label_mafFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_mafFactor.AutoSize = true;
			this.label_mafFactor.Name = "label_mafFactor";
			this.label_mafFactor.Size = new System.Drawing.Size(60, 13);
			this.label_mafFactor.TabIndex = 37;
			this.label_mafFactor.Text = "MAF factor";
			// 
			// textBox_mafFactor
			// 
			this.textBox_mafFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_mafFactor.Name = "textBox_mafFactor";
			this.textBox_mafFactor.ReadOnly = true;
			this.textBox_mafFactor.Size = new System.Drawing.Size(180, 20);
			this.textBox_mafFactor.TabIndex = 70;
			this.textBox_mafFactor.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.MafFactor);
			// 
			// label_scrSize
			// 
			this.label_scrSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_scrSize.AutoSize = true;
			this.label_scrSize.Name = "label_scrSize";
			this.label_scrSize.Size = new System.Drawing.Size(48, 13);
			this.label_scrSize.TabIndex = 38;
			this.label_scrSize.Text = "SCR size";
			// 
			// textBox_scrSize
			// 
			this.textBox_scrSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_scrSize.Name = "textBox_scrSize";
			this.textBox_scrSize.ReadOnly = true;
			this.textBox_scrSize.Size = new System.Drawing.Size(180, 20);
			this.textBox_scrSize.TabIndex = 71;
			this.textBox_scrSize.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DiagScrSize);
			// 
			// labelCalibId
			// 
			this.labelCalibId.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCalibId.AutoSize = true;
			this.labelCalibId.Name = "labelCalibId";
			this.labelCalibId.Size = new System.Drawing.Size(84, 13);
			this.labelCalibId.TabIndex = 39;
			this.labelCalibId.Text = "Calibration ID";
			// 
			// textBox_calibId
			// 
			this.textBox_calibId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_calibId.Name = "textBox_calibId";
			this.textBox_calibId.ReadOnly = true;
			this.textBox_calibId.Size = new System.Drawing.Size(180, 20);
			this.textBox_calibId.TabIndex = 72;
			this.textBox_calibId.setSignalReceiver(SolbeRex.J1939Messaging.SignalName.DM19CalibId);
			// 
			// labelUnofficialInternalRelease
			// 
			this.labelUnofficialInternalRelease.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnofficialInternalRelease.AutoSize = true;
			this.labelUnofficialInternalRelease.Name = "labelUnofficialInternalRelease";
			this.labelUnofficialInternalRelease.Size = new System.Drawing.Size(162, 13);
			this.labelUnofficialInternalRelease.TabIndex = 40;
			this.labelUnofficialInternalRelease.Text = "Unofficial internal release";
			this.labelUnofficialInternalRelease.Visible = false;
			// 
			// tabPageNOxSensors
			// 
			this.tabPageNOxSensors.Controls.Add(this.buttonReadSensorInfo);
			this.tabPageNOxSensors.Controls.Add(this.noxSensorOut);
			this.tabPageNOxSensors.Controls.Add(this.noxSensorIn);
			this.tabPageNOxSensors.Location = new System.Drawing.Point(4, 22);
			this.tabPageNOxSensors.Name = "tabPageNOxSensors";
			this.tabPageNOxSensors.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageNOxSensors.Size = new System.Drawing.Size(1032, 596);
			this.tabPageNOxSensors.TabIndex = 2;
			this.tabPageNOxSensors.Text = "NOx sensors";
			this.tabPageNOxSensors.UseVisualStyleBackColor = true;
			// 
			// noxSensorIn
			// 
			this.noxSensorIn.InOutName = "NOx sensor in";
			this.noxSensorIn.Location = new System.Drawing.Point(6, 6);
			this.noxSensorIn.Name = "noxSensorIn";
			this.noxSensorIn.Size = new System.Drawing.Size(480, 270);
			this.noxSensorIn.TabIndex = 0;
			// 
			// noxSensorOut
			// 
			this.noxSensorOut.InOutName = "NOx sensor out";
			this.noxSensorOut.Location = new System.Drawing.Point(492, 6);
			this.noxSensorOut.Name = "noxSensorOut";
			this.noxSensorOut.Size = new System.Drawing.Size(480, 270);
			this.noxSensorOut.TabIndex = 1;
			// 
			// buttonReadSensorInfo
			// 
			this.buttonReadSensorInfo.Location = new System.Drawing.Point(6, 282);
			this.buttonReadSensorInfo.Name = "buttonReadSensorInfo";
			this.buttonReadSensorInfo.Size = new System.Drawing.Size(150, 30);
			this.buttonReadSensorInfo.TabIndex = 2;
			this.buttonReadSensorInfo.Text = "Read sensor info";
			this.buttonReadSensorInfo.UseVisualStyleBackColor = true;
			// 
			// tabPageUDSErrorLog
			// 
			this.tabPageUDSErrorLog.Controls.Add(this.tableLayoutPanel_clearErrorCodes);
			this.tabPageUDSErrorLog.Location = new System.Drawing.Point(4, 22);
			this.tabPageUDSErrorLog.Name = "tabPageUDSErrorLog";
			this.tabPageUDSErrorLog.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUDSErrorLog.Size = new System.Drawing.Size(1032, 596);
			this.tabPageUDSErrorLog.TabIndex = 3;
			this.tabPageUDSErrorLog.Text = "Error log";
			this.tabPageUDSErrorLog.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_clearErrorCodes
			// 
			this.tableLayoutPanel_clearErrorCodes.ColumnCount = 4;
			this.tableLayoutPanel_clearErrorCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_clearErrorCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_clearErrorCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_clearErrorCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_clearErrorCodes.Controls.Add(this.button_updateErrorList, 0, 0);
			this.tableLayoutPanel_clearErrorCodes.Controls.Add(this.button_clearErrorCodes, 1, 0);
			this.tableLayoutPanel_clearErrorCodes.Controls.Add(this.button_saveErrorList, 2, 0);
			this.tableLayoutPanel_clearErrorCodes.Controls.Add(this.panelErrorIndication, 3, 0);
			this.tableLayoutPanel_clearErrorCodes.Controls.Add(this.dataGridViewActiveErrors, 0, 1);
			this.tableLayoutPanel_clearErrorCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_clearErrorCodes.Name = "tableLayoutPanel_clearErrorCodes";
			this.tableLayoutPanel_clearErrorCodes.RowCount = 3;
			this.tableLayoutPanel_clearErrorCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_clearErrorCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel_clearErrorCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_clearErrorCodes.Size = new System.Drawing.Size(1026, 590);
			this.tableLayoutPanel_clearErrorCodes.TabIndex = 0;
			this.tableLayoutPanel_clearErrorCodes.SetColumnSpan(this.dataGridViewActiveErrors, 4);
			// 
			// button_updateErrorList
			// 
			this.button_updateErrorList.AutoSize = true;
			this.button_updateErrorList.Name = "button_updateErrorList";
			this.button_updateErrorList.Size = new System.Drawing.Size(120, 30);
			this.button_updateErrorList.TabIndex = 87;
			this.button_updateErrorList.Text = "Update error list";
			this.button_updateErrorList.UseVisualStyleBackColor = true;
			this.button_updateErrorList.Click += new System.EventHandler(this.button_updateErrorList_Click);
			// 
			// button_clearErrorCodes
			// 
			this.button_clearErrorCodes.AutoSize = true;
			this.button_clearErrorCodes.Name = "button_clearErrorCodes";
			this.button_clearErrorCodes.Size = new System.Drawing.Size(120, 30);
			this.button_clearErrorCodes.TabIndex = 88;
			this.button_clearErrorCodes.Text = "Clear error codes";
			this.button_clearErrorCodes.UseVisualStyleBackColor = true;
			this.button_clearErrorCodes.Click += new System.EventHandler(this.button_clearErrorCodes_Click);
			// 
			// button_saveErrorList
			// 
			this.button_saveErrorList.AutoSize = true;
			this.button_saveErrorList.Name = "button_saveErrorList";
			this.button_saveErrorList.Size = new System.Drawing.Size(120, 30);
			this.button_saveErrorList.TabIndex = 89;
			this.button_saveErrorList.Text = "Save error list";
			this.button_saveErrorList.UseVisualStyleBackColor = true;
			this.button_saveErrorList.Click += new System.EventHandler(this.button_saveErrorList_Click);
			// 
			// panelErrorIndication
			// 
			this.panelErrorIndication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelErrorIndication.Name = "panelErrorIndication";
			this.panelErrorIndication.Size = new System.Drawing.Size(600, 30);
			this.panelErrorIndication.TabIndex = 90;
			// 
			// dataGridViewActiveErrors
			// 
			this.dataGridViewActiveErrors.AllowUserToAddRows = false;
			this.dataGridViewActiveErrors.AllowUserToDeleteRows = false;
			this.dataGridViewActiveErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewActiveErrors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.errViewColSPNFMI,
				this.errViewColSuspectParam,
				this.errViewColTimeOn,
				this.errViewColStatus,
				this.errViewColFailureMode,
				this.errViewColVbat,
				this.errViewColDoserTemp,
				this.errViewColOC,
				this.errViewColTimeOff,
				this.errViewColExtraInfo});
			this.dataGridViewActiveErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewActiveErrors.Name = "dataGridViewActiveErrors";
			this.dataGridViewActiveErrors.ReadOnly = true;
			this.dataGridViewActiveErrors.Size = new System.Drawing.Size(1020, 550);
			this.dataGridViewActiveErrors.TabIndex = 91;
			this.dataGridViewActiveErrors.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewActiveErrors_CellClick);
			this.dataGridViewActiveErrors.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridViewActiveErrors_paint);
			// 
			// errViewColStatus
			// 
			this.errViewColStatus.HeaderText = "Status";
			this.errViewColStatus.Name = "errViewColStatus";
			// 
			// errViewColSPNFMI
			// 
			this.errViewColSPNFMI.HeaderText = "SPN/FMI";
			this.errViewColSPNFMI.Name = "errViewColSPNFMI";
			// 
			// errViewColSuspectParam
			// 
			this.errViewColSuspectParam.HeaderText = "Suspect parameter";
			this.errViewColSuspectParam.Name = "errViewColSuspectParam";
			// 
			// errViewColFailureMode
			// 
			this.errViewColFailureMode.HeaderText = "Failure mode";
			this.errViewColFailureMode.Name = "errViewColFailureMode";
			// 
			// errViewColVbat
			// 
			this.errViewColVbat.HeaderText = "Vbat";
			this.errViewColVbat.Name = "errViewColVbat";
			// 
			// errViewColDoserTemp
			// 
			this.errViewColDoserTemp.HeaderText = "Doser temp";
			this.errViewColDoserTemp.Name = "errViewColDoserTemp";
			// 
			// errViewColOC
			// 
			this.errViewColOC.HeaderText = "OC";
			this.errViewColOC.Name = "errViewColOC";
			// 
			// errViewColTimeOn
			// 
			this.errViewColTimeOn.HeaderText = "Time on";
			this.errViewColTimeOn.Name = "errViewColTimeOn";
			// 
			// errViewColTimeOff
			// 
			this.errViewColTimeOff.HeaderText = "Time off";
			this.errViewColTimeOff.Name = "errViewColTimeOff";
			// 
			// errViewColExtraInfo
			// 
			this.errViewColExtraInfo.HeaderText = "Extra info";
			this.errViewColExtraInfo.Name = "errViewColExtraInfo";
			// 
			// tabPageServiceTool
			// 
			this.tabPageServiceTool.Location = new System.Drawing.Point(4, 22);
			this.tabPageServiceTool.Name = "tabPageServiceTool";
			this.tabPageServiceTool.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageServiceTool.Size = new System.Drawing.Size(1032, 596);
			this.tabPageServiceTool.TabIndex = 4;
			this.tabPageServiceTool.Text = "Service tool";
			this.tabPageServiceTool.UseVisualStyleBackColor = true;
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.HeaderText = "Status";
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			// 
			// contextMenu
			// 
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(61, 4);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// timerCheckPumpStatus
			// 
			this.timerCheckPumpStatus.Enabled = true;
			this.timerCheckPumpStatus.Interval = 1000;
			this.timerCheckPumpStatus.Tick += new System.EventHandler(this.timer_checkPumpStatus_Tick);
			// 
			// timer_retryClose
			// 
			this.timer_retryClose.Interval = 1000;
			this.timer_retryClose.Tick += new System.EventHandler(this.timer_retryCloseTimeout);
			// 
			// timer_autoConn
			// 
			this.timer_autoConn.Interval = 1000;
			this.timer_autoConn.Tick += new System.EventHandler(this.timer_autoConnTimeout);
			// 
			// timer_debugMessageInjector
			// 
			this.timer_debugMessageInjector.Interval = 1000;
			this.timer_debugMessageInjector.Tick += new System.EventHandler(this.timer_DebugMessageInjector_Tick);
			// 
			// timerRecord
			// 
			this.timerRecord.Tick += new System.EventHandler(this.onRecordTimerTick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1040, 700);
			this.Controls.Add(this.tabControlLiveData);
			this.Controls.Add(this.panel_upper);
			this.Controls.Add(this.statusStripMainForm);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "Service Tool";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStripMainForm.ResumeLayout(false);
			this.statusStripMainForm.PerformLayout();
			this.panel_upper.ResumeLayout(false);
			this.tabControlLiveData.ResumeLayout(false);
			this.tabPageLiveData.ResumeLayout(false);
			this.tabPageLiveData.PerformLayout();
			this.tabPageInfo.ResumeLayout(false);
			this.tabPageInfo.PerformLayout();
			this.tabPageNOxSensors.ResumeLayout(false);
			this.tabPageUDSErrorLog.ResumeLayout(false);
			this.tabPageServiceTool.ResumeLayout(false);
			this.tableLayoutPanel_VehiData.ResumeLayout(false);
			this.tableLayoutPanel_VehiData.PerformLayout();
			this.tableLayoutPanel_liveData.ResumeLayout(false);
			this.tableLayoutPanel_liveData.PerformLayout();
			this.tableLayoutPanel_Info.ResumeLayout(false);
			this.tableLayoutPanel_Info.PerformLayout();
			this.tableLayoutPanel_clearErrorCodes.ResumeLayout(false);
			this.tableLayoutPanel_clearErrorCodes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_toolstrip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActiveErrors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemFile;
		private System.Windows.Forms.StatusStrip statusStripMainForm;
		private System.Windows.Forms.ToolStripMenuItem menuItemFileExit;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_pumpConnection;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnect;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnectConnect;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnectLogFilePlayback;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnectDisconnect;
		private System.Windows.Forms.Timer timerCheckPumpStatus;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnectSetBaudrate;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox pictureBox_toolstrip;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.Timer timer_retryClose;
		private System.Windows.Forms.Timer timer_autoConn;
		private System.Windows.Forms.Panel panel_upper;
		private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
		private System.Windows.Forms.ToolStripMenuItem menuItemConnectAutomatically;
		private System.Windows.Forms.ToolStripMenuItem menuItemView;
		private System.Windows.Forms.ToolStripMenuItem menuItemViewDataGraph;
		private System.Windows.Forms.ToolStripMenuItem menuItemStartRecord;
		private System.Windows.Forms.ToolStripMenuItem menuItemStopRecord;
		private System.Windows.Forms.ToolStripMenuItem menuItemFileJ1939RecordStart;
		private System.Windows.Forms.ToolStripMenuItem menuItemFileJ1939RecordStop;
		private System.Windows.Forms.ToolStripMenuItem menuItemViewLanguage;
		private System.Windows.Forms.ToolStripMenuItem menuItemFinnish;
		private System.Windows.Forms.ToolStripMenuItem menuItemEnglish;
		private System.Windows.Forms.ToolStripMenuItem menuItemGerman;
		private System.Windows.Forms.ToolStripMenuItem menuItemSwedish;
		private System.Windows.Forms.TabPage tabPageUDSErrorLog;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_clearErrorCodes;
		private System.Windows.Forms.Button button_saveErrorList;
		private System.Windows.Forms.Button button_clearErrorCodes;
		private System.Windows.Forms.Button button_updateErrorList;
		private System.Windows.Forms.DataGridView dataGridViewActiveErrors;
		private System.Windows.Forms.DataGridViewImageColumn errViewColStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColSPNFMI;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColSuspectParam;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColFailureMode;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColVbat;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColDoserTemp;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColOC;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColTimeOn;
		private System.Windows.Forms.DataGridViewTextBoxColumn errViewColTimeOff;
		private System.Windows.Forms.DataGridViewButtonColumn errViewColExtraInfo;
		private System.Windows.Forms.Label panelErrorIndication;
		private System.Windows.Forms.TabPage tabPageNOxSensors;
		private NOxSensorInOut noxSensorOut;
		private NOxSensorInOut noxSensorIn;
		private System.Windows.Forms.TabPage tabPageServiceTool;
		private System.Windows.Forms.TabPage tabPageLiveData;
		private System.Windows.Forms.Label label_welvotraScrData;
		private System.Windows.Forms.Label label_vehicleData;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_VehiData;
		private System.Windows.Forms.Label label_vehicBaroPress;
		private TextBoxSignalReceiver textBox_vehicBaroPress;
		private TextBoxSignalReceiver textBox_vehicManifTemperature;
		private TextBoxSignalReceiver textBox_vehicEngTorqPerc;
		private TextBoxSignalReceiver textBox_VehicManifPressure;
		private System.Windows.Forms.Label label_VehicManifPressure;
		private System.Windows.Forms.Label label_vehicEngTorqPerc;
		private System.Windows.Forms.Label label_vehicManifTemperature;
		private TextBoxSignalReceiver textBox_vehicEngRpm;
		private System.Windows.Forms.Label label_vehicEngTemp;
		private TextBoxSignalReceiver textBox_vehicEngTemp;
		private System.Windows.Forms.Label label_vehicEngRpm;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_liveData;
		private TextBoxSignalReceiver textBox_pumpState;
		private TextBoxSignalReceiver textBox_flowRateMlPerH;
		private TextBoxSignalReceiver textBox_MafSensor;
		private System.Windows.Forms.Label label_maf;
		private System.Windows.Forms.Label label_flowRateMlPerL;
		private System.Windows.Forms.Label label_pumpState;
		private TextBoxSignalReceiver textBox_NOx_ratio;
		private System.Windows.Forms.Label labelNoxInOutRatio;
		private System.Windows.Forms.Label label_NOxIn;
		private System.Windows.Forms.Label label_NOxOut;
		private System.Windows.Forms.Label label_exhaustTemp;
		private System.Windows.Forms.Label label_UreaLevelAdc;
		private TextBoxSignalReceiver textBox_UreaLevelAdc;
		private TextBoxSignalReceiver textBox_ExhaustTemp;
		private TextBoxWithValidity textBox_NOx_in;
		private TextBoxWithValidity textBox_NOx_out;
		private TextBoxSignalReceiver textBox_UreaInd;
		private System.Windows.Forms.Label label_ureaIndication;
		private System.Windows.Forms.Label label_batVoltage;
		private TextBoxSignalReceiver textBox_batVoltage;
		private System.Windows.Forms.Label label_pcbTemp;
		private TextBoxSignalReceiver textBox_pcbTemp;
		private System.Windows.Forms.Label label_ureaLevelPerc;
		private TextBoxSignalReceiver textBox_ureaLevelPerc;
		private System.Windows.Forms.Label label_ureaTemp;
		private TextBoxSignalReceiver textBox_UreaTemp;
		private System.Windows.Forms.Label label_specificEmissPerce;
		private TextBoxSignalReceiver textBox_aveNOxRatio;
		private System.Windows.Forms.Label label_backpressure;
		private TextBoxSignalReceiver textBox_BackPressure;
		private System.Windows.Forms.Label label_pumpInternalPress;
		private TextBoxSignalReceiver textBox_pumpIntPressure;
		private System.Windows.Forms.TabPage tabPageInfo;
		private System.Windows.Forms.Label labelUnofficialInternalRelease;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Info;
		private System.Windows.Forms.Label label_pumpType;
		private TextBoxSignalReceiver textBox_pumpType;
		private System.Windows.Forms.Label label_pumpSwVersion;
		private TextBoxSignalReceiver textBox_pumpProdDate;
		private TextBoxSignalReceiver textBox_partNum;
		private System.Windows.Forms.Label label_prodDate;
		private System.Windows.Forms.Label label_partNum;
		private System.Windows.Forms.Label label_sernum;
		private TextBoxSignalReceiver textBox_sernum;
		private TextBoxSignalReceiver textBox_swVersionApp;
		private System.Windows.Forms.Label label_runningHours;
		private TextBoxSignalReceiver textBox_runningHours;
		private TextBoxSignalReceiver textBox_totalUreaL;
		private System.Windows.Forms.Label label_totalUreaL;
		private System.Windows.Forms.Label label_mafFactor;
		private System.Windows.Forms.Label label_scrSize;
		private TextBoxSignalReceiver textBox_mafFactor;
		private TextBoxSignalReceiver textBox_scrSize;
		private System.Windows.Forms.Label labelCalibId;
		private TextBoxSignalReceiver textBox_calibId;
		private TextBoxSignalReceiver textBox_swVersionTest;
		private TextBoxSignalReceiver textBox_swVersionEmiBtl;
		private TextBoxSignalReceiver textBox_swVersionCustBtl;
		private TextBoxSignalReceiver textBox_pumpManufacturer;
		private System.Windows.Forms.TabControl tabControlLiveData;
		private System.Windows.Forms.Label labelProTorqLimitStatus;
		private System.Windows.Forms.Label labelProTorqLimitCntDown;
		private TextBoxWithValidity textBox_ProTorqLimiterStatus;
		private TextBoxSignalReceiver textBox_ProTorqTimeToDerate;
		private System.Windows.Forms.Label label_UreaConcentration;
		private TextBoxSignalReceiver textBox_UreaConcentration;
		private System.Windows.Forms.Label labelHeatingStrategy;
		private TextBoxSignalReceiver textBoxHeatingStrategy;
		private System.Windows.Forms.Label labelLineHeater;
		private TextBoxSignalReceiver textBoxLineHeater;
		private TextBoxSignalReceiver textBox_G3PumpIntPressure;
		private TextBoxSignalReceiver textBox_G3PumpState;
		private TextBoxSignalReceiver textBox_G3FlowRateMlPerH;
		private TextBoxSignalReceiver textBox_G3BatVoltage;
		private TextBoxSignalReceiver textBox_G3PcbTemp;
		private System.Windows.Forms.Timer timer_debugMessageInjector;
		private System.Windows.Forms.Button buttonReadSensorInfo;
	}
}
