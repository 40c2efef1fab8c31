namespace SolbeRex
{
    /// <summary>
    /// Receives the text of a signal (SimpleSigReceiver, TextBoxSignalReceiver and its subclasses).
    /// </summary>
    public interface I_SignalReceiver
    {
        void SetText(string text);
    }
}
