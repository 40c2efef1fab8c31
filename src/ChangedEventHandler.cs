using System;

namespace SolbeRex
{
    /// <summary>
    /// Signal value changed; e is a SignalChangedEventArgs.
    /// </summary>
    delegate void ChangedEventHandler(object sender, EventArgs e);
}
