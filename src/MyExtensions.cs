/*
 * WinForms extension methods; the drop-down overload of UpdateLabels hands each child entry that
 * is a Control to the Control overload and skips other entries.
 */
using SolbeRex.J1939Messaging;
using System.Windows.Forms;

namespace SolbeRex
{
	public static class MyExtensions
	{
		// ************* UpdateLabels ****************/
		public static void UpdateLabels(this ToolStripDropDownItem item)
		{
			foreach (var c in item.DropDownItems)
			{
				(c as Control)?.UpdateLabels();
			}
		}
		public static void UpdateLabels(this Control c)
		{
		}

		// ************* ControlNameList ****************/
		public static void ControlNameList(this Form f)
		{
		}
	}
}
