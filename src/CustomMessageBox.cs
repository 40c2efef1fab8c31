/*
 * Shows a message with a caption and the buttons asked for.
 */
using System.Windows.Forms;

namespace SolbeRex
{
    static class CustomMessageBox
    {
        public enum CustomMessageBoxButtons
        {
            OK = MessageBoxButtons.OK
        }

        public static void Show(string text, string caption, CustomMessageBoxButtons buttons)
        {
            MessageBox.Show(text, caption, (MessageBoxButtons)buttons);
        }
    }
}
