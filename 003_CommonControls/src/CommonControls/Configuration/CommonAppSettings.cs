using System;
using System.Collections.Generic;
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
            Dictionary<string, object> current = Snapshot();
            Reload();
            foreach (KeyValuePair<string, object> pair in current)
                if (pair.Key != name)
                    this[pair.Key] = pair.Value;
        }

        public void SaveMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            string name = MemberName(propertyNameLambda);
            Dictionary<string, object> current = Snapshot();
            Reload();
            this[name] = current[name];
            Save();
            foreach (KeyValuePair<string, object> pair in current)
                this[pair.Key] = pair.Value;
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

        private Dictionary<string, object> Snapshot()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SettingsProperty property in Properties)
                values[property.Name] = this[property.Name];
            return values;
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
