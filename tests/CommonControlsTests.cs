using System;
using System.Configuration;
using CommonControls.Configuration;
using CommonControls.ODBMS;
using CommonControls.ScriptEngine;
using CommonControls.Units;
using Xunit;

namespace EC4.Tests
{
    public class Beam : XmlDBBase
    {
        public string Name { get; set; }
    }

    public class CommonControlsTests
    {
        private class AppSettings : CommonAppSettings
        {
            [UserScopedSetting, DefaultSettingValue("0")]
            public string Counter
            {
                get { return (string)this["Counter"]; }
                set { this["Counter"] = value; }
            }
        }

        [Fact]
        public void SaveMemberOnly_StoresThatMemberAndKeepsTheOthersUnsaved()
        {
            var settings = new AppSettings();
            settings.VersionInfo = "";
            settings.Counter = "0";
            settings.Save();

            settings.VersionInfo = "EC4 2.1.0";
            settings.Counter = "7";
            settings.SaveMemberOnly(() => settings.VersionInfo);
            Assert.Equal("7", settings.Counter);

            var reread = new AppSettings();
            Assert.Equal("EC4 2.1.0", reread.VersionInfo);
            Assert.Equal("0", reread.Counter);
        }

        [Fact]
        public void ParsedVersionString_TakesTheVersionNumber()
        {
            Assert.Equal("2.1.0", CommonAppSettings.ParsedVersionString("EC4 v2.1.0 (beta)"));
            Assert.Equal("", CommonAppSettings.ParsedVersionString(null));
        }

        [Fact]
        public void Evaluate_RunsTheSnippetWithItsItemAndReportsCompileErrors()
        {
            Assert.Equal("3", ExpressionEngine.Evaluate("return 1 + 2", null, CodeLanguage.CSharp));
            Assert.Equal("ABC", ExpressionEngine.Evaluate("return ((string)item).ToUpper()", "abc", CodeLanguage.CSharp));
            var error = Assert.Throws<ApplicationException>(() => ExpressionEngine.Evaluate("return 1 +", null, CodeLanguage.CSharp));
            Assert.Contains("could not be compiled", error.Message, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void XmlDB_SearchFindsWhatSaveObjectWrote()
        {
            XmlDBState.OpenDatabaseXml("<Database/>");
            new Beam { Name = "B1" }.Save(false);
            new Beam { Name = "B2" }.Save(false);

            Assert.Equal(2, XmlDBBase.Search<Beam>(b => true).Count);
            Assert.Equal("B2", Assert.Single(XmlDBBase.Search<Beam>("Name='B2'")).Name);
            Assert.Equal("B1", XmlDBBase.GetSingle<Beam>(b => b.Name == "B1").Name);
        }

        [Fact]
        public void SpecificHeat_BtuPerLbF_IsJoulePerKgK_TimesTheFactor()
        {
            Assert.Equal(4186.8, ThermalUnits.CpI2M(1.0), 3);
            Assert.Equal(1.0, ThermalUnits.CpM2I(4186.8), 6);
        }
    }
}
