/*
 * Declares two native entry points in ddongle.dll with the C calling convention; both return int
 * codes, and the list call also hands back a user count and an extended error through out
 * parameters.
 */
using System.Runtime.InteropServices;

internal class DinkeyPro
{
    /// <summary>
    /// dParal pdll ddongle prot check function
    /// </summary>
    [DllImport("ddongle.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int DDProtCheck(DRIS dris, byte[] data);

    /// <summary>
    /// Get current net users listing function
    /// </summary>
    [DllImport("ddongle.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int DDGetNetUserList(string licence_name, out int num_net_users, byte[] nu_info_bytes, int num_info_structs, out int extended_error);
}
