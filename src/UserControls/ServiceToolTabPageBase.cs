/*
 * A base for tab pages that are enabled while a pump is connected and that hook into the hosting
 * MainForm once loaded. Load finds the form, subscribes the overridable pumpConnectionChanged
 * handler and marks the page initialized; subclasses override the empty virtual hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolbeRex.Properties;

namespace SolbeRex.UserControls
{
    public class ServiceToolTabPageBase : UserControl, IServiceToolTabPage
    {
        protected MainForm mainform;
        internal static SignalHandler signalHandler;
        private bool isInitialized;
        private System.ComponentModel.IContainer components;

        public bool IsInitialized
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }

        /// <summary>
        /// Raised when the page asks the form to show the pressure test.
        /// </summary>
        public virtual event EventHandler PressureTestRequest;

        public ServiceToolTabPageBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page is usable while a pump is connected.
        /// </summary>
        public virtual void onConnect(PumpType pumpType)
        {
            Enabled = true;
        }

        public void onDisconnect()
        {
            Enabled = false;
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent; IsInitialized stops a second
        /// subscription, which would call pumpConnectionChanged twice for each event.
        /// </summary>
        private void TabPage_Load(object sender, EventArgs e)
        {
            if (IsInitialized)
            {
                return;
            }
            // FindForm gives null when the page has no form or the form is not a MainForm; then
            // nothing is subscribed, yet the page is still marked initialized and is not retried.
            mainform = FindForm() as MainForm;
            if (mainform != null)
            {
                ConnectToMainFormEvents();
            }
            IsInitialized = true;
        }

        protected void ConnectToMainFormEvents()
        {
            if (mainform != null)
            {
                mainform.PumpConnectedChanged += pumpConnectionChanged;
            }
        }

        protected virtual void pumpConnectionChanged(object sender, MainForm.PumpConnectionEventArgs e)
        {
        }

        public virtual void PageSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The base page has nothing to release or confirm, so it reports true.
        /// </summary>
        public virtual bool CloseCleanly()
        {
            return true;
        }
        public virtual void SetToolTips()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ServiceToolTabPageBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServiceToolTabPageBase";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.TabPage_Load);
            this.ResumeLayout(false);
        }
    }
}
