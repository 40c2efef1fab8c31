/*
 * The two CAN baud rates the adapter can be set to: the older PCAN-USB adapters run the bus at
 * 250 kbit/s, the newer ones at 500 kbit/s.
 */
namespace SolbeRex
{
    static class Signal
    {
        public const uint USBOLD_BAUDRATE = 250000;
        public const uint USBNEW_BAUDRATE = 500000;
    }
}
