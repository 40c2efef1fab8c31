/*
 * A check box that accepts a validity flag from any thread: SetValidity moves itself onto the
 * control's UI thread and then stores the flag in v_rcv. The components container exists so that
 * Dispose can release it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SolbeRex
{
    public class CheckBoxValidityReceiver : CheckBox, I_ValidityReceiver, I_SignalHandlerNotificationReceiver
    {
        private delegate void SetValidityCallback(bool v);

        private bool v_rcv;

        private System.ComponentModel.IContainer components = null;

        public bool ValidityReceivedChangeOngoing { get; private set; }

        public CheckBoxValidityReceiver()
        {
            InitializeComponent();
        }

        public CheckBoxValidityReceiver(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Off the UI thread it calls itself again through Invoke with the same value, so v_rcv is
        /// only written on the thread that owns the control. Invoke blocks the caller until that
        /// second call returns.
        /// </summary>
        public void SetValidity(bool validity)
        {
            if (this.InvokeRequired)
            {
                SetValidityCallback d = new SetValidityCallback(SetValidity);
                this.Invoke(d, new object[] { validity });
            } else
                v_rcv = validity;
        }

        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Shows the signal text as the check box caption, on the UI thread like SetValidity.
        /// </summary>
        public void SetText(string text)
        {
            if (this.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            } else
                Text = text;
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
