using SolbeRex;
using SolbeRex.J1939Messaging;

namespace Diagnostics
{
    /// <summary>
    /// Dosing state a Gen3 pump reports in byte 0 of its status frame.
    /// </summary>
    internal enum Gen3DosingState : byte
    {
        Undefined = 0,
        Primed = 1,
    }

    /// <summary>
    /// The dosing state last reported by the pump: the status frame (PGN 0xFF0A from 0x19)
    /// among the frames the program's signal handler receives.
    /// </summary>
    internal static class DosingState
    {
        const uint statusFrameId = 0x00FF0A19;  // PGN and source address part of the CAN id
        static Gen3DosingState? last;

        /// <summary>
        /// False while the pump has not reported its dosing state.
        /// </summary>
        public static bool TryRead(out Gen3DosingState? state)
        {
            J1939Msg msg = M3_logger.SignalHandler?.GetMostRecentPgnReceived();
            if (msg != null && (msg.canID & 0x00FFFFFF) == statusFrameId)
                last = (Gen3DosingState)msg.payload[0];
            state = last;
            return state != null;
        }
    }
}
