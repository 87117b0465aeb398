using CommonComponentsEC4.Configuration;
using CommonControls.SpecialFolders;

namespace CommonComponentsEC4.Data
{
    public static class DataHelper
    {
        /// <summary>
        /// The program's working folder: the settings' WorkingFolderName under the common documents folder.
        /// </summary>
        public static string WorkingFolderPath
        {
            get { return SpecialFoldersHelper.WorkingFolderPath(Settings.Instance().WorkingFolderName); }
        }
    }
}
