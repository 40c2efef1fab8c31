/*
 * The record DinkeyPro.DDProtCheck hands to ddongle.dll: its own size, so the driver knows the
 * layout it was given, and the serial number of the dongle to check as a NUL-terminated ANSI
 * string. A sequential class, so the Cdecl call passes a pointer to it.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
internal class DRIS
{
    public int size = Marshal.SizeOf(typeof(DRIS));

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string serial;
}
