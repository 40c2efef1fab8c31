using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace SolbeRex.Tests
{
    public class LicenceTests
    {
        // Holds whether or not libddongle.so (the refusing stand-in) is beside the tests.
        [Fact]
        public void CheckLicenseLevelWithoutDongleIsBelowLevel1()
        {
            Assert.True(PermissionChecker.CheckLicenseLevel(null) < (int)PermissionChecker.LicenseLevelEnum.Level1);
        }

        [Theory]
        [InlineData("1.2.3.4", "1.2.3.5", true)]
        [InlineData("1.2.3.4", "1.2.3.4", false)]
        [InlineData("1.2.3.4", "1.1.9.9", false)]
        [InlineData("1_CRC1A2B.2.3.4", "1.2.4.0", true)]
        public void IsNewVerAvailableComparesVersions(string currVer, string downloadable, bool expected)
        {
            var form = FormatterServices.GetUninitializedObject(typeof(MainForm));
            var m = typeof(MainForm).GetMethod("IsNewVerAvailable", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(expected, (bool)m.Invoke(form, new object[] { currVer, downloadable }));
        }
    }
}
