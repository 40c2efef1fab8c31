/*
 * Program-wide holder of the resource manager that MyResMan falls back on, and the error dialog
 * MyResMan shows for a missing language item.
 */
using System.Resources;
using System.Windows.Forms;

namespace SolbeRex
{
    static class CloudGlobal
    {
        public static ResourceManager ResMan { get; set; }

        public static void ErrorDialogOk(string s)
        {
            MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
