/*
 * Reads fixed-width fields out of a buffer of back-to-back 578-byte records, returning each field
 * as hyphen-separated hex pairs from BitConverter.ToString.
 */
using System;

internal class NU_INFO
{
    /// <summary>
    /// Record index 2 starts at byte 1156, so its user name field is read from byte 1221.
    /// </summary>
    public const int NU_INFO_SIZE = 578;

    public static string GetLicenceName(byte[] nu_info_bytes, int index)
    {
        return BitConverter.ToString(nu_info_bytes, (index * NU_INFO_SIZE), 64);
    }

    public static string GetUserName(byte[] nu_info_bytes, int index)
    {
        return BitConverter.ToString(nu_info_bytes, (index * NU_INFO_SIZE) + 65, 64);
    }

    public static string GetComputerName(byte[] nu_info_bytes, int index)
    {
        return BitConverter.ToString(nu_info_bytes, (index * NU_INFO_SIZE) + 130, 128);
    }

    public static string GetIpAddress(byte[] nu_info_bytes, int index)
    {
        return BitConverter.ToString(nu_info_bytes, (index * NU_INFO_SIZE) + 258, 128);
    }
}
