/*
 * J1939 source addresses of the pump controller and of this tool, as in the diagnostic ids
 * 0x18EF3DF9 (tool to pump) and 0x18EFF93D (pump to tool).
 */
namespace SolbeRex
{
    enum ZynqToolAddr : byte
    {
        Destination = 0x3D,
        Own = 0xF9
    }
}
