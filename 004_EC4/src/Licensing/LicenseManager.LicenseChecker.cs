/*
 * Wraps the protection library's info object for one application name and language, and checks out
 * named license modules through it. The constructor does all the setup: it builds the info object,
 * sets its language and points its demo path at the folder holding the executing assembly.
 * CheckOut is then a plain pass-through, so it relies on that setup having happened first.
 */
namespace EC4.Licensing
{
    using System.IO;
    using System.Reflection;
    using System.Text;

    internal static partial class LicenseManager
    {
        private class LicenseChecker
        {
            private Welvidex.Protection.Managed.WelvidexInfo info;

            public LicenseChecker(string applicationName, Welvidex.Protection.Managed.LanguageCode language)
            {
                string demoPath;
                if (info == null)
                {
                    info = new Welvidex.Protection.Managed.WelvidexInfo(
                        Encoding.UTF8.GetString(new byte[] {0x44, 0x61, 0x74, 97, 0x5f, 0x45, 0x43}), applicationName);

                    info.SetSpecificInfo(
                        Encoding.UTF8.GetString(new byte[] {
                            0x42,
                            0x49,
                            0x4d,
                            0x77,
                            0x61,
                            0x72,
                            0x65
                        }), (int) language);

                    // The demo path is taken from the running assembly's location, not from the
                    // working directory.
                    demoPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    info.SetDemoASRPath(demoPath);
                }
            }

            public bool CheckOut(string moduleName, int timeout, bool silent = false)
            {
                bool result = false;
                // The timeout and silent flag go to the library unchanged, and its answer is
                // returned as is.
                result = info.CheckOut(moduleName, timeout, silent);
                return result;
            }
        }
    }
}
