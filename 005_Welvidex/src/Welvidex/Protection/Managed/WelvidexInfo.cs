/*
 * Wraps a native WelvidexInfo license object for managed callers. GetWelvidexInfo creates the
 * object on first use and caches the pointer. Every public method gets that pointer, pins its
 * string arguments with fixed, and passes them to a Module1 function. The constructor makes the
 * first call, so the native object exists and holds the application names before any check-out,
 * mandatory feature or display setting is applied. When creation fails the pointer stays null and
 * methods skip native code: setters do nothing, the bool queries return false, GetError returns 0,
 * GetLicenseType returns eNoLic, and the two "2" setters return true.
 */
using System;
using System.Runtime.InteropServices;
using Welvidex.Protection.Native;

namespace Welvidex.Protection.Managed
{
    /// <summary>
    /// Numbered explicitly, so casting a member to int gives the plain language number that methods
    /// such as SetSpecificInfo take; for example, eDeutsch gives 3. eLanguageEndMark = 22 is one
    /// past the last language.
    /// </summary>
    public enum LanguageCode:int
    {
        eEnglishInternational = 0,
        eFrancais = 1,
        eRomanian = 2,
        eDeutsch = 3,
        ePolish = 4,
        eCesky = 5,
        eNederlands = 6,
        eRussian = 7,
        eSpanish = 8,
        eEnglish = 9,
        eUSEnglish = 10,
        eHungarian = 11,
        eChinese = 12,
        eTraditionalChinese = 13,
        eJapanese = 14,
        eGreek = 15,
        eUSFrench = 16,
        eItalian = 17,
        eSouthAfrica = 18,
        ePortuguese = 19,
        eIndian = 20,
        eSpanishAmericas = 21,
        eLanguageEndMark = 22
    }

    /// <summary>
    /// GetLicenseType casts the native int straight to this enum, so the implicit numbering (eNoLic
    /// = 0 through eInternal = 6) decides which name an integer maps to. A value outside 0 to 6 is
    /// kept as an unnamed enum value, because the cast does not check it.
    /// </summary>
    public enum LicenseMode:int
    {
        eNoLic = 0,
        eDemo,
        eEval,
        eEducation,
        eCommercial,
        eReseller,
        eInternal
    }


    public partial class WelvidexInfo
    {
        /// <summary>
        /// Null until GetWelvidexInfo builds the native object. After that the same pointer is
        /// returned on every call for the life of this wrapper.
        /// </summary>
        private unsafe Native.WelvidexInfo * m_pWelvidexInfo = null;

        /// <summary>
        /// Calling GetWelvidexInfo here creates the native object up front. If creation yields
        /// null, the application names are not stored and no error is raised.
        /// </summary>
        public unsafe WelvidexInfo(String stringAppDataName, String stringAppName)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                // fixed pins both strings so the char pointers stay valid while the native call
                // runs; a null string gives a null pointer.
                fixed (char* pAppDataName = stringAppDataName, pAppName = stringAppName)
                {
                    Module1.SetApplicationInfo(pInfo, pAppDataName, pAppName);
                }
            }
        }

        /// <summary>
        /// iLanguage is a plain int, so callers pass a cast LanguageCode value, e.g.
        /// (int)LanguageCode.eRussian = 7.
        /// </summary>
        public unsafe void SetSpecificInfo(String stringSpecificInfo, int iLanguage)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                fixed (char* pSpecificInfo = stringSpecificInfo)
                {
                    Module1.SetSpecificInfo(pInfo, pSpecificInfo, iLanguage);
                }
            }
        }

        public unsafe void SetDemoASRPath(String stringPath)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                fixed (char* pPath = stringPath)
                {
                    Module1.SetDemoASRPath(pInfo, pPath);
                }
            }
        }

        /// <summary>
        /// Creates the native object in two steps: allocate raw memory, then construct in place.
        /// The flag becomes true only once construction returns or the allocation came back null.
        /// If ConstructWelvidexInfo throws, the finally block frees the raw block before the
        /// exception leaves. In that case the field stays null, so the next call tries again.
        /// </summary>
        private unsafe Native.WelvidexInfo * GetWelvidexInfo()
        {
            if (m_pWelvidexInfo == null)
            {
                // Requests a 12-byte raw block from Module1.@new; the object is built in it by the
                // constructor call below.
                Native.WelvidexInfo * pAllocated = (Native.WelvidexInfo *)Module1.@new(12u);
                bool flag = false;
                Native.WelvidexInfo * pConstructed;
                try
                {
                    if (pAllocated != null)
                    {
                        pConstructed = Module1.ConstructWelvidexInfo(pAllocated);
                        flag = true;
                    }
                    else
                    {
                        pConstructed = null;
                        flag = true;
                    }
                }
                finally
                {
                    // Reached with flag false only when construction threw, so memory is deleted
                    // only on that path.
                    if (!flag)
                    {
                        Module1.delete(pAllocated);
                    }
                }
                // A null result is stored as null too, so a later call retries creation instead of
                // keeping a failure.
                m_pWelvidexInfo = pConstructed;
            }
            return m_pWelvidexInfo;
        }

        #region Check Outs

        /// <summary>
        /// U1 marshals the bool as a single byte. This overload and the next one forward with an
        /// empty description.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckOut(String stringFeature, int iFeatVersion, [MarshalAs(UnmanagedType.U1)] bool bTest)
        {
            return CheckOut(stringFeature,iFeatVersion, bTest, "");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AlternateCheckOut(String stringFeature, String stringAlternateFeature, int iFeatVersion, [MarshalAs(UnmanagedType.U1)] bool bTest)
        
        {
            return AlternateCheckOut( stringFeature, stringAlternateFeature, iFeatVersion,  bTest, "");

        }

        /// <summary>
        /// Returns false without any native call when the native object is missing; otherwise the
        /// result comes from Module1.CheckOut.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckOut(String stringFeature, int iFeatVersion, [MarshalAs(UnmanagedType.U1)] bool bTest, String stringDescription)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            fixed (char* pFeature = stringFeature, pDescription = stringDescription)
            {
                return Module1.CheckOut(pInfo, pFeature, iFeatVersion, bTest, pDescription);
            }
        }

        /// <summary>
        /// Passes both the main and the alternate feature names in one native call; the choice
        /// between them is made by Module1.AlternateCheckOut.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AlternateCheckOut(String stringFeature, String stringAlternateFeature, int iFeatVersion, [MarshalAs(UnmanagedType.U1)] bool bTest, String stringDescription)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            fixed (char* pFeature = stringFeature, pAlternateFeature = stringAlternateFeature, pDescription = stringDescription)
            {
                return Module1.AlternateCheckOut(pInfo, pFeature, pAlternateFeature, iFeatVersion, bTest, pDescription);
            }
        }
        #endregion

        #region Get Addstatus on License
        /// <summary>
        /// The returned int is whatever Module1.GetFeatureCount reports for the native object, or 0
        /// when none exists.
        /// </summary>
        public unsafe int GetError()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return 0;
            }
            return Module1.GetFeatureCount(pInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsInternal()
        {
             Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            return Module1.IsInternal(pInfo);
        }

        /// <summary>
        /// Return the information about the Education datas for FEATURING
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEducational()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            return Module1.IsEducational(pInfo);
        }

        /// <summary>
        /// Return the license mode of NetWork Variation
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MultipleCheckOut()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            return Module1.MultipleCheckOut(pInfo);
        }

        #endregion

        #region Mandatory Licenses
        /// <summary>
        /// Short overloads forward with an empty description string.
        /// </summary>
        public void AddMandatoryFeature(String stringFeature, int nFeatVersion)
        {
            AddMandatoryFeature(stringFeature, nFeatVersion, "");
        }

        public void AddMandatoryIfExistFeature(String stringFeature, int nFeatVersion)
        {
            AddMandatoryIfExistFeature( stringFeature,  nFeatVersion, "");
        }

        /// <summary>
        /// Silently does nothing when the native object could not be created; no error or return
        /// value reports that.
        /// </summary>
        public unsafe void AddMandatoryFeature(String stringFeature, int nFeatVersion, String stringDescription)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                fixed (char* pFeature = stringFeature, pDescription = stringDescription)
                {
                    Module1.AddMandatoryFeature(pInfo, pFeature, nFeatVersion, pDescription);
                }
            }
        }

        public unsafe void AddMandatoryIfExistFeature(String stringFeature, int nFeatVersion, String stringDescription)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                fixed (char* pFeature = stringFeature, pDescription = stringDescription)
                {
                    Module1.AddMandatoryIfExistFeature(pInfo, pFeature, nFeatVersion, pDescription);
                }
            }
        }
            #endregion

        #region Other
        /// <summary>
        /// Get the license type used by manager class
        /// </summary>
        /// <returns>eNoLic,eDemo,eEval,eEducation,eCommercial,eReseller,eInternal</returns>
        public unsafe LicenseMode GetLicenseType()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return LicenseMode.eNoLic;
            }
            // No range check: the native integer becomes a LicenseMode as-is.
            return (LicenseMode)Module1.GetLicenseType(pInfo);
        }

        public unsafe void SetShowWizard([MarshalAs(UnmanagedType.U1)] bool bShowWizard)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                Module1.SetShowWizard(pInfo, bShowWizard);
            }
        }

        /// <summary>
        /// Unlike SetShowWizard, returns the native call's bool; gives true when no native object
        /// exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetShowWizard2([MarshalAs(UnmanagedType.U1)] bool bShowWizard)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return true;
            }
            return Module1.SetShowWizard2(pInfo, bShowWizard);
        }

        /// <summary>
        /// Test if at least one of the modules added as mandatory is available
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsAnyModuleAvailable()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return false;
            }
            // The answer is taken from Module1.IsFlexActive.
            return Module1.IsFlexActive(pInfo);
        }

        /// <summary>
        /// Set the visual feedback in case of failure
        /// </summary>
        /// <param name="bShowErrors">false if we don't want to have a visual feedback</param>
        public unsafe void SetShowErrors([MarshalAs(UnmanagedType.U1)] bool bShowErrors)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                Module1.SetShowErrors(pInfo, bShowErrors);
            }
        }

        /// <summary>
        /// Return the old state, and set the visual feedback in case of failure
        /// </summary>
        /// <param name="bShowErrors">false if we don't want to have a visual feedback</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetShowErrors2([MarshalAs(UnmanagedType.U1)] bool bShowErrors)
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo == null)
            {
                return true;
            }
            // Calls the same native function as SetShowErrors, but keeps its bool result instead
            // of discarding it; the fallback is true.
            return Module1.SetShowErrors(pInfo, bShowErrors);
        }

        /// <summary>
        /// Lauch the server assignment
        /// </summary>
        public unsafe void LauchCustomizeLicense()
        {
            Native.WelvidexInfo * pInfo = GetWelvidexInfo();
            if (pInfo != null)
            {
                Module1.LauchCustomizeLicense(pInfo);
            }
        }
         #endregion
    }
}
