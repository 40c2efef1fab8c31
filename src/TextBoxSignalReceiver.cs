/*
 * A text box that accepts signal text from any thread. SetText marshals the call to the UI thread
 * and then calls InternalSetText, the override point for subclasses, which stores the text and
 * sets ValueReceived. Clearing ValueReceived greys the box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class TextBoxSignalReceiver : TextBox, I_SignalReceiver, I_SignalHandlerNotificationReceiver
    {
        private System.ComponentModel.IContainer components = null;

        public TextBoxSignalReceiver()
        {
            InitializeComponent();
        }

        bool val_received;
        /// <summary>
        /// Setting this false turns the background WhiteSmoke; setting it true leaves the colour
        /// alone, so restoring white is up to the subclass, as TextBoxWithSignalTimeout does.
        /// </summary>
        public bool ValueReceived
        {
            get => val_received;
            protected set
            {
                if (value == false)
                {
                    this.BackColor = Color.WhiteSmoke;
                }
                val_received = value;
            }
        }
        // This delegate enables asynchronous calls for setting
        // the text property.
        private delegate void SetTextCallback(string text);

        // Called by ValueQuery or SignalHandler to set the value in our GUI
        public void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run SetText again,
                // where InvokeRequired is false.
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.InternalSetText(text);
            }
        }
        /// <summary>
        /// Always runs on the thread that created the control; the text is stored before
        /// ValueReceived is set.
        /// </summary>
        protected virtual void InternalSetText(string text)
        {
            this.Text = text;
            this.ValueReceived = true;
        }

        /// <summary>
        /// The signal this box shows; SignalUpdater.addSignalLink links the box to it.
        /// </summary>
        public J1939Messaging.SignalName? Receiver { get; set; }

        public void setSignalReceiver(J1939Messaging.SignalName n)
        {
            Receiver = n;
        }

        /// <summary>
        /// Empties the box and greys it until the next value; owner names the caller in the log.
        /// </summary>
        public void resetToDefault(string owner)
        {
            Logger.WriteLine(Logger.Level.Debug, owner + ": " + Name + " reset");
            this.Text = string.Empty;
            this.ValueReceived = false;
        }

        private delegate void SetValidityCallback(bool validity);

        /// <summary>
        /// This box has no validity mark, so an invalid value greys it like a missing one.
        /// TextBoxWithValidity implements I_ValidityReceiver again with its own SetValidity.
        /// </summary>
        void I_ValidityReceiver.SetValidity(bool validity)
        {
            if (this.InvokeRequired)
            {
                SetValidityCallback d = new SetValidityCallback(((I_ValidityReceiver)this).SetValidity);
                this.Invoke(d, new object[] { validity });
            }
            else if (!validity)
            {
                this.ValueReceived = false;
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
            components = new System.ComponentModel.Container();
        }
    }
}
