/*
 * A text box that greys itself out when no new text arrives within InvalidationTimeoutMs. Every
 * update turns it white and restarts a one-shot UI timer; if the timer ticks, the value is marked
 * stale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class TextBoxWithSignalTimeout : TextBoxSignalReceiver
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerInvalidationTimeout;

        /// <summary>
        /// Maps straight to Timer.Interval, which the designer code leaves at the WinForms default
        /// of 100 ms.
        /// </summary>
        public int InvalidationTimeoutMs { get => timerInvalidationTimeout.Interval; set => timerInvalidationTimeout.Interval = value; }
        public TextBoxWithSignalTimeout() : base()
        {
            InitializeComponent();
        }
        protected override void InternalSetText(string text)
        {
            // Disabling and then re-enabling the timer restarts the countdown, so with a 100 ms
            // timeout a value updated every 50 ms never greys.
            timerInvalidationTimeout.Enabled = false;
            BackColor = Color.White;
            base.InternalSetText(text);
            timerInvalidationTimeout.Enabled = true;
        }
        /// <summary>
        /// A Forms timer raises Tick on the UI thread, so this handler can set BackColor directly;
        /// it also stops the timer until the next update.
        /// </summary>
        private void timerInvalidationTimeout_Tick(object sender, EventArgs e)
        {
            BackColor = Color.WhiteSmoke;
            ValueReceived = false;
            timerInvalidationTimeout.Enabled = false;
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
            this.components = new System.ComponentModel.Container();
            this.timerInvalidationTimeout = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerInvalidationTimeout
            // 
            this.timerInvalidationTimeout.Tick += new System.EventHandler(this.timerInvalidationTimeout_Tick);
            this.ResumeLayout(false);
        }
    }
}
