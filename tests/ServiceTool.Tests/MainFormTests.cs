using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolbeRex.UserControls;
using Xunit;

namespace SolbeRex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowLoadsWithTabsMenusAndHandlers()
        {
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();

                var tabs = TestUtil.Field<TabControl>(form, "tabControlLiveData");
                Assert.Equal(new[] { "Live data", "Info", "NOx sensors", "Error log", "Service tool" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                var menu = TestUtil.Field<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "File", "Connect", "View", "Help" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

                // Load ran: the error view sits on the error grid
                var errors = TestUtil.Field<ActiveErrorViewUpdater>(form, "errorViewUpdater");
                Assert.Same(TestUtil.Field<DataGridView>(form, "dataGridViewActiveErrors"), TestUtil.Field<DataGridView>(errors, "errorView"));
                // and hid the boxes that no frame fills
                Assert.False(TestUtil.Field<Control>(form, "label_welvotraScrData").Visible);
                Assert.True(TestUtil.Field<Control>(form, "textBox_NOx_in").Visible);

                // the tab control's Selected handler makes the pressure-test page current
                tabs.SelectedTab = TestUtil.Field<TabPage>(form, "tabPageServiceTool");
                Assert.IsType<TabPageServiceUda2_PressTest>(TestUtil.Field<ServiceToolTabPageBase>(form, "currServicePage"));

                // File's Click handler hides the J1939 recording items without a debugger
                var j1939Start = TestUtil.Field<ToolStripMenuItem>(form, "menuItemFileJ1939RecordStart");
                j1939Start.Available = true;
                TestUtil.Field<ToolStripMenuItem>(form, "menuItemFile").PerformClick();
                Assert.False(j1939Start.Available);
            }
        }

        [Fact]
        public void ClosingTheWindowResetsItOnItsOwnThread()
        {
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                bool? onUiThread = null;
                form.ResetAllData += (s, e) => onUiThread = !form.InvokeRequired;
                form.Close();
                for (int i = 0; i < 500 && !form.IsDisposed; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(onUiThread);
            }
        }
    }
}
