/*
 * Provides one shared license helper, built on the shared settings instance, with static wrappers
 * that open the base class's license-mode dialog. The instance is created on the first Instance()
 * call.
 */
using CommunicationComponents.Helpers;
using System.Windows.Forms;
using System.Drawing;
using CommonComponentsEC4.Data;

namespace CommonComponentsEC4.License
{
    public class LicenseHelper : CommonLicenseHelper
    {
        /// <summary>
        /// Reports the same working folder that DataHelper exposes.
        /// </summary>
        public override string WorkingFolderPath
        {
            get
            {
                return (DataHelper.WorkingFolderPath);
            }
        }
        /// <summary>
        /// Private, so only InstanceHolder constructs it.
        /// </summary>
        private LicenseHelper() : base(CommonComponentsEC4.Configuration.Settings.Instance())
        {
        }

        public static LicenseHelper Instance()
        {
            return InstanceHolder.Value;
        }
        /// <summary>
        /// Each static overload forwards to the base dialog method on the single instance, adding
        /// the parent and icon when they are given.
        /// </summary>
        public static DialogResult ShowLicenseModeDialog(string title)
        {
            return Instance().ShowLicenseModeDialogBase(title);
        }
        public static DialogResult ShowLicenseModeDialog(string title, IWin32Window parent)
        {
            return Instance().ShowLicenseModeDialogBase(title, parent);

        }
        public static DialogResult ShowLicenseModeDialog(string title, IWin32Window parent, Icon ico)
        {
            return Instance().ShowLicenseModeDialogBase(title, parent, ico);
        }

        /// <summary>
        /// The runtime runs this static constructor once, when Value is first read.
        /// </summary>
        private class InstanceHolder
        {
            internal static readonly LicenseHelper Value;

            static InstanceHolder()
            {
                Value = new LicenseHelper();
            }
        }


    }
}
