/*
 * Asks the licence dongle, through ddongle.dll's protection check, which licence level this
 * computer has. Only a check the driver answers with 0 (passed) gives Level1; a refusal or a
 * missing driver gives NoLicense.
 */
using System;

namespace SolbeRex
{
    internal static class PermissionChecker
    {
        public enum LicenseLevelEnum
        {
            NoLicense = 0,
            Level1 = 1
        }

        public static int CheckLicenseLevel(string dongleSn)
        {
            DRIS dris = new DRIS();
            dris.serial = dongleSn;
            try
            {
                if (DinkeyPro.DDProtCheck(dris, null) == 0)
                    return (int)LicenseLevelEnum.Level1;
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return (int)LicenseLevelEnum.NoLicense;
        }
    }
}
