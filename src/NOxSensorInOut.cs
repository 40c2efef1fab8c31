/*
 * Lays out one NOx sensor's readings as a 480x270 user control made of four group boxes in a
 * two-by-two grid: values, statuses, FMI codes and sensor information. Each group holds a
 * two-column table pairing a caption label with a read-only TextBoxWithSignalTimeout. The
 * constructor builds the controls first and then ties every text box to one signal name of the
 * outlet sensor through setSignalReceiver (BindSignals(true) ties them to the inlet sensor's).
 * After that, text arriving through SetText fills the boxes, and each box greys out again when
 * its own timeout expires. The outer group box caption doubles as the control's display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    public class NOxSensorInOut : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public TextBoxWithSignalTimeout textBoxSensSupp;
        public TextBoxWithSignalTimeout textBoxSensTemp;
        public TextBoxWithSignalTimeout textBoxNOxSig;
        public TextBoxWithSignalTimeout textBoxHeaterMode;
        public TextBoxWithSignalTimeout textBoxO2Sig;
        public TextBoxWithSignalTimeout textBoxNOxFMI;
        public TextBoxWithSignalTimeout textBoxO2FMI;
        public TextBoxWithSignalTimeout textBoxHeaterFMI;
        public TextBoxWithSignalTimeout textBox_NOxPpm;
        public TextBoxWithSignalTimeout textBoxO2;
        private System.Windows.Forms.Label labelHeaterMode;
        private System.Windows.Forms.Label labelSensorTemp;
        private System.Windows.Forms.Label labelSensorSupp;
        private System.Windows.Forms.Label labelO2Sig;
        private System.Windows.Forms.Label labelNOxSig;
        private System.Windows.Forms.Label labelNOxFMI;
        private System.Windows.Forms.Label labelHeaterFMI;
        private System.Windows.Forms.Label labelO2FMI;
        private System.Windows.Forms.Label labelNOxPpm;
        private System.Windows.Forms.Label labelO2;
        private System.Windows.Forms.GroupBox groupBoxStatuses;
        private System.Windows.Forms.GroupBox groupBoxFMI;
        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.GroupBox groupBoxValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox_sensorInformation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelSensInfoOperHours;
        public TextBoxWithSignalTimeout textBoxNoxOperHours;
        public TextBoxWithSignalTimeout textBoxNoxManufacturer;
        private System.Windows.Forms.Label labelSensInfoManufac;

        /// <summary>
        /// Reads and writes the outer group box caption, which starts as "NOx sensor"; a null
        /// caption reads back as an empty string.
        /// </summary>
        public string InOutName { get => groupBoxMain.Text ?? String.Empty; set => groupBoxMain.Text = value; }

        public NOxSensorInOut()
        {
            // Must run before the setSignalReceiver calls, because they dereference the text box
            // fields that it creates.
            InitializeComponent();

            BindSignals(false);
        }

        /// <summary>
        /// Ties every text box to the signal of the inlet (upstream) sensor, or of the outlet
        /// (downstream) sensor, which the constructor binds.
        /// </summary>
        public void BindSignals(bool inlet)
        {
            // Emission
            textBoxO2Sig.setSignalReceiver(inlet ? SignalName.gasSensO2Read_in : SignalName.gasSensO2Read_out);
            textBoxO2.setSignalReceiver(inlet ? SignalName.O2perc_in : SignalName.O2perc_out);
            textBoxNOxSig.setSignalReceiver(inlet ? SignalName.gasSensNoxRead_in : SignalName.gasSensNoxRead_out);
            textBox_NOxPpm.setSignalReceiver(inlet ? SignalName.NOx_in : SignalName.NOx_out);

            // Sensor temp/voltage/heater mode
            textBoxSensTemp.setSignalReceiver(inlet ? SignalName.gasSensTempValid_in : SignalName.gasSensTempValid_out);
            textBoxSensSupp.setSignalReceiver(inlet ? SignalName.gasSensPowValid_in : SignalName.gasSensPowValid_out);
            textBoxHeaterMode.setSignalReceiver(inlet ? SignalName.heaterMode_in : SignalName.heaterMode_out);

            // FMI
            textBoxO2FMI.setSignalReceiver(inlet ? SignalName.O2FMI_in : SignalName.O2FMI_out);
            textBoxNOxFMI.setSignalReceiver(inlet ? SignalName.NOxFMI_in : SignalName.NOxFMI_out);
            textBoxHeaterFMI.setSignalReceiver(inlet ? SignalName.HeaterFMI_in : SignalName.HeaterFMI_out);

            textBoxNoxOperHours.setSignalReceiver(inlet ? SignalName.OperHoursUStream : SignalName.OperHoursDStream);
            textBoxNoxManufacturer.setSignalReceiver(inlet ? SignalName.AclManuNoxUpstr : SignalName.AclManuNoxDownstr);
        }

        private void groupBoxMain_Enter(object sender, EventArgs e)
        {

        }

        private void NOxSensorInOut_Load(object sender, EventArgs e)
        {

        }

        private void groupBoxFMI_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes components only when called through Dispose() rather than from a finalizer;
        /// InitializeComponent in this class never assigns components, so it stays null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on every container before adding children and resumes it afterwards, so
        /// positions are computed once. The group boxes use fixed 230-pixel-wide bounds, while the
        /// tables and text boxes dock to fill them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.groupBoxValues = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelO2Sig = new System.Windows.Forms.Label();
            this.textBoxO2Sig = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelO2 = new System.Windows.Forms.Label();
            this.textBoxO2 = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelNOxSig = new System.Windows.Forms.Label();
            this.textBoxNOxSig = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelNOxPpm = new System.Windows.Forms.Label();
            this.textBox_NOxPpm = new SolbeRex.TextBoxWithSignalTimeout();
            this.groupBoxStatuses = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSensorTemp = new System.Windows.Forms.Label();
            this.textBoxSensTemp = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelSensorSupp = new System.Windows.Forms.Label();
            this.textBoxSensSupp = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelHeaterMode = new System.Windows.Forms.Label();
            this.textBoxHeaterMode = new SolbeRex.TextBoxWithSignalTimeout();
            this.groupBoxFMI = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelO2FMI = new System.Windows.Forms.Label();
            this.textBoxO2FMI = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelNOxFMI = new System.Windows.Forms.Label();
            this.textBoxNOxFMI = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelHeaterFMI = new System.Windows.Forms.Label();
            this.textBoxHeaterFMI = new SolbeRex.TextBoxWithSignalTimeout();
            this.groupBox_sensorInformation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSensInfoOperHours = new System.Windows.Forms.Label();
            this.textBoxNoxOperHours = new SolbeRex.TextBoxWithSignalTimeout();
            this.labelSensInfoManufac = new System.Windows.Forms.Label();
            this.textBoxNoxManufacturer = new SolbeRex.TextBoxWithSignalTimeout();
            this.groupBoxMain.SuspendLayout();
            this.groupBoxValues.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxStatuses.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxFMI.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox_sensorInformation.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.groupBoxValues);
            this.groupBoxMain.Controls.Add(this.groupBoxStatuses);
            this.groupBoxMain.Controls.Add(this.groupBoxFMI);
            this.groupBoxMain.Controls.Add(this.groupBox_sensorInformation);
            this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(480, 270);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Text = "NOx sensor";
            this.groupBoxMain.Enter += new System.EventHandler(this.groupBoxMain_Enter);
            // 
            // groupBoxValues
            // 
            this.groupBoxValues.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxValues.Location = new System.Drawing.Point(6, 19);
            this.groupBoxValues.Name = "groupBoxValues";
            this.groupBoxValues.Size = new System.Drawing.Size(230, 130);
            this.groupBoxValues.TabIndex = 0;
            this.groupBoxValues.TabStop = false;
            this.groupBoxValues.Text = "Values";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelO2Sig, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxO2Sig, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelO2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxO2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNOxSig, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNOxSig, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNOxPpm, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_NOxPpm, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelO2Sig
            // 
            this.labelO2Sig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelO2Sig.AutoSize = true;
            this.labelO2Sig.Name = "labelO2Sig";
            this.labelO2Sig.Text = "O2 signal";
            // 
            // textBoxO2Sig
            // 
            this.textBoxO2Sig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxO2Sig.Name = "textBoxO2Sig";
            this.textBoxO2Sig.ReadOnly = true;
            this.textBoxO2Sig.TabIndex = 1;
            // 
            // labelO2
            // 
            this.labelO2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelO2.AutoSize = true;
            this.labelO2.Name = "labelO2";
            this.labelO2.Text = "O2";
            // 
            // textBoxO2
            // 
            this.textBoxO2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxO2.Name = "textBoxO2";
            this.textBoxO2.ReadOnly = true;
            this.textBoxO2.TabIndex = 2;
            // 
            // labelNOxSig
            // 
            this.labelNOxSig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNOxSig.AutoSize = true;
            this.labelNOxSig.Name = "labelNOxSig";
            this.labelNOxSig.Text = "NOx signal";
            // 
            // textBoxNOxSig
            // 
            this.textBoxNOxSig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNOxSig.Name = "textBoxNOxSig";
            this.textBoxNOxSig.ReadOnly = true;
            this.textBoxNOxSig.TabIndex = 3;
            // 
            // labelNOxPpm
            // 
            this.labelNOxPpm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNOxPpm.AutoSize = true;
            this.labelNOxPpm.Name = "labelNOxPpm";
            this.labelNOxPpm.Text = "NOx [ppm]";
            // 
            // textBox_NOxPpm
            // 
            this.textBox_NOxPpm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_NOxPpm.Name = "textBox_NOxPpm";
            this.textBox_NOxPpm.ReadOnly = true;
            this.textBox_NOxPpm.TabIndex = 4;
            // 
            // groupBoxStatuses
            // 
            this.groupBoxStatuses.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxStatuses.Location = new System.Drawing.Point(242, 19);
            this.groupBoxStatuses.Name = "groupBoxStatuses";
            this.groupBoxStatuses.Size = new System.Drawing.Size(230, 130);
            this.groupBoxStatuses.TabIndex = 1;
            this.groupBoxStatuses.TabStop = false;
            this.groupBoxStatuses.Text = "Statuses";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.labelSensorTemp, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxSensTemp, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelSensorSupp, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxSensSupp, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelHeaterMode, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxHeaterMode, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelSensorTemp
            // 
            this.labelSensorTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSensorTemp.AutoSize = true;
            this.labelSensorTemp.Name = "labelSensorTemp";
            this.labelSensorTemp.Text = "Sensor temperature";
            // 
            // textBoxSensTemp
            // 
            this.textBoxSensTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSensTemp.Name = "textBoxSensTemp";
            this.textBoxSensTemp.ReadOnly = true;
            this.textBoxSensTemp.TabIndex = 1;
            // 
            // labelSensorSupp
            // 
            this.labelSensorSupp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSensorSupp.AutoSize = true;
            this.labelSensorSupp.Name = "labelSensorSupp";
            this.labelSensorSupp.Text = "Sensor supply";
            // 
            // textBoxSensSupp
            // 
            this.textBoxSensSupp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSensSupp.Name = "textBoxSensSupp";
            this.textBoxSensSupp.ReadOnly = true;
            this.textBoxSensSupp.TabIndex = 2;
            // 
            // labelHeaterMode
            // 
            this.labelHeaterMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeaterMode.AutoSize = true;
            this.labelHeaterMode.Name = "labelHeaterMode";
            this.labelHeaterMode.Text = "Heater mode";
            // 
            // textBoxHeaterMode
            // 
            this.textBoxHeaterMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHeaterMode.Name = "textBoxHeaterMode";
            this.textBoxHeaterMode.ReadOnly = true;
            this.textBoxHeaterMode.TabIndex = 3;
            // 
            // groupBoxFMI
            // 
            this.groupBoxFMI.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxFMI.Location = new System.Drawing.Point(6, 155);
            this.groupBoxFMI.Name = "groupBoxFMI";
            this.groupBoxFMI.Size = new System.Drawing.Size(230, 105);
            this.groupBoxFMI.TabIndex = 2;
            this.groupBoxFMI.TabStop = false;
            this.groupBoxFMI.Text = "FMI";
            this.groupBoxFMI.Enter += new System.EventHandler(this.groupBoxFMI_Enter);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.labelO2FMI, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxO2FMI, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelNOxFMI, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBoxNOxFMI, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaterFMI, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBoxHeaterFMI, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labelO2FMI
            // 
            this.labelO2FMI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelO2FMI.AutoSize = true;
            this.labelO2FMI.Name = "labelO2FMI";
            this.labelO2FMI.Text = "O2 FMI";
            // 
            // textBoxO2FMI
            // 
            this.textBoxO2FMI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxO2FMI.Name = "textBoxO2FMI";
            this.textBoxO2FMI.ReadOnly = true;
            this.textBoxO2FMI.TabIndex = 1;
            // 
            // labelNOxFMI
            // 
            this.labelNOxFMI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNOxFMI.AutoSize = true;
            this.labelNOxFMI.Name = "labelNOxFMI";
            this.labelNOxFMI.Text = "NOx FMI";
            // 
            // textBoxNOxFMI
            // 
            this.textBoxNOxFMI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNOxFMI.Name = "textBoxNOxFMI";
            this.textBoxNOxFMI.ReadOnly = true;
            this.textBoxNOxFMI.TabIndex = 2;
            // 
            // labelHeaterFMI
            // 
            this.labelHeaterFMI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeaterFMI.AutoSize = true;
            this.labelHeaterFMI.Name = "labelHeaterFMI";
            this.labelHeaterFMI.Text = "Heater FMI";
            // 
            // textBoxHeaterFMI
            // 
            this.textBoxHeaterFMI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHeaterFMI.Name = "textBoxHeaterFMI";
            this.textBoxHeaterFMI.ReadOnly = true;
            this.textBoxHeaterFMI.TabIndex = 3;
            // 
            // groupBox_sensorInformation
            // 
            this.groupBox_sensorInformation.Controls.Add(this.tableLayoutPanel4);
            this.groupBox_sensorInformation.Location = new System.Drawing.Point(242, 155);
            this.groupBox_sensorInformation.Name = "groupBox_sensorInformation";
            this.groupBox_sensorInformation.Size = new System.Drawing.Size(230, 105);
            this.groupBox_sensorInformation.TabIndex = 3;
            this.groupBox_sensorInformation.TabStop = false;
            this.groupBox_sensorInformation.Text = "Sensor information";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.labelSensInfoOperHours, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBoxNoxOperHours, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelSensInfoManufac, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textBoxNoxManufacturer, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelSensInfoOperHours
            // 
            this.labelSensInfoOperHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSensInfoOperHours.AutoSize = true;
            this.labelSensInfoOperHours.Name = "labelSensInfoOperHours";
            this.labelSensInfoOperHours.Text = "Operating hours";
            // 
            // textBoxNoxOperHours
            // 
            this.textBoxNoxOperHours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNoxOperHours.Name = "textBoxNoxOperHours";
            this.textBoxNoxOperHours.ReadOnly = true;
            this.textBoxNoxOperHours.TabIndex = 1;
            // 
            // labelSensInfoManufac
            // 
            this.labelSensInfoManufac.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSensInfoManufac.AutoSize = true;
            this.labelSensInfoManufac.Name = "labelSensInfoManufac";
            this.labelSensInfoManufac.Text = "Manufacturer";
            // 
            // textBoxNoxManufacturer
            // 
            this.textBoxNoxManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNoxManufacturer.Name = "textBoxNoxManufacturer";
            this.textBoxNoxManufacturer.ReadOnly = true;
            this.textBoxNoxManufacturer.TabIndex = 2;
            // 
            // NOxSensorInOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMain);
            this.Name = "NOxSensorInOut";
            this.Size = new System.Drawing.Size(480, 270);
            this.Load += new System.EventHandler(this.NOxSensorInOut_Load);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox_sensorInformation.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBoxFMI.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxStatuses.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxValues.ResumeLayout(false);
            this.groupBoxMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
