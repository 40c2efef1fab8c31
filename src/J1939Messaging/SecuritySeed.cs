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

        const ushort maxKeyLength = 64;

        /// <summary>
        /// Key for the seed from the seed/key library, for the access level of the first seed request.
        /// </summary>
        static byte[] GEN_keySeed(byte[] seed)
        {
            IntPtr pSeed = Marshal.AllocHGlobal(seed.Length);
            IntPtr pKey = Marshal.AllocHGlobal(maxKeyLength);
            IntPtr pKeyLen = Marshal.AllocHGlobal(sizeof(ushort));
            try
            {
                Marshal.Copy(seed, 0, pSeed, seed.Length);
                Marshal.WriteInt16(pKeyLen, 0);
                GEN_ComputeKeyFromSeed(pSeed, (ushort)seed.Length, pKey, maxKeyLength, pKeyLen,
                    (uint)Gen3DiagSecurityAccess.SecuMsgType.RequestSeed);
                byte[] key = new byte[(ushort)Marshal.ReadInt16(pKeyLen)];
                Marshal.Copy(pKey, key, 0, key.Length);
                return key;
            }
            finally
            {
                Marshal.FreeHGlobal(pSeed);
                Marshal.FreeHGlobal(pKey);
                Marshal.FreeHGlobal(pKeyLen);
            }
        }

    }
}
