// Stand-in (not the real thing): the native licence client that 005_Welvidex/src/Module1.cs imports
// (DllImport with no library name), the client of a licence server that cannot be had.
// It always refuses: no licence, no features, no demo key. Compiled into Welvidex.dll in the place of
// Module1.cs's imports (see 005_Welvidex/Welvidex.csproj), it holds the Module1 calls WelvidexInfo makes.
using System;
using System.Runtime.InteropServices;

namespace Welvidex.Protection.Native
{
    internal struct WelvidexInfo
    {
        internal bool ShowWizard;
        internal bool ShowErrors;
    }
}

internal partial class Module1
{
    internal static unsafe void* @new(uint p0)
    {
        return Marshal.AllocHGlobal((int)p0).ToPointer();
    }

    internal static unsafe void delete(void* p0)
    {
        Marshal.FreeHGlobal((IntPtr)p0);
    }

    internal static unsafe Welvidex.Protection.Native.WelvidexInfo* ConstructWelvidexInfo(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        self->ShowWizard = true;
        self->ShowErrors = true;
        return self;
    }

    internal static unsafe void SetApplicationInfo(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrAppDataName, char* lpstrAppName)
    {
    }

    internal static unsafe void SetSpecificInfo(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrSpecificInfo, int nLanguage)
    {
    }

    internal static unsafe void SetDemoASRPath(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrPath)
    {
    }

    internal static unsafe bool CheckOut(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion, bool bTest, char* lpstrDescription)
    {
        return false;
    }

    internal static unsafe bool AlternateCheckOut(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, char* lpstrAlternateFeature, int nFeatVersion, bool bTest, char* lpstrDescription)
    {
        return false;
    }

    internal static unsafe void AddMandatoryFeature(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion, char* lpstrDescription)
    {
    }

    internal static unsafe void AddMandatoryIfExistFeature(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion, char* lpstrDescription)
    {
    }

    internal static unsafe int GetFeatureCount(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return 0;
    }

    internal static unsafe bool IsInternal(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return false;
    }

    internal static unsafe bool IsEducational(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return false;
    }

    internal static unsafe bool MultipleCheckOut(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return false;
    }

    internal static unsafe int GetLicenseType(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return 0;
    }

    internal static unsafe void SetShowWizard(Welvidex.Protection.Native.WelvidexInfo* self, bool bShowWizard)
    {
        self->ShowWizard = bShowWizard;
    }

    internal static unsafe bool SetShowWizard2(Welvidex.Protection.Native.WelvidexInfo* self, bool bShowWizard)
    {
        bool previous = self->ShowWizard;
        self->ShowWizard = bShowWizard;
        return previous;
    }

    internal static unsafe bool IsFlexActive(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return false;
    }

    internal static unsafe bool SetShowErrors(Welvidex.Protection.Native.WelvidexInfo* self, bool bShowErrors)
    {
        bool previous = self->ShowErrors;
        self->ShowErrors = bShowErrors;
        return previous;
    }

    internal static unsafe void LauchCustomizeLicense(Welvidex.Protection.Native.WelvidexInfo* self)
    {
    }
}
