/*
 * Gives the rest of the program one static entry point for license checks. CheckOut hooks a custom
 * assembly resolver and creates one shared LicenseChecker on first use. It then asks that checker
 * for the module and unhooks the resolver, even if the check throws. RunLicenseAdministrator
 * starts an external administrator program and waits for it to close. It then drops the cached
 * checker, so the next CheckOut builds a new one.
 */
namespace EC4.Licensing
{
    using System;
    using EC4;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    internal static partial class LicenseManager
    {
        private static LicenseChecker licenseChecker;
        /// <summary>
        /// Hex 0x1b58 is 7000, passed as the timeout on every checkout.
        /// </summary>
        private static readonly int CheckOutTimeout = 0x1b58;

        public static bool CheckOut(string applicationName, string moduleName, bool silent = false, string language = "en")
        {
            bool result = false;
            try
            {
                // While this handler is attached, any failed assembly load during initialization
                // and checkout goes to ResolveAssembly.
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
                Initialize(applicationName, language);
                result = licenseChecker.CheckOut(moduleName, CheckOutTimeout, silent);
            }
            finally
            {
                // Detaching in finally means the handler never stays attached after a call, and
                // repeated calls never stack duplicate handlers.
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssembly;
            }
            return result;
        }

        public static void RunLicenseAdministrator()
        {
            // The path joins the x86 common program files folder with two fixed path segments, and
            // this call blocks until the started process exits.
            Process process = Process.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), Encoding.UTF8.GetString(new byte[] {
                        0x43,
                        0x6f,
                        0x6d,
                        0x6d,
                        0x6f,
                        110,
                        0x46,
                        0x69,
                        0x6c,
                        0x65,
                        0x73,
                        0x20,
                        120,
                        0x38,
                        0x36,
                        0x5c
                    }), Encoding.UTF8.GetString(new byte[] {
                        0x47,
                        0x72,
                        0x61,
                        0x69,
                        0x74,
                        0x65,
                        0x63,
                        0x5c,
                        0x50,
                        0x72,
                        0x6f,
                        0x74,
                        0x65,
                        0x63,
                        0x74,
                        0x69,
                        110,
                        0x5c,
                        0x50,
                        0x72,
                        0x6f,
                        0x74,
                        0x5f,
                        0x41,
                        0x64,
                        0x6d,
                        110,
                        0x5f
                    })));
            process.WaitForExit();
            // Clearing the cache makes Initialize construct a fresh checker on the next CheckOut.
            licenseChecker = null;
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            string assemblyName = args.Name.Split(new char[]
            {
                ','
            }).FirstOrDefault<string>();
            string location = Assembly.GetExecutingAssembly().Location;
            string directory = Path.GetDirectoryName(location);

            // The match ignores case through ToLower, and only this one name is served from the
            // subfolder. Any other name, or a missing file, returns null so the load fails as
            // usual.
            if (assemblyName != null && assemblyName.ToLower() == "bimcommonutils")
            {
                string assemblyPath = Path.Combine(directory, "BIMware/BIMCommonUtils.dll");
                if (File.Exists(assemblyPath))
                {
                    Assembly assembly = Assembly.LoadFrom(assemblyPath);
                    return assembly;
                }
            }
            return null;
        }

        private static void Initialize(string applicationName, string language = "en")
        {
            Welvidex.Protection.Managed.LanguageCode languageCode;
            // The checker is created only once, so on later calls the applicationName and language
            // arguments are ignored.
            if (licenseChecker != null)
            {
                return;
            }
            languageCode = Welvidex.Protection.Managed.LanguageCode.eEnglish;
            // Only "ge" and "fr" change the language. "en", any other code and null all keep
            // English.
            switch (language)
            {
                case "ge":
                    languageCode = Welvidex.Protection.Managed.LanguageCode.eDeutsch;
                    break;
                case "fr":
                    languageCode = Welvidex.Protection.Managed.LanguageCode.eFrancais;
                    break;
            }
            licenseChecker = new LicenseChecker(applicationName, languageCode);
        }
    }
}
