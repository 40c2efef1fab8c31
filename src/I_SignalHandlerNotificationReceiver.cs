namespace SolbeRex
{
    /// <summary>
    /// A receiver SignalUpdater links to a signal: it gets both the text and the validity.
    /// </summary>
    public interface I_SignalHandlerNotificationReceiver : I_SignalReceiver, I_ValidityReceiver
    {
    }
}
