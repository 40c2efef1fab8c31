/*
 * Declares what each tab page must provide: a handler for page selection, a close check, an
 * initialization flag and tooltip setup.
 */
using System;
using System.Windows.Forms;

namespace SolbeRex.UserControls
{
    public interface IServiceToolTabPage
    {
        void PageSelected(object sender, EventArgs e);
        bool CloseCleanly();
        bool IsInitialized { get; set; }
        void SetToolTips();
    }
}
