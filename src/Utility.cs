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
    }
}
