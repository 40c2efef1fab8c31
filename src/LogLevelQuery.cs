/*
 * A modal dialog in which the user picks a logger level from four radio buttons. The choice is
 * kept in the field level, which the caller reads after ShowDialog returns OK. All four buttons
 * share one CheckedChanged handler, which works out level again from whichever button is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class LogLevelQuery : Form
    {
        /// <summary>
        /// Starts at the enum's zero value. The Errors button is checked in InitializeComponent
        /// before its handler is attached, so this field only changes once the selection changes.
        /// </summary>
        internal Logger.Level level = new Logger.Level();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_LogLevel;
        private System.Windows.Forms.RadioButton radioButton_logLevelDebug;
        private System.Windows.Forms.RadioButton radioButton_logLevelInfo;
        private System.Windows.Forms.RadioButton radioButton_logLevelWarnings;
        private System.Windows.Forms.RadioButton radioButton_logLevelErrors;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;

        public LogLevelQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked. Because the buttons
        /// are tested in a fixed order with ERRORS as fallback, both calls give the same result.
        /// </summary>
        private void radioButton_logLevelX_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_logLevelErrors.Checked == true)
                level = Logger.Level.Error;
            else if (radioButton_logLevelWarnings.Checked == true)
                level = Logger.Level.Warning;
            else if (radioButton_logLevelInfo.Checked == true)
                level = Logger.Level.Info;
            else if (radioButton_logLevelDebug.Checked == true)
                level = Logger.Level.Debug;
            else
                level = Logger.Level.Error;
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
            this.groupBox_LogLevel = new System.Windows.Forms.GroupBox();
            this.radioButton_logLevelDebug = new System.Windows.Forms.RadioButton();
            this.radioButton_logLevelInfo = new System.Windows.Forms.RadioButton();
            this.radioButton_logLevelWarnings = new System.Windows.Forms.RadioButton();
            this.radioButton_logLevelErrors = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox_LogLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_LogLevel
            // 
            this.groupBox_LogLevel.Controls.Add(this.radioButton_logLevelDebug);
            this.groupBox_LogLevel.Controls.Add(this.radioButton_logLevelInfo);
            this.groupBox_LogLevel.Controls.Add(this.radioButton_logLevelWarnings);
            this.groupBox_LogLevel.Controls.Add(this.radioButton_logLevelErrors);
            this.groupBox_LogLevel.Location = new System.Drawing.Point(12, 12);
            this.groupBox_LogLevel.Name = "groupBox_LogLevel";
            this.groupBox_LogLevel.Size = new System.Drawing.Size(200, 125);
            this.groupBox_LogLevel.TabIndex = 0;
            this.groupBox_LogLevel.TabStop = false;
            this.groupBox_LogLevel.Text = "Log level";
            // 
            // radioButton_logLevelErrors
            // 
            this.radioButton_logLevelErrors.AutoSize = true;
            this.radioButton_logLevelErrors.Checked = true;
            this.radioButton_logLevelErrors.Location = new System.Drawing.Point(15, 22);
            this.radioButton_logLevelErrors.Name = "radioButton_logLevelErrors";
            this.radioButton_logLevelErrors.Size = new System.Drawing.Size(52, 17);
            this.radioButton_logLevelErrors.TabIndex = 0;
            this.radioButton_logLevelErrors.TabStop = true;
            this.radioButton_logLevelErrors.Text = "Errors";
            this.radioButton_logLevelErrors.UseVisualStyleBackColor = true;
            this.radioButton_logLevelErrors.CheckedChanged += new System.EventHandler(this.radioButton_logLevelX_CheckedChanged);
            // 
            // radioButton_logLevelWarnings
            // 
            this.radioButton_logLevelWarnings.AutoSize = true;
            this.radioButton_logLevelWarnings.Location = new System.Drawing.Point(15, 47);
            this.radioButton_logLevelWarnings.Name = "radioButton_logLevelWarnings";
            this.radioButton_logLevelWarnings.Size = new System.Drawing.Size(70, 17);
            this.radioButton_logLevelWarnings.TabIndex = 1;
            this.radioButton_logLevelWarnings.Text = "Warnings";
            this.radioButton_logLevelWarnings.UseVisualStyleBackColor = true;
            this.radioButton_logLevelWarnings.CheckedChanged += new System.EventHandler(this.radioButton_logLevelX_CheckedChanged);
            // 
            // radioButton_logLevelInfo
            // 
            this.radioButton_logLevelInfo.AutoSize = true;
            this.radioButton_logLevelInfo.Location = new System.Drawing.Point(15, 72);
            this.radioButton_logLevelInfo.Name = "radioButton_logLevelInfo";
            this.radioButton_logLevelInfo.Size = new System.Drawing.Size(43, 17);
            this.radioButton_logLevelInfo.TabIndex = 2;
            this.radioButton_logLevelInfo.Text = "Info";
            this.radioButton_logLevelInfo.UseVisualStyleBackColor = true;
            this.radioButton_logLevelInfo.CheckedChanged += new System.EventHandler(this.radioButton_logLevelX_CheckedChanged);
            // 
            // radioButton_logLevelDebug
            // 
            this.radioButton_logLevelDebug.AutoSize = true;
            this.radioButton_logLevelDebug.Location = new System.Drawing.Point(15, 97);
            this.radioButton_logLevelDebug.Name = "radioButton_logLevelDebug";
            this.radioButton_logLevelDebug.Size = new System.Drawing.Size(57, 17);
            this.radioButton_logLevelDebug.TabIndex = 3;
            this.radioButton_logLevelDebug.Text = "Debug";
            this.radioButton_logLevelDebug.UseVisualStyleBackColor = true;
            this.radioButton_logLevelDebug.CheckedChanged += new System.EventHandler(this.radioButton_logLevelX_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(12, 145);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 145);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // LogLevelQuery
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 180);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox_LogLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogLevelQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log level";
            this.groupBox_LogLevel.ResumeLayout(false);
            this.groupBox_LogLevel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
