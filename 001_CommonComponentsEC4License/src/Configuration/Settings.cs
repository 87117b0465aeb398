using System;
using System.Configuration;
using CommonControls.Configuration;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommunicationComponents.Configuration.CommonLicenseSettings;

namespace CommonComponentsEC4.Configuration
{
    /// <summary>
    /// The program's user settings for the communication components: the addresses of the update check, the contact
    /// form and the licence pages, the licence mode and files. Every default address points at this machine.
    /// </summary>
    public sealed class Settings : CommonAppSettings, ICommonCommunicationSettings, ICommonLicenseSettings
    {
        private static readonly Settings instance = new Settings();

        public static Settings Instance()
        {
            return instance;
        }

        /// <summary>
        /// When the updates were last looked at (saved by the program's update-settings menu item).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0001-01-01")]
        public DateTime UpdateLastTimeValue
        {
            get { return (DateTime)this["UpdateLastTimeValue"]; }
            set { this["UpdateLastTimeValue"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/EC4/{0}/{1}/contact.html")]
        public string ContactAddress
        {
            get { return (string)this["ContactAddress"]; }
            set { this["ContactAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/EC4/{0}/{1}/")]
        public string UpdatesAddress
        {
            get { return (string)this["UpdatesAddress"]; }
            set { this["UpdatesAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("OfflineContact.html")]
        public string OfflineContactFile
        {
            get { return (string)this["OfflineContactFile"]; }
            set { this["OfflineContactFile"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0001-01-01")]
        public DateTime ContactLastTimeValue
        {
            get { return (DateTime)this["ContactLastTimeValue"]; }
            set { this["ContactLastTimeValue"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("localhost")]
        public string ServerAddress
        {
            get { return (string)this["ServerAddress"]; }
            set { this["ServerAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("StandAloneMode")]
        public ProtectionMode ProtMode
        {
            get { return (ProtectionMode)this["ProtMode"]; }
            set { this["ProtMode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/EC4/license/register?page=")]
        public string RegisterTrialAddress
        {
            get { return (string)this["RegisterTrialAddress"]; }
            set { this["RegisterTrialAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/EC4/license/activatetrial?page=")]
        public string ActivateTrialAddress
        {
            get { return (string)this["ActivateTrialAddress"]; }
            set { this["ActivateTrialAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://localhost/EC4/license/activate?page=")]
        public string ActivateNodelockedAddress
        {
            get { return (string)this["ActivateNodelockedAddress"]; }
            set { this["ActivateNodelockedAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TrialLicenseOrderNumber
        {
            get { return (string)this["TrialLicenseOrderNumber"]; }
            set { this["TrialLicenseOrderNumber"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("License")]
        public string TrialLicenseFolder
        {
            get { return (string)this["TrialLicenseFolder"]; }
            set { this["TrialLicenseFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("License")]
        public string LicenseFolder
        {
            get { return (string)this["LicenseFolder"]; }
            set { this["LicenseFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("trial.lic")]
        public string TrialLicenseFilename
        {
            get { return (string)this["TrialLicenseFilename"]; }
            set { this["TrialLicenseFilename"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("EC4.lic")]
        public string LicenseFilename
        {
            get { return (string)this["LicenseFilename"]; }
            set { this["LicenseFilename"] = value; }
        }
    }
}
