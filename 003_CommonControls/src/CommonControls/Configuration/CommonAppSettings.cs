using System;
using System.Configuration;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace CommonControls.Configuration
{
    /// <summary>
    /// The <see cref="ApplicationSettingsBase"/>-based implementation of <see cref="ICommonAppSettings"/>.
    /// </summary>
    public abstract class CommonAppSettings : ApplicationSettingsBase, ICommonAppSettings
    {
        public void Load()
        {
            Reload();
        }

        public void ReLoad()
        {
            Reload();
        }

        public void LoadMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            string name = MemberName(propertyNameLambda);
            this[name] = Stored()[name];
        }

        public void SaveMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            string name = MemberName(propertyNameLambda);
            CommonAppSettings stored = Stored();
            stored[name] = this[name];
            stored.Save();
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string WorkingFolderName
        {
            get { return (string)this["WorkingFolderName"]; }
            set { this["WorkingFolderName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string VersionInfo
        {
            get { return (string)this["VersionInfo"]; }
            set { this["VersionInfo"] = value; }
        }

        public ICommonAppSettings ThisReference { get; set; }

        /// <summary>
        /// The version number (digits and dots) that <paramref name="versionInfo"/> holds.
        /// </summary>
        public static string ParsedVersionString(string versionInfo)
        {
            Match match = Regex.Match(versionInfo ?? "", @"\d+(\.\d+)+");
            return match.Success ? match.Value : "";
        }

        /// <summary>
        /// A second instance of this settings class: it holds the values as they are stored.
        /// </summary>
        private CommonAppSettings Stored()
        {
            return (CommonAppSettings)Activator.CreateInstance(GetType(), true);
        }

        private static string MemberName(Expression<Func<object>> propertyNameLambda)
        {
            Expression body = propertyNameLambda.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            MemberExpression member = body as MemberExpression;
            if (member == null)
                throw new ConfigurationNotImplementedException(propertyNameLambda.ToString());
            return member.Member.Name;
        }
    }
}
