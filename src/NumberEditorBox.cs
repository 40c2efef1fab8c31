/*
 * A small modal dialog for editing one number. A label names the value, a NumericUpDown holds it,
 * and OK or Cancel close the dialog with the matching DialogResult. The caller sets Value before
 * showing the dialog and reads it back afterwards, with Value converting between double and the
 * control's decimal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class NumberEditorBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown valueUpDown;
        private System.Windows.Forms.Label labelNumberNameToEdit;

        public int decimals
        {
            get { return valueUpDown.DecimalPlaces; }
            set { valueUpDown.DecimalPlaces = value; }
        }
        public string LabelText
        {
            get { return labelNumberNameToEdit.Text; }
            set { labelNumberNameToEdit.Text = value; }
        }
        public string CancelText {
            get { return buttonCancel.Text; }
            set { buttonCancel.Text = value; }
        }
        public Double Value
        {
            get { return (double)valueUpDown.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so set the range first, for example through the second
            // constructor. Casting a double that is NaN or beyond the decimal range throws
            // OverflowException.
            set { valueUpDown.Value = (decimal)value; }
        }

        public NumberEditorBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// t1 is used both as the label and in the title "Update &lt;t1&gt;". The Cancel button
        /// gets the fixed text "Cancel", and CancelText can change it afterwards.
        /// </summary>
        public NumberEditorBox(int numDecimals, String t1, String t2, double min=0 , double max = 10000000)
        {
            InitializeComponent();
            labelNumberNameToEdit.Text = t1;
            this.Text = "Update " + t1;
            this.buttonCancel.Text = "Cancel";
            this.valueUpDown.DecimalPlaces = numDecimals;
            valueUpDown.Maximum = (decimal)max;
            valueUpDown.Minimum = (decimal)min;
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
            this.valueUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelNumberNameToEdit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNumberNameToEdit
            // 
            this.labelNumberNameToEdit.AutoSize = true;
            this.labelNumberNameToEdit.Location = new System.Drawing.Point(12, 15);
            this.labelNumberNameToEdit.Name = "labelNumberNameToEdit";
            this.labelNumberNameToEdit.Size = new System.Drawing.Size(0, 13);
            this.labelNumberNameToEdit.TabIndex = 0;
            // 
            // valueUpDown
            // 
            this.valueUpDown.Location = new System.Drawing.Point(15, 35);
            this.valueUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.valueUpDown.Name = "valueUpDown";
            this.valueUpDown.Size = new System.Drawing.Size(197, 20);
            this.valueUpDown.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(15, 66);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 66);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // NumberEditorBox
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 101);
            this.Controls.Add(this.labelNumberNameToEdit);
            this.Controls.Add(this.valueUpDown);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumberEditorBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
