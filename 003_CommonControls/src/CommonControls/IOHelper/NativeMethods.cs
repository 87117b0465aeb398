/*
 * Declares Win32 calls from kernel32 and user32, and wraps GetShortPathName so that callers
 * receive a path's short form as a managed string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CommonControls.IOHelper
{
    public static class NativeMethods
    {
        /// <summary>
        /// Flag value for the wFlags argument of SetWindowPos that hides the window.
        /// </summary>
        public const int SWP_HIDEWINDOW = 0x0080;

        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string longPath,
            [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder shortPath,
            uint bufferSize);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        [
            System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToShortPathName(string longName)
        {
            // The buffer holds 256 characters. The call's return value is discarded, so the result
            // is whatever the buffer contains after the call.
            uint count = 256;
            System.Text.StringBuilder shortNameBuffer =
                new System.Text.StringBuilder((int)count);
            GetShortPathName(longName, shortNameBuffer, count);
            return shortNameBuffer.ToString();
        }
    }
}
