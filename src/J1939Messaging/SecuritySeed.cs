using System;
using System.Runtime.InteropServices;

namespace SolbeRex.J1939Messaging
{
    static partial class SecuritySeed
    {
        const string GEN_dllName = "GEN_x64_Seed_Key_Ext";
        const string PRO_dllName = "PRO_Seed_Key_Ext_x64.dll";

        [DllImport(PRO_dllName, EntryPoint = "vb_ComputeKeyFromSeed", CallingConvention = CallingConvention.StdCall)]
        internal static extern void PRO_ComputeKeyFromSeed(IntPtr seed, ushort sizeSeed, IntPtr key, ushort maxSizeKey, IntPtr sizeKey, uint access);
        [DllImport(PRO_dllName, EntryPoint = "vb_SelectAlgo", CallingConvention = CallingConvention.StdCall)]
        internal static extern void PRO_SetAlgo(ushort typeAlgorithm, uint access);

        [DllImport(GEN_dllName, EntryPoint = "vb_ComputeKeyFromSeed", CallingConvention = CallingConvention.StdCall)]
        internal static extern void GEN_ComputeKeyFromSeed(IntPtr seed, ushort sizeSeed, IntPtr key, ushort maxSizeKey, IntPtr sizeKey, uint access);
        [DllImport(GEN_dllName, EntryPoint = "vb_SelectAlgo", CallingConvention = CallingConvention.StdCall)]
        internal static extern void GEN_SetAlgo(ushort typeAlgorithm, uint access);

        internal static byte[] keyFromSeed(byte[] seed, PumpType type)
        {
            return GEN_keySeed(seed);
        }

    }
}
