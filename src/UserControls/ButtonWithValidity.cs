/*
 * A Button whose background color reports a valid or invalid state: callers pass a flag to
 * SetValidity, which records it in IsValid and swaps BackColor between two configurable colors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolbeRex.UserControls
{
    public class ButtonWithValidity : Button, I_ValidityReceiver, I_SignalHandlerNotificationReceiver
    {
        private bool isvalid;
        private Color backGroundColorWhenValid;
        private Color backGroundColorWhenInvalid;
        private System.ComponentModel.IContainer components;

        public Color BackGroundColorWhenValid
        {
            get { return backGroundColorWhenValid; }
            set { backGroundColorWhenValid = value; }
        }

        public Color BackGroundColorWhenInvalid
        {
            get { return backGroundColorWhenInvalid; }
            set { backGroundColorWhenInvalid = value; }
        }

        public bool IsValid
        {
            get { return isvalid; }
            private set { isvalid = value; }
        }

        public ButtonWithValidity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IsValid and BackColor change together here; changing either color property later does
        /// not repaint the button, so a new color shows only on the next call.
        /// </summary>
        public void SetValidity(bool validity)
        {
            IsValid = validity;
            BackColor = validity ? backGroundColorWhenValid : backGroundColorWhenInvalid;
        }

        public void SetText(string text)
        {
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

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
