/*
 * Stand-in for the licence dongle driver ddongle.dll that DinkeyPro.cs imports (Cdecl): no dongle is
 * attached, so every call refuses. Built into libddongle.so next to the program (Mono loads it for
 * "ddongle.dll"):  gcc -shared -fPIC -o libddongle.so stubs/ddongle/ddongle.c
 */

/* The one answer of this stand-in: "dongle not found". Any non-zero value is an error; 0 would be success. */
#define DD_ERR_DONGLE_NOT_FOUND 1

/* DDProtCheck(DRIS dris, byte[] data): the protection check. Refuses; touches neither argument. */
int DDProtCheck(void *dris, unsigned char *data)
{
    (void)dris;
    (void)data;
    return DD_ERR_DONGLE_NOT_FOUND;
}

/* DDGetNetUserList(string licence_name, out int num_net_users, byte[] nu_info_bytes, int num_info_structs,
 * out int extended_error): lists the network users of a licence. Refuses; both out values are 0. */
int DDGetNetUserList(const char *licence_name, int *num_net_users, unsigned char *nu_info_bytes,
                     int num_info_structs, int *extended_error)
{
    (void)licence_name;
    (void)nu_info_bytes;
    (void)num_info_structs;
    *num_net_users = 0;
    *extended_error = 0;
    return DD_ERR_DONGLE_NOT_FOUND;
}
