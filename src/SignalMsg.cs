using System;

namespace SolbeRex
{
    /// <summary>
    /// Lifetime of a registration made by SignalHandler.addNotifyOnPGN(SignalMsg, ..): disposing it
    /// removes the registration.
    /// </summary>
    class SignalMsg : IDisposable
    {
        internal event Action Disposed;

        public void Dispose()
        {
            Disposed?.Invoke();
            Disposed = null;
        }
    }
}
