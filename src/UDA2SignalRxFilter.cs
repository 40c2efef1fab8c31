/*
 * How received UDA2 messages are to be taken: whether diagnostic replies and whether signal
 * messages have to wait for their turn in the request sequence. Automatic reconnection sets
 * diagnostic replies free and signal messages sequenced.
 */
namespace SolbeRex
{
    static class UDA2SignalRxFilter
    {
        public static bool DiagMsgRequiresSequencing;
        public static bool SignalMsgRequiresSequencing;
    }
}
