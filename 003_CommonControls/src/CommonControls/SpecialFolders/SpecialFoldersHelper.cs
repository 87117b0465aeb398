/*
 * Builds paths under the common documents folder returned by SpecialFoldersHandler, either
 * directly or inside a named working subfolder. Each call asks for the folder again; nothing is
 * cached.
 */
using System.Runtime.CompilerServices;

namespace CommonControls.SpecialFolders
{
    public class SpecialFoldersHelper
    {
        /// <summary>
        /// Liefert der Pfad zum gemeinsamen Stammordner aller. Ndd unter Win7: C:\users\oeffentlich\documents
        /// </summary>
        public static string CommonFolderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SpecialFoldersHandler.GetFolderPath(SpecialFolderEx.CommonDocuments); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WorkingFolderPath(string workingFolderName)
        {
            // Path.Combine returns workingFolderName alone when it is rooted, so an absolute name
            // leaves the common folder.
            return System.IO.Path.Combine(SpecialFoldersHandler.GetFolderPath(SpecialFolderEx.CommonDocuments), workingFolderName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPathInRelationToCommonFolder(string path)
        {
            return System.IO.Path.Combine(CommonFolderPath, path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPathInRelationToWorkingFolder(string workingFolderName, string path)
        {
            // A rooted path likewise replaces the working folder entirely.
            return System.IO.Path.Combine(WorkingFolderPath(workingFolderName), path);
        }
    }
}
