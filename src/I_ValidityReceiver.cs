namespace SolbeRex
{
    /// <summary>
    /// Receives whether a signal's value is valid (CheckBoxValidityReceiver, TextBoxWithValidity,
    /// ButtonWithValidity).
    /// </summary>
    public interface I_ValidityReceiver
    {
        void SetValidity(bool validity);
    }
}
