using System;
using System.Reflection;
using Xunit;

namespace EC4.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void CheckOut_AsTheLicenceCheckMenuCallsIt_IsRefused()
        {
            // VersionCheckMenuItem_Click: CheckOut(version[0..4], pool 15990, false, pool 16014); the pool gives "".
            Assembly program = Assembly.Load("EC4CS");
            MethodInfo checkOut = program.GetType("EC4.Licensing.LicenseManager", true)
                .GetMethod("CheckOut", BindingFlags.Public | BindingFlags.Static);
            string application = program.GetName().Version.ToString().Substring(0, 4);

            object granted = checkOut.Invoke(null, new object[] { application, "", false, "" });

            Assert.False((bool)granted);
        }
    }
}
