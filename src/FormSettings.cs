/*
 * Settings of the automatic connection to the PCAN adapter: whether the tool connects by itself
 * and how many times it retries. OK stores both in the user settings; Cancel leaves them as they
 * were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolbeRex.Properties;

namespace SolbeRex
{
    public class FormSettings : Form
    {
        private IContainer components;
        private CheckBox checkBoxAutoConnect;
        private Label labelMaxRetries;
        private NumericUpDown numericUpDownMaxRetries;
        private Button buttonOk;
        private Button buttonCancel;

        public FormSettings()
        {
            this.InitializeComponent();
            this.checkBoxAutoConnect.Checked = Settings.Default.PcanAutoConnect;
            this.numericUpDownMaxRetries.Value = Settings.Default.PcanAutoConnMaxRetries;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.PcanAutoConnect = this.checkBoxAutoConnect.Checked;
            Settings.Default.PcanAutoConnMaxRetries = (uint)this.numericUpDownMaxRetries.Value;
            Settings.Default.Save();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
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
            this.checkBoxAutoConnect = new CheckBox();
            this.labelMaxRetries = new Label();
            this.numericUpDownMaxRetries = new NumericUpDown();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            ((ISupportInitialize)this.numericUpDownMaxRetries).BeginInit();
            this.SuspendLayout();
            this.checkBoxAutoConnect.AutoSize = true;
            this.checkBoxAutoConnect.Location = new Point(11, 11);
            this.checkBoxAutoConnect.Name = "checkBoxAutoConnect";
            this.checkBoxAutoConnect.Size = new Size(180, 21);
            this.checkBoxAutoConnect.TabIndex = 0;
            this.checkBoxAutoConnect.Text = "Connect automatically";
            this.checkBoxAutoConnect.UseVisualStyleBackColor = true;
            this.labelMaxRetries.AutoSize = true;
            this.labelMaxRetries.Location = new Point(8, 44);
            this.labelMaxRetries.Name = "labelMaxRetries";
            this.labelMaxRetries.Size = new Size(130, 17);
            this.labelMaxRetries.TabIndex = 1;
            this.labelMaxRetries.Text = "Maximum retries";
            this.numericUpDownMaxRetries.Location = new Point(160, 42);
            this.numericUpDownMaxRetries.Maximum = new decimal(uint.MaxValue);
            this.numericUpDownMaxRetries.Name = "numericUpDownMaxRetries";
            this.numericUpDownMaxRetries.Size = new Size(84, 22);
            this.numericUpDownMaxRetries.TabIndex = 2;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(11, 74);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 28);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(144, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(256, 112);
            this.Controls.Add(this.checkBoxAutoConnect);
            this.Controls.Add(this.labelMaxRetries);
            this.Controls.Add(this.numericUpDownMaxRetries);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((ISupportInitialize)this.numericUpDownMaxRetries).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
