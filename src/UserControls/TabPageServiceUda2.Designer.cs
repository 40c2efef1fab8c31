namespace SolbeRex.UserControls
{
   partial class TabPageServiceUda2
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.panelSequencerState = new System.Windows.Forms.Panel();
         this.tableLayoutPanel_servToolActive = new System.Windows.Forms.TableLayoutPanel();
         this.button_abort = new System.Windows.Forms.Button();
         this.textBoxSequencerState = new SolbeRex.TextBoxSignalReceiver();
         this.labelSequencerTimeLeft = new System.Windows.Forms.Label();
         this.panelTestFlowControls = new System.Windows.Forms.Panel();
         this.tableLayoutPanel1_servTool = new System.Windows.Forms.TableLayoutPanel();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.labelPurgeTimeS = new System.Windows.Forms.Label();
         this.numericUpPurgeTimeS = new System.Windows.Forms.NumericUpDown();
         this.numericUpDownTestFlowMagn = new System.Windows.Forms.NumericUpDown();
         this.label_testFlowMl = new System.Windows.Forms.Label();
         this.button_measVolume = new System.Windows.Forms.Button();
         this.numericUpDownTestVolume = new System.Windows.Forms.NumericUpDown();
         this.button_purge = new System.Windows.Forms.Button();
         this.button_heaterOnOff = new System.Windows.Forms.Button();
         this.button_pump = new System.Windows.Forms.Button();
         this.labelTestVolumeMl = new System.Windows.Forms.Label();
         this.button_priming = new System.Windows.Forms.Button();
         this.tableLayoutPanel_testTime = new System.Windows.Forms.TableLayoutPanel();
         this.textBoxTestTime = new SolbeRex.TextBoxSignalReceiver();
         this.labelTestTimeS = new System.Windows.Forms.Label();
         this.groupBoxPumpMode = new System.Windows.Forms.GroupBox();
         this.radioButtonTestMode = new System.Windows.Forms.RadioButton();
         this.radioButtonNormalMode = new System.Windows.Forms.RadioButton();
         this.timerTimeLeftTextBoxUpdater = new System.Windows.Forms.Timer(this.components);
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.buttonPressureTest = new System.Windows.Forms.Button();
         this.panelSequencerState.SuspendLayout();
         this.tableLayoutPanel_servToolActive.SuspendLayout();
         this.panelTestFlowControls.SuspendLayout();
         this.tableLayoutPanel1_servTool.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpPurgeTimeS)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestFlowMagn)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestVolume)).BeginInit();
         this.tableLayoutPanel_testTime.SuspendLayout();
         this.groupBoxPumpMode.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelSequencerState
         // 
         this.panelSequencerState.Controls.Add(this.tableLayoutPanel_servToolActive);
         this.panelSequencerState.Location = new System.Drawing.Point(4, 391);
         this.panelSequencerState.Name = "panelSequencerState";
         this.panelSequencerState.Size = new System.Drawing.Size(748, 121);
         this.panelSequencerState.TabIndex = 23;
         // 
         // tableLayoutPanel_servToolActive
         // 
         this.tableLayoutPanel_servToolActive.ColumnCount = 2;
         this.tableLayoutPanel_servToolActive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_servToolActive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_servToolActive.Controls.Add(this.button_abort, 1, 1);
         this.tableLayoutPanel_servToolActive.Controls.Add(this.textBoxSequencerState, 0, 0);
         this.tableLayoutPanel_servToolActive.Controls.Add(this.labelSequencerTimeLeft, 0, 1);
         this.tableLayoutPanel_servToolActive.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel_servToolActive.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel_servToolActive.Name = "tableLayoutPanel_servToolActive";
         this.tableLayoutPanel_servToolActive.RowCount = 2;
         this.tableLayoutPanel_servToolActive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_servToolActive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_servToolActive.Size = new System.Drawing.Size(748, 121);
         this.tableLayoutPanel_servToolActive.TabIndex = 0;
         // 
         // button_abort
         // 
         this.button_abort.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.button_abort.BackColor = System.Drawing.SystemColors.Control;
         this.button_abort.Location = new System.Drawing.Point(453, 66);
         this.button_abort.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
         this.button_abort.Name = "button_abort";
         this.button_abort.Size = new System.Drawing.Size(292, 36);
         this.button_abort.TabIndex = 1;
         this.button_abort.Text = "Abort";
         this.button_abort.UseVisualStyleBackColor = false;
         this.button_abort.Click += new System.EventHandler(this.button_abort_click);
         // 
         // textBoxSequencerState
         // 
         this.textBoxSequencerState.Dock = System.Windows.Forms.DockStyle.Fill;
         this.textBoxSequencerState.Location = new System.Drawing.Point(3, 3);
         this.textBoxSequencerState.Name = "textBoxSequencerState";
         this.textBoxSequencerState.ReadOnly = true;
         this.textBoxSequencerState.Receiver = null;
         this.textBoxSequencerState.Size = new System.Drawing.Size(444, 47);
         this.textBoxSequencerState.TabIndex = 1;
         this.textBoxSequencerState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.tableLayoutPanel_servToolActive.SetColumnSpan(this.textBoxSequencerState, 2);
         // 
         // labelSequencerTimeLeft
         // 
         this.labelSequencerTimeLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.labelSequencerTimeLeft.AutoSize = true;
         this.labelSequencerTimeLeft.Location = new System.Drawing.Point(157, 72);
         this.labelSequencerTimeLeft.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
         this.labelSequencerTimeLeft.Name = "labelSequencerTimeLeft";
         this.labelSequencerTimeLeft.Size = new System.Drawing.Size(126, 26);
         this.labelSequencerTimeLeft.TabIndex = 0;
         this.labelSequencerTimeLeft.Text = "Time Left: 90s";
         this.labelSequencerTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // panelTestFlowControls
         // 
         this.panelTestFlowControls.Controls.Add(this.tableLayoutPanel1_servTool);
         this.panelTestFlowControls.Location = new System.Drawing.Point(4, 227);
         this.panelTestFlowControls.Margin = new System.Windows.Forms.Padding(0);
         this.panelTestFlowControls.Name = "panelTestFlowControls";
         this.panelTestFlowControls.Size = new System.Drawing.Size(748, 157);
         this.panelTestFlowControls.TabIndex = 19;
         // 
         // tableLayoutPanel1_servTool
         // 
         this.tableLayoutPanel1_servTool.ColumnCount = 2;
         this.tableLayoutPanel1_servTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1_servTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1_servTool.Controls.Add(this.tableLayoutPanel2, 1, 0);
         this.tableLayoutPanel1_servTool.Controls.Add(this.tableLayoutPanel_testTime, 0, 0);
         this.tableLayoutPanel1_servTool.Controls.Add(this.groupBoxPumpMode, 0, 1);
         this.tableLayoutPanel1_servTool.Controls.Add(this.buttonPressureTest, 1, 1);
         this.tableLayoutPanel1_servTool.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1_servTool.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1_servTool.Margin = new System.Windows.Forms.Padding(0);
         this.tableLayoutPanel1_servTool.Name = "tableLayoutPanel1_servTool";
         this.tableLayoutPanel1_servTool.RowCount = 2;
         this.tableLayoutPanel1_servTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1_servTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
         this.tableLayoutPanel1_servTool.Size = new System.Drawing.Size(748, 157);
         this.tableLayoutPanel1_servTool.TabIndex = 0;
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.ColumnCount = 3;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
         this.tableLayoutPanel2.Controls.Add(this.labelPurgeTimeS, 0, 1);
         this.tableLayoutPanel2.Controls.Add(this.numericUpPurgeTimeS, 2, 1);
         this.tableLayoutPanel2.Controls.Add(this.numericUpDownTestFlowMagn, 0, 0);
         this.tableLayoutPanel2.Controls.Add(this.label_testFlowMl, 1, 0);
         this.tableLayoutPanel2.Controls.Add(this.button_measVolume, 2, 0);
         this.tableLayoutPanel2.Controls.Add(this.numericUpDownTestVolume, 0, 1);
         this.tableLayoutPanel2.Controls.Add(this.button_purge, 2, 2);
         this.tableLayoutPanel2.Controls.Add(this.button_heaterOnOff, 0, 2);
         this.tableLayoutPanel2.Controls.Add(this.button_pump, 2, 3);
         this.tableLayoutPanel2.Controls.Add(this.labelTestVolumeMl, 1, 1);
         this.tableLayoutPanel2.Controls.Add(this.button_priming, 0, 3);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(376, 3);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel1_servTool.SetRowSpan(this.tableLayoutPanel2, 2);
         this.tableLayoutPanel2.RowCount = 4;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
         this.tableLayoutPanel2.Size = new System.Drawing.Size(369, 151);
         this.tableLayoutPanel2.TabIndex = 2;
         // 
         // labelPurgeTimeS
         // 
         this.labelPurgeTimeS.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.labelPurgeTimeS.AutoSize = true;
         this.tableLayoutPanel2.SetColumnSpan(this.labelPurgeTimeS, 2);
         this.labelPurgeTimeS.Location = new System.Drawing.Point(3, 44);
         this.labelPurgeTimeS.Margin = new System.Windows.Forms.Padding(3);
         this.labelPurgeTimeS.Name = "labelPurgeTimeS";
         this.labelPurgeTimeS.Size = new System.Drawing.Size(120, 26);
         this.labelPurgeTimeS.TabIndex = 30;
         this.labelPurgeTimeS.Text = "Purge Time [s]";
         // 
         // numericUpPurgeTimeS
         // 
         this.numericUpPurgeTimeS.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.numericUpPurgeTimeS.DecimalPlaces = 1;
         this.numericUpPurgeTimeS.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
         this.numericUpPurgeTimeS.Location = new System.Drawing.Point(305, 40);
         this.numericUpPurgeTimeS.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
         this.numericUpPurgeTimeS.Name = "numericUpPurgeTimeS";
         this.numericUpPurgeTimeS.ReadOnly = true;
         this.numericUpPurgeTimeS.Size = new System.Drawing.Size(51, 34);
         this.numericUpPurgeTimeS.TabIndex = 29;
         this.numericUpPurgeTimeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.numericUpPurgeTimeS.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
         // 
         // numericUpDownTestFlowMagn
         // 
         this.numericUpDownTestFlowMagn.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.numericUpDownTestFlowMagn.Location = new System.Drawing.Point(3, 4);
         this.numericUpDownTestFlowMagn.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
         this.numericUpDownTestFlowMagn.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
         this.numericUpDownTestFlowMagn.Name = "numericUpDownTestFlowMagn";
         this.numericUpDownTestFlowMagn.Size = new System.Drawing.Size(120, 34);
         this.numericUpDownTestFlowMagn.TabIndex = 24;
         this.numericUpDownTestFlowMagn.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
         this.numericUpDownTestFlowMagn.ValueChanged += new System.EventHandler(this.numericUpDownTestCapacity_ValueChanged);
         // 
         // label_testFlowMl
         // 
         this.label_testFlowMl.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.label_testFlowMl.AutoSize = true;
         this.label_testFlowMl.Location = new System.Drawing.Point(129, 8);
         this.label_testFlowMl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
         this.label_testFlowMl.Name = "label_testFlowMl";
         this.label_testFlowMl.Size = new System.Drawing.Size(81, 26);
         this.label_testFlowMl.TabIndex = 22;
         this.label_testFlowMl.Text = "Flow =>";
         // 
         // button_measVolume
         // 
         this.button_measVolume.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.button_measVolume.BackColor = System.Drawing.SystemColors.Control;
         this.button_measVolume.Location = new System.Drawing.Point(274, 3);
         this.button_measVolume.Name = "button_measVolume";
         this.button_measVolume.Size = new System.Drawing.Size(92, 37);
         this.button_measVolume.TabIndex = 20;
         this.button_measVolume.Text = "Start";
         this.button_measVolume.UseVisualStyleBackColor = false;
         this.button_measVolume.Click += new System.EventHandler(this.button_measVolume_click);
         // 
         // numericUpDownTestVolume
         // 
         this.numericUpDownTestVolume.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.numericUpDownTestVolume.Location = new System.Drawing.Point(3, 39);
         this.numericUpDownTestVolume.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
         this.numericUpDownTestVolume.Name = "numericUpDownTestVolume";
         this.numericUpDownTestVolume.Size = new System.Drawing.Size(120, 34);
         this.numericUpDownTestVolume.TabIndex = 25;
         this.numericUpDownTestVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.numericUpDownTestVolume.ValueChanged += new System.EventHandler(this.numericUpDownTestVolume_ValueChanged);
         // 
         // button_purge
         // 
         this.button_purge.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.button_purge.BackColor = System.Drawing.SystemColors.Control;
         this.button_purge.Location = new System.Drawing.Point(274, 79);
         this.button_purge.Name = "button_purge";
         this.button_purge.Size = new System.Drawing.Size(92, 35);
         this.button_purge.TabIndex = 21;
         this.button_purge.Text = "Start";
         this.button_purge.UseVisualStyleBackColor = false;
         this.button_purge.Click += new System.EventHandler(this.button_purge_click);
         // 
         // button_heaterOnOff
         // 
         this.button_heaterOnOff.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.button_heaterOnOff.AutoSize = true;
         this.button_heaterOnOff.BackColor = System.Drawing.SystemColors.Control;
         this.button_heaterOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
         this.button_heaterOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
         this.button_heaterOnOff.Location = new System.Drawing.Point(3, 117);
         this.button_heaterOnOff.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.button_heaterOnOff.Name = "button_heaterOnOff";
         this.button_heaterOnOff.Size = new System.Drawing.Size(206, 34);
         this.button_heaterOnOff.TabIndex = 25;
         this.button_heaterOnOff.Text = "Heater ON/OFF";
         this.button_heaterOnOff.UseVisualStyleBackColor = false;
         this.button_heaterOnOff.Click += new System.EventHandler(this.button_heaterOnOff_Click);
         // 
         // button_pump
         // 
         this.button_pump.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.button_pump.BackColor = System.Drawing.SystemColors.Control;
         this.button_pump.Location = new System.Drawing.Point(274, 117);
         this.button_pump.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.button_pump.Name = "button_pump";
         this.button_pump.Size = new System.Drawing.Size(92, 34);
         this.button_pump.TabIndex = 24;
         this.button_pump.Text = "Start";
         this.button_pump.UseVisualStyleBackColor = false;
         this.button_pump.Click += new System.EventHandler(this.button_measVolume_click);
         // 
         // labelTestVolumeMl
         // 
         this.labelTestVolumeMl.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.labelTestVolumeMl.AutoSize = true;
         this.labelTestVolumeMl.Location = new System.Drawing.Point(129, 43);
         this.labelTestVolumeMl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.labelTestVolumeMl.Name = "labelTestVolumeMl";
         this.labelTestVolumeMl.Size = new System.Drawing.Size(87, 26);
         this.labelTestVolumeMl.TabIndex = 23;
         this.labelTestVolumeMl.Text = "Volume";
         // 
         // button_priming
         // 
         this.button_priming.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.button_priming.AutoSize = true;
         this.button_priming.BackColor = System.Drawing.SystemColors.Control;
         this.button_priming.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
         this.button_priming.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
         this.button_priming.Location = new System.Drawing.Point(3, 83);
         this.button_priming.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.button_priming.Name = "button_priming";
         this.button_priming.Size = new System.Drawing.Size(206, 29);
         this.button_priming.TabIndex = 26;
         this.button_priming.Text = "Priming";
         this.button_priming.UseVisualStyleBackColor = false;
         this.button_priming.Click += new System.EventHandler(this.button_priming_Click);
         // 
         // tableLayoutPanel_testTime
         // 
         this.tableLayoutPanel_testTime.AutoSize = true;
         this.tableLayoutPanel_testTime.ColumnCount = 1;
         this.tableLayoutPanel_testTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_testTime.Controls.Add(this.textBoxTestTime, 0, 0);
         this.tableLayoutPanel_testTime.Controls.Add(this.labelTestTimeS, 0, 1);
         this.tableLayoutPanel_testTime.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel_testTime.Location = new System.Drawing.Point(3, 3);
         this.tableLayoutPanel_testTime.Name = "tableLayoutPanel_testTime";
         this.tableLayoutPanel_testTime.RowCount = 2;
         this.tableLayoutPanel_testTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_testTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel_testTime.Size = new System.Drawing.Size(367, 125);
         this.tableLayoutPanel_testTime.TabIndex = 1;
         // 
         // textBoxTestTime
         // 
         this.textBoxTestTime.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.textBoxTestTime.Location = new System.Drawing.Point(84, 22);
         this.textBoxTestTime.Name = "textBoxTestTime";
         this.textBoxTestTime.Receiver = null;
         this.textBoxTestTime.Size = new System.Drawing.Size(199, 34);
         this.textBoxTestTime.TabIndex = 0;
         this.textBoxTestTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // labelTestTimeS
         // 
         this.labelTestTimeS.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.labelTestTimeS.AutoSize = true;
         this.labelTestTimeS.Location = new System.Drawing.Point(87, 94);
         this.labelTestTimeS.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.labelTestTimeS.Name = "labelTestTimeS";
         this.labelTestTimeS.Size = new System.Drawing.Size(192, 31);
         this.labelTestTimeS.TabIndex = 1;
         this.labelTestTimeS.Text = "Remaining Time [s]";
         this.labelTestTimeS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // groupBoxPumpMode
         // 
         this.groupBoxPumpMode.Controls.Add(this.radioButtonTestMode);
         this.groupBoxPumpMode.Controls.Add(this.radioButtonNormalMode);
         this.groupBoxPumpMode.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBoxPumpMode.Location = new System.Drawing.Point(3, 81);
         this.groupBoxPumpMode.Name = "groupBoxPumpMode";
         this.groupBoxPumpMode.Size = new System.Drawing.Size(367, 73);
         this.groupBoxPumpMode.TabIndex = 28;
         this.groupBoxPumpMode.TabStop = false;
         this.groupBoxPumpMode.Text = "Select function";
         // 
         // radioButtonTestMode
         // 
         this.radioButtonTestMode.AutoSize = true;
         this.radioButtonTestMode.Checked = true;
         this.radioButtonTestMode.Location = new System.Drawing.Point(212, 26);
         this.radioButtonTestMode.Name = "radioButtonTestMode";
         this.radioButtonTestMode.Size = new System.Drawing.Size(148, 30);
         this.radioButtonTestMode.TabIndex = 23;
         this.radioButtonTestMode.TabStop = true;
         this.radioButtonTestMode.Text = "Pump Test";
         this.radioButtonTestMode.UseVisualStyleBackColor = true;
         this.radioButtonTestMode.CheckedChanged += new System.EventHandler(this.radioButtonTestMode_CheckedChanged);
         // 
         // radioButtonNormalMode
         // 
         this.radioButtonNormalMode.AutoSize = true;
         this.radioButtonNormalMode.Location = new System.Drawing.Point(6, 26);
         this.radioButtonNormalMode.Name = "radioButtonNormalMode";
         this.radioButtonNormalMode.Size = new System.Drawing.Size(145, 30);
         this.radioButtonNormalMode.TabIndex = 22;
         this.radioButtonNormalMode.Text = "Normal Run";
         this.radioButtonNormalMode.UseVisualStyleBackColor = true;
         this.radioButtonNormalMode.CheckedChanged += new System.EventHandler(this.radioButtonTestMode_CheckedChanged);
         // 
         // timerTimeLeftTextBoxUpdater
         // 
         this.timerTimeLeftTextBoxUpdater.Tick += new System.EventHandler(this.timerTimeLeftTextBoxUpdater_Tick);
         // 
         // buttonPressureTest
         // 
         this.buttonPressureTest.Location = new System.Drawing.Point(376, 157);
         this.buttonPressureTest.Margin = new System.Windows.Forms.Padding(3, 3, 3, 32);
         this.buttonPressureTest.Name = "buttonPressureTest";
         this.buttonPressureTest.Size = new System.Drawing.Size(181, 34);
         this.buttonPressureTest.TabIndex = 29;
         this.buttonPressureTest.Text = "Pressure Test";
         this.buttonPressureTest.UseVisualStyleBackColor = true;
         this.buttonPressureTest.Click += new System.EventHandler(this.buttonPressureTest_Click);
         // 
         // TabPageServiceUda2
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 24F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.panelSequencerState);
         this.Controls.Add(this.panelTestFlowControls);
         this.Name = "TabPageServiceUda2";
         this.Size = new System.Drawing.Size(758, 518);
         this.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageServTool_Paint);
         this.panelSequencerState.ResumeLayout(false);
         this.tableLayoutPanel_servToolActive.ResumeLayout(false);
         this.tableLayoutPanel_servToolActive.PerformLayout();
         this.panelTestFlowControls.ResumeLayout(false);
         this.tableLayoutPanel1_servTool.ResumeLayout(false);
         this.tableLayoutPanel1_servTool.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpPurgeTimeS)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestFlowMagn)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestVolume)).EndInit();
         this.tableLayoutPanel_testTime.ResumeLayout(false);
         this.tableLayoutPanel_testTime.PerformLayout();
         this.groupBoxPumpMode.ResumeLayout(false);
         this.groupBoxPumpMode.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Panel panelSequencerState;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_servToolActive;
      private System.Windows.Forms.Button button_abort;
      private TextBoxSignalReceiver textBoxSequencerState;
      private System.Windows.Forms.Label labelSequencerTimeLeft;
      private System.Windows.Forms.Panel panelTestFlowControls;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1_servTool;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private System.Windows.Forms.Label labelPurgeTimeS;
      private System.Windows.Forms.NumericUpDown numericUpPurgeTimeS;
      private System.Windows.Forms.NumericUpDown numericUpDownTestFlowMagn;
      private System.Windows.Forms.Label label_testFlowMl;
      private System.Windows.Forms.Button button_measVolume;
      private System.Windows.Forms.NumericUpDown numericUpDownTestVolume;
      private System.Windows.Forms.Button button_purge;
      private System.Windows.Forms.Button button_heaterOnOff;
      private System.Windows.Forms.Button button_pump;
      private System.Windows.Forms.Label labelTestVolumeMl;
      private System.Windows.Forms.Button button_priming;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_testTime;
      private TextBoxSignalReceiver textBoxTestTime;
      private System.Windows.Forms.Label labelTestTimeS;
      private System.Windows.Forms.GroupBox groupBoxPumpMode;
      private System.Windows.Forms.RadioButton radioButtonTestMode;
      private System.Windows.Forms.RadioButton radioButtonNormalMode;
      private System.Windows.Forms.Timer timerTimeLeftTextBoxUpdater;
      private System.Windows.Forms.ToolTip toolTip;
      protected System.Windows.Forms.Button buttonPressureTest;
   }
}
