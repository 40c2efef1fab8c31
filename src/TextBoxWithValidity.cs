/*
 * A signal text box that also shows a validity flag. SetValidity stores the flag on the UI thread
 * and repaints the box. OnPaint then draws greenBall or redBall 15 pixels from the right edge,
 * depending on that flag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex
{
    public class TextBoxWithValidity : TextBoxSignalReceiver, I_ValidityReceiver, I_SignalHandlerNotificationReceiver
    {
        /// <summary>
        /// The setter goes through SetValidity, so it may be called from a worker thread.
        /// </summary>
        public bool IsValid { get => valid; set => SetValidity(value); }

        Image greenBall = Properties.Resources.GreenSphere15x15;
        Image redBall = Properties.Resources.RedSphere15x15;

        private System.ComponentModel.IContainer components = null;

        public TextBoxWithValidity() : base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Starts false, so the red image is chosen until SetValidity(true) arrives.
        /// </summary>
        bool valid = false;
        protected override void OnPaint(PaintEventArgs e)
        {
            if (valid)
                e.Graphics.DrawImage(greenBall, Width - 15, 0);
            else
                e.Graphics.DrawImage(redBall, Width - 15, 0);

            // Must be just before redraw
            base.OnPaint(e);
        }

        /// <summary>
        /// Repaints the box, so each change of valid shows the image of the new flag.
        /// </summary>
        private void redrawText()
        {
            Invalidate();
        }

        // This delegate enables asynchronous calls for setting
        // the text property.
        private delegate void SetValidityCallback(bool validity);

        public void SetValidity(bool validity)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has rerun SetValidity with the same
                // value.
                SetValidityCallback d = new SetValidityCallback(SetValidity);
                this.Invoke(d, new object[] { validity });
            }
            else
            {
                this.valid = validity;
                redrawText();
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
