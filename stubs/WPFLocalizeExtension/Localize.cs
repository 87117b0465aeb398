// Stand-in for WPFLocalizeExtension (not served on NuGet): the members EC4CS calls.
// Texts come from the resx named "<DefaultAssembly>.<DefaultDictionary>" in the program's assembly.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Markup;
using WPFLocalizeExtension.Providers;

[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Engine")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Providers")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Extensions")]

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary
    {
        public static readonly DependencyProperty DesignCultureProperty = DependencyProperty.RegisterAttached(
            "DesignCulture", typeof(string), typeof(LocalizeDictionary));

        public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentUICulture;

        public static string GetDesignCulture(DependencyObject target) { return (string)target.GetValue(DesignCultureProperty); }

        public static void SetDesignCulture(DependencyObject target, string value) { target.SetValue(DesignCultureProperty, value); }

        /// <summary>The text of <paramref name="key"/> in the language given, or the key itself when the dictionary lacks it.</summary>
        public object GetLocalizedObject(string key, DependencyObject target, XmlLanguage language, string property)
        {
            return ResxLocalizationProvider.GetText(key, language.GetEquivalentCulture());
        }
    }
}

namespace WPFLocalizeExtension.Providers
{
    public static class ResxLocalizationProvider
    {
        static string assemblyName, dictionary;

        public static readonly DependencyProperty DefaultAssemblyProperty = DependencyProperty.RegisterAttached(
            "DefaultAssembly", typeof(string), typeof(ResxLocalizationProvider), new PropertyMetadata(null, (d, e) => assemblyName = (string)e.NewValue));

        public static readonly DependencyProperty DefaultDictionaryProperty = DependencyProperty.RegisterAttached(
            "DefaultDictionary", typeof(string), typeof(ResxLocalizationProvider), new PropertyMetadata(null, (d, e) => dictionary = (string)e.NewValue));

        public static string GetDefaultAssembly(DependencyObject target) { return (string)target.GetValue(DefaultAssemblyProperty); }

        public static void SetDefaultAssembly(DependencyObject target, string value) { target.SetValue(DefaultAssemblyProperty, value); }

        public static string GetDefaultDictionary(DependencyObject target) { return (string)target.GetValue(DefaultDictionaryProperty); }

        public static void SetDefaultDictionary(DependencyObject target, string value) { target.SetValue(DefaultDictionaryProperty, value); }

        internal static string GetText(string key, CultureInfo culture)
        {
            if (assemblyName == null || dictionary == null)
            {
                return key;
            }
            ResourceManager resources = new ResourceManager(assemblyName + "." + dictionary, Assembly.GetEntryAssembly());
            return resources.GetString(key, culture) ?? key;
        }
    }
}

namespace WPFLocalizeExtension.Extensions
{
    /// <summary>{lex:Loc Key}: the key's text in LocalizeDictionary.Instance.Culture.</summary>
    public class LocExtension : MarkupExtension
    {
        public LocExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return ResxLocalizationProvider.GetText(Key, Engine.LocalizeDictionary.Instance.Culture);
        }
    }
}
