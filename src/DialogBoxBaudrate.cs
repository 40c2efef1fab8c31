/*
 * Lets the user pick a CAN bit rate of 250 k, 500 k or 1 M. The constructor checks the matching
 * radio button, and each button's CheckedChanged handler writes its rate back through baudrate,
 * which stays readable after OK or Cancel closes the form with its DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class DialogBoxBaudrate : Form
    {
        private uint currentBaudrate;
        private IContainer components;
        private Button buttonOk;
        private Button buttonCancel;
        private Panel panelBaudrates;
        private RadioButton radioButton_250k;
        private RadioButton radioButton_500k;
        private RadioButton radioButton_1M;

        public uint baudrate {
            get {
                return this.currentBaudrate;
            }
            // A rate other than these three is stored but checks no button. Checking a button
            // fires its handler, which sets the same rate again; that inner set checks an already
            // checked button and raises no further event, so the recursion stops.
            set {
                this.currentBaudrate = value;
                switch (value)
                {
                    case 250000U:
                        this.radioButton_250k.Checked = true;
                        break;
                    case 500000U:
                        this.radioButton_500k.Checked = true;
                        break;
                    case 1000000U:
                        this.radioButton_1M.Checked = true;
                        break;
                }
            }
        }

        public DialogBoxBaudrate(uint oldBaudRate)
        {
            // Must run first, because the baudrate setter below touches the radio buttons, which
            // exist only after this call.
            this.InitializeComponent();
            this.baudrate = oldBaudRate;
        }

        private void radioButton_250k_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one button unchecks the other, whose handler fires too; this guard makes
            // that call do nothing.
            if (this.radioButton_250k.Checked)
                this.baudrate = 250000U;
        }

        private void radioButton_500k_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_500k.Checked)
                this.baudrate = 500000U;
        }

        private void radioButton_1M_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_1M.Checked)
                this.baudrate = 1000000U;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.panelBaudrates = new Panel();
            this.radioButton_250k = new RadioButton();
            this.radioButton_500k = new RadioButton();
            this.radioButton_1M = new RadioButton();
            this.panelBaudrates.SuspendLayout();
            this.SuspendLayout();
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(11, 74);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(144, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.panelBaudrates.Controls.Add(this.radioButton_1M);
            this.panelBaudrates.Controls.Add(this.radioButton_500k);
            this.panelBaudrates.Controls.Add(this.radioButton_250k);
            this.panelBaudrates.Location = new Point(11, 11);
            this.panelBaudrates.Name = "panelBaudrates";
            this.panelBaudrates.Size = new Size(233, 57);
            this.panelBaudrates.TabIndex = 0;
            this.radioButton_250k.AutoSize = true;
            this.radioButton_250k.Location = new Point(8, 4);
            this.radioButton_250k.Name = "radioButton_250k";
            this.radioButton_250k.Size = new Size(137, 21);
            this.radioButton_250k.TabIndex = 0;
            this.radioButton_250k.TabStop = true;
            this.radioButton_250k.Text = "CAN 250 kBaud";
            this.radioButton_250k.UseVisualStyleBackColor = true;
            this.radioButton_250k.CheckedChanged += new EventHandler(this.radioButton_250k_CheckedChanged);
            this.radioButton_500k.AutoSize = true;
            this.radioButton_500k.Location = new Point(8, 30);
            this.radioButton_500k.Name = "radioButton_500k";
            this.radioButton_500k.Size = new Size(137, 21);
            this.radioButton_500k.TabIndex = 1;
            this.radioButton_500k.TabStop = true;
            this.radioButton_500k.Text = "CAN 500 kBaud";
            this.radioButton_500k.UseVisualStyleBackColor = true;
            this.radioButton_500k.CheckedChanged += new EventHandler(this.radioButton_500k_CheckedChanged);
            this.radioButton_1M.AutoSize = true;
            this.radioButton_1M.Location = new Point(8, 56);
            this.radioButton_1M.Name = "radioButton_1M";
            this.radioButton_1M.Size = new Size(136, 21);
            this.radioButton_1M.TabIndex = 0;
            this.radioButton_1M.TabStop = true;
            this.radioButton_1M.Text = "CAN 1 MBaud";
            this.radioButton_1M.UseVisualStyleBackColor = true;
            this.radioButton_1M.CheckedChanged += new EventHandler(this.radioButton_1M_CheckedChanged);
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(252, 112);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.panelBaudrates);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogBoxBaudrate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Baudrate";
            this.panelBaudrates.ResumeLayout(false);
            this.panelBaudrates.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
