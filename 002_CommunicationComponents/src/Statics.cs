/*
 * Supplies a set of shared string values and a few thin static wrappers around framework calls.
 * The static constructor fills each string field once from AppText.TextLookup by integer index,
 * before any static member is first used, so readers always see them set. The wrappers take and
 * return object and cast inside, so a value of the wrong runtime type throws InvalidCastException.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CommunicationComponents
{
    public partial class Statics
    {
        /// <summary>
        /// These are mutable statics, so any later assignment changes the value every reader sees.
        /// </summary>
        public static string HOST_ID;
        public static string HOST_ID_TYPE;
        public static string SERVER_HOST_ID;
        public static string ORDER_ID;
        public static string CULTURE_INFO;
        public static string LICENSE_STRING;
        public static string LOG_INFO;
        public static string LOG_INFO_ARRAY;
        public static string LOG_GZ_INFO;
        public static string LOG_GZ_INFO_ARRAY;
        public static string VER_INFO;
        public static string SAX_PACK;
        public static string SAX_GZ_PACK;
        public static string SE_SNIPPET;
        public static string UPDATES_STATUS;
        // hidden in the pool too; nothing sets them
        public static string TrialLicenseRequestKeyVal;
        public static string ActivateTrialKeyVal;
        public static string ActivateNodelockedKeyVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Statics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Statics()
        {
            // Each index is fixed per field; changing a number makes that field read a different
            // lookup entry.
            HOST_ID = AppText.TextLookup.GetString(362);
            HOST_ID_TYPE = AppText.TextLookup.GetString(380);
            SERVER_HOST_ID = AppText.TextLookup.GetString(408);
            ORDER_ID = AppText.TextLookup.GetString(440);
            CULTURE_INFO = AppText.TextLookup.GetString(460);
            LICENSE_STRING = AppText.TextLookup.GetString(488);
            LOG_INFO = AppText.TextLookup.GetString(520);
            LOG_INFO_ARRAY = AppText.TextLookup.GetString(540);
            LOG_GZ_INFO = AppText.TextLookup.GetString(564);
            LOG_GZ_INFO_ARRAY = AppText.TextLookup.GetString(590);
            VER_INFO = AppText.TextLookup.GetString(620);
            SAX_PACK = AppText.TextLookup.GetString(640);
            SAX_GZ_PACK = AppText.TextLookup.GetString(660);
            SE_SNIPPET = AppText.TextLookup.GetString(686);
            UPDATES_STATUS = AppText.TextLookup.GetString(710);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
        }

        internal static bool IsEnabled()
        {
            // Returns a constant, so callers that branch on it always take the enabled path.
            return true;
        }

        internal static bool IsDisabled()
        {
            // Constant mirror of IsEnabled, so it never reports disabled.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            // Turns a runtime type handle, such as one produced by typeof, back into its Type.
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object assembly)
        {
            return ((Assembly)assembly).GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPublicKeyToken(object assemblyName)
        {
            // Returns the token bytes boxed as object; pass the result to ToBase64String to get
            // text.
            return ((AssemblyName)assemblyName).GetPublicKeyToken();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64String(object bytes)
        {
            // A null argument makes Convert.ToBase64String throw ArgumentNullException.
            return Convert.ToBase64String((byte[])bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NotEqualStrings(object first, object second)
        {
            // The casts make != compare string values, not object references; two nulls count as
            // equal.
            return (string)first != (string)second;
        }
    }
}
