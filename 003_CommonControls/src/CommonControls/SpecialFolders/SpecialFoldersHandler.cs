/*
 * Resolves a SpecialFolderEx value to its path through the Windows SHGetFolderPath function, then
 * demands path-discovery permission before returning it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace CommonControls.SpecialFolders
{
    public static class SpecialFoldersHandler
    {
       

        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetFolderPath(
        IntPtr hwndOwner,
        int nFolder,
        IntPtr hToken,
        int dwFlags,
        StringBuilder lpszPath);

        public static string GetFolderPath(SpecialFolderEx folder)
        {
            const int MAX_PATH = 260;
            // The native call writes into this buffer, which it expects to hold MAX_PATH
            // characters.
            StringBuilder sb = new StringBuilder(MAX_PATH);

            // validate the argument
            if (!Enum.IsDefined(typeof(SpecialFolderEx), folder))
                throw new ArgumentException("Illegal enum value: "+ folder.ToString());

            SHGetFolderPath(IntPtr.Zero, (int)folder, IntPtr.Zero, 0, sb);
            
            string currentFolder = sb.ToString();

            // Throws a SecurityException when callers lack path-discovery rights, so the path only
            // reaches code allowed to see it.
            new FileIOPermission(FileIOPermissionAccess.PathDiscovery,
                          currentFolder).Demand();

            return currentFolder;
        }
    }
}
