/*
 * A modal dialog for one signal's Y scale. The caller passes the current min and max plus the
 * defaults, the user edits them in two NumericUpDowns, and the caller reads min and max back after
 * OK. The boxes keep min ≤ max by moving the other value, and ticking the default-scale box loads
 * the defaults.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolbeRex
{
    public class ScaleEditor : Form
    {
        private double defMin;
        private double defMax;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownMin;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.CheckBox checkBoxUseDefaultScale;
        private System.Windows.Forms.NumericUpDown numericUpDownMax;

        internal decimal min {
            get { return numericUpDownMin.Value; }
        }
        internal decimal max {
            get { return numericUpDownMax.Value; }
        }

        internal ScaleEditor( string name, decimal min, decimal max, double defaultMin, double defaultMax)
        {
            InitializeComponent();
            this.labelMin.Text = "Min";
            this.labelMax.Text = "Max";
            this.buttonCancel.Text = "Cancel";
            this.buttonOk.Text = "OK";
            this.Text = "Update " + name +" Scale";
            // Values outside ±1,000,000 throw ArgumentOutOfRangeException. Because ValueChanged is
            // already wired, order matters. Example: min 10 and max 100 first raises max to 10 and
            // then sets it to 100, ending 10..100. A pair with min above max ends with both at
            // max.
            this.numericUpDownMin.Value = min;
            this.numericUpDownMax.Value = max;

            this.defMin = defaultMin;
            this.defMax = defaultMax;
        }
        public ScaleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The box that changed wins: raising min above max pulls max up to it, and lowering max
        /// below min pulls min down. Each correction raises ValueChanged on the other box, where
        /// min == max ends the chain.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (sender.Equals(numericUpDownMin) &&
                numericUpDownMin.Value > numericUpDownMax.Value)
                numericUpDownMax.Value = numericUpDownMin.Value;

            if (sender.Equals(numericUpDownMax) &&
                numericUpDownMin.Value > numericUpDownMax.Value)
                numericUpDownMin.Value = numericUpDownMax.Value;
        }

        /// <summary>
        /// Unchecking keeps the current values. Max is set first, so a current min above the
        /// default max is pulled down before the default min is written, and the result is always
        /// defMin..defMax when defMin ≤ defMax.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                // Set NumUpDnmin and max from default values
                numericUpDownMax.Value = (decimal)defMax;
                numericUpDownMin.Value = (decimal)defMin;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.checkBoxUseDefaultScale = new System.Windows.Forms.CheckBox();
            this.numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(12, 15);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(24, 13);
            this.labelMin.TabIndex = 0;
            this.labelMin.Text = "Min";
            // 
            // numericUpDownMin
            // 
            this.numericUpDownMin.DecimalPlaces = 2;
            this.numericUpDownMin.Location = new System.Drawing.Point(90, 13);
            this.numericUpDownMin.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMin.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMin.TabIndex = 1;
            this.numericUpDownMin.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(12, 41);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(27, 13);
            this.labelMax.TabIndex = 2;
            this.labelMax.Text = "Max";
            // 
            // numericUpDownMax
            // 
            this.numericUpDownMax.DecimalPlaces = 2;
            this.numericUpDownMax.Location = new System.Drawing.Point(90, 39);
            this.numericUpDownMax.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMax.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMax.TabIndex = 3;
            this.numericUpDownMax.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // checkBoxUseDefaultScale
            // 
            this.checkBoxUseDefaultScale.AutoSize = true;
            this.checkBoxUseDefaultScale.Location = new System.Drawing.Point(15, 67);
            this.checkBoxUseDefaultScale.Name = "checkBoxUseDefaultScale";
            this.checkBoxUseDefaultScale.Size = new System.Drawing.Size(110, 17);
            this.checkBoxUseDefaultScale.TabIndex = 4;
            this.checkBoxUseDefaultScale.Text = "Use default scale";
            this.checkBoxUseDefaultScale.UseVisualStyleBackColor = true;
            this.checkBoxUseDefaultScale.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(15, 95);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(135, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ScaleEditor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 130);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.numericUpDownMin);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.numericUpDownMax);
            this.Controls.Add(this.checkBoxUseDefaultScale);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScaleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scale";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
