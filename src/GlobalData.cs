/*
 * State shared by the whole program: the J1939 communication (the signal handler the main form
 * creates), whether pump sequences are only simulated, and the device mode the tool runs in.
 */
namespace SolbeRex
{
    static class GlobalData
    {
        // Numbered from 1: until a device mode is set, currentDeviceMode is none of them.
        public enum DeviceModes
        {
            jalvirenBms20SRX_hw = 1,
            jalvirenBms20OBMS
        }

        public static ISignalHandler J1939CommWrapper { get; internal set; }
        public static bool doSimulateMode;
        public static DeviceModes currentDeviceMode;
    }
}
