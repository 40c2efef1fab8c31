using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Sending through the program's signal handler (M3_logger.SignalPgnEvents).
    /// </summary>
    class SignalPgnEvents
    {
        /// <summary>
        /// Sends the Gen3 diagnostic request to the pump.
        /// </summary>
        public void Send_New_CM2_CC(Gen3DiagMsg msg)
        {
            M3_logger.SignalHandler.SendMessage(msg);
        }
    }
}
