/*
 * UI helpers.
 */
using System;
using System.Windows.Forms;

namespace SolbeRex
{
    static class Utility
    {
        /// <summary>
        /// Runs a on the thread that owns c and returns when it has finished; called from that
        /// thread (or before c has a handle) it runs a directly.
        /// </summary>
        public static void RunOnUIThreadSynchronously(Action a, Control c)
        {
            if (c.InvokeRequired)
                c.Invoke(a);
            else
                a();
        }

        /// <summary>
        /// The present date and time written the way the current culture writes them (the CSV
        /// recording's header over its time column).
        /// </summary>
        public static string GetLocalizedTimeStamp()
        {
            return DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
