/*
 * Lists session states; Uninitialized is zero, so an unset field holds it by default.
 */
namespace SolbeRex.UserControls
{
    internal enum UDSDiagnosticSessionState
    {
        Uninitialized = 0,
        changingSession,
        RequestingSeed,
        SendingKey,
        ActiveAndApproved,
        TooManyErrors
    }
}
