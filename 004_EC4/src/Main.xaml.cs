/*
 * Holds the main window's menu handlers (about box, licence check, update dialog, close),
 * predicates that match catalogue entries against the current input selections, and static helpers
 * that take and return object and cast inside. Menu handlers catch exceptions and show the message
 * in a MessageBox instead of letting them escape. The version-check handler is the exception: it
 * shuts the application down when the licence check-out returns false.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Resources;
using WPFLocalizeExtension.Engine;

namespace EC4
{
	/// <summary>
	/// Main.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : Window
	{
		#region Private Methods
		private void InfoMenuItem_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				CultureInfo culture = CultureInfo.CurrentCulture;
				// The entry assembly's name, version and the current culture name are formatted
				// into a single about-box message.
				Assembly assembly = (Assembly)GetEntryAssembly();
				AssemblyName assemblyName = (AssemblyName)GetAssemblyName(assembly);
				string name = (string)GetAssemblySimpleName(assemblyName);
				string version = (string)VersionToString(GetAssemblyVersion(assemblyName), 2);
				string cultureName = (string)GetCultureName(culture);
				string message = (string)FormatThree(EC4CS.Security.StringTable.Get(15862), name, version, cultureName);
				ShowSimpleMessage(message);
			}
			catch (Exception ex)
			{
				MessageBox.Show((string)GetExceptionMessage(ex));
			}
		}

		private void VersionCheckMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// A false result from the check-out ends the whole application, not just this window.
			if (!EC4.Licensing.LicenseManager.CheckOut((string)StringSubstring(GetAssemblyVersion(GetAssemblyName(GetEntryAssembly())).ToString(), 0, 4), EC4CS.Security.StringTable.Get(15990), false, EC4CS.Security.StringTable.Get(16014)))
			{
				((Application)GetCurrentApplication()).Shutdown();
			}
		}

		private void UpdateSettingsMenuItem_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				GetPresentationSource(this);
				// Wraps this window's native handle so the WinForms-based update dialogs can use
				// it as their owner.
				System.Windows.Forms.IWin32Window owner = new WindowWrapper(GetWindowHandle(new WindowInteropHelper(this)));
				// Stores the running assembly's version in the shared settings before the update
				// dialog reads them.
				CommonComponentsEC4.Configuration.Settings.Instance().VersionInfo = GetAssemblyVersion(GetAssemblyName(GetEntryAssembly())).ToString();
				try
				{
					// The icon is loaded inside this inner try. A missing icon resource therefore
					// also sends control to the fallback dialog below.
					ShowUpdates(owner, CommonComponentsEC4.Configuration.Settings.Instance(), GetApplicationIcon());
				}
				catch
				{
					// Fallback update dialog, used when the first one throws for any reason.
					CommunicationComponents.UpdatesHelper.ShowUpdatesControl(owner, (CommonControls.Configuration.ICommonAppSettings)GetAppSettings());
				}
				// Reached only after one of the two dialogs returns normally. If both fail, the
				// outer catch shows the error and the timestamp is not changed.
				CommonComponentsEC4.Configuration.Settings.Instance().UpdateLastTimeValue = DateTime.Now;
				((CommonControls.Configuration.CommonAppSettings)GetAppSettings()).SaveMemberOnly(() => CommonComponentsEC4.Configuration.Settings.Instance().UpdateLastTimeValue);
			}
			catch (Exception ex)
			{
				MessageBox.Show((string)GetExceptionMessage(ex));
			}
		}

		private Icon GetApplicationIcon()
		{
			// The relative URI is resolved against the application's resources, and the stream is
			// read into a System.Drawing icon for the WinForms dialog.
			Uri uri = new Uri(EC4CS.Security.StringTable.Get(16022), UriKind.Relative);
			StreamResourceInfo resourceInfo = Application.GetResourceStream(uri);
			return new Icon(resourceInfo.Stream);
		}

		private void CloseMenuItem_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private bool IsSelectedFireResistance(COdpornoscOgniowa fireResistance)
		{
			// Each IsSelected* predicate compares one field of a catalogue entry with the value
			// currently selected in the matching inputData control.
			return fireResistance.time == ObjectToInt32(GetSelectedValue(inputData.REI));
		}

		private bool IsSelectedConcrete(CBeton concrete)
		{
			return concrete.klasa == (string)ObjectToString(GetSelectedValue(inputData.beton));
		}

		private bool IsSelectedSheet(CBlacha sheet)
		{
			return sheet.klasa == (string)ObjectToString(GetSelectedValue(inputData.blachaCombo));
		}

		private bool IsSelectedSheetClass(CKlasaBlachy sheetClass)
		{
			// Matches on two keys: the id of the sheet already held in _strop.Blacha and the
			// thickness parsed to double. _strop.Blacha must therefore be set before this
			// predicate is used.
			return sheetClass.id_klasy == _strop.Blacha.id && sheetClass.tnom == StringToDouble(GetSelectedValue(inputData.blachaGrubosc));
		}

		private bool IsSelectedSteel(CStal steel)
		{
			return steel.klasa == (string)ObjectToString(GetSelectedValue(inputData.stal));
		}
		#endregion
		#region Static Methods
		/// <summary>
		/// Projection of an entry to its fire-resistance time.
		/// </summary>
		private static int GetFireResistanceTime(COdpornoscOgniowa fireResistance)
		{
			return fireResistance.time;
		}

		/// <summary>
		/// The internal static helpers below accept and return object and cast inside. An argument
		/// of the wrong type throws InvalidCastException at that cast.
		/// </summary>
		internal static object GetUstawienia()
		{
			return CUstawienia.Instance;
		}

		internal static object GetLocalizeDictionary()
		{
			return LocalizeDictionary.Instance;
		}

		internal static object GetCultureInfo(object name)
		{
			return CultureInfo.GetCultureInfo((string)name);
		}

		internal static object GetCurrentThread()
		{
			return Thread.CurrentThread;
		}

		internal static object GetThreadCulture(object thread)
		{
			return ((Thread)thread).CurrentCulture;
		}

		internal static bool StringEquals(object first, object second)
		{
			// Both sides are cast to string, so == compares text rather than references. Two nulls
			// count as equal.
			return (string)first == (string)second;
		}

		internal static void CloseConnection(object connection)
		{
			((DbConnection)connection).Close();
		}

		internal static void SetMenuItemChecked(object menuItem, bool isChecked)
		{
			((MenuItem)menuItem).IsChecked = isChecked;
		}

		internal static void SaveUstawienia(object settings)
		{
			((CUstawienia)settings).Zapisz();
		}

		internal static void SetDictionaryCulture(object dictionary, object culture)
		{
			((LocalizeDictionary)dictionary).Culture = (CultureInfo)culture;
		}

		internal static void SetThreadCulture(object thread, object culture)
		{
			((Thread)thread).CurrentCulture = (CultureInfo)culture;
		}

		internal static void SetThreadUICulture(object thread, object culture)
		{
			((Thread)thread).CurrentUICulture = (CultureInfo)culture;
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static object GetCurrentCulture()
		{
			return CultureInfo.CurrentCulture;
		}

		internal static object GetIetfLanguageTag(object culture)
		{
			// For an en-US culture this returns "en-US", the form that XmlLanguage.GetLanguage
			// accepts.
			return ((CultureInfo)culture).IetfLanguageTag;
		}

		internal static object GetXmlLanguage(object languageTag)
		{
			return XmlLanguage.GetLanguage((string)languageTag);
		}

		internal static void OverridePropertyMetadata(object property, Type forType, object metadata)
		{
			((DependencyProperty)property).OverrideMetadata(forType, (PropertyMetadata)metadata);
		}

		internal static void AddLoadsCollectionChanged(object loads, object handler)
		{
			((ObservableCollection<CObciazenia>)loads).CollectionChanged += (NotifyCollectionChangedEventHandler)handler;
		}

		internal static object GetPanelChildren(object panel)
		{
			return ((Panel)panel).Children;
		}

		internal static int AddChild(object children, object element)
		{
			// Returns the index at which the element was added.
			return ((UIElementCollection)children).Add((UIElement)element);
		}

		internal static void AddClickHandler(object button, object handler)
		{
			((ButtonBase)button).Click += (RoutedEventHandler)handler;
		}

		internal static object GetCooperatingText()
		{
			return Strings.Cooperating;
		}

		internal static void SetContent(object control, object content)
		{
			((ContentControl)control).Content = content;
		}

		internal static void RegisterClassHandler(Type classType, object routedEvent, object handler, bool handledEventsToo)
		{
			// With handledEventsToo set to true, the handler still runs for events that an earlier
			// handler has marked handled.
			EventManager.RegisterClassHandler(classType, (RoutedEvent)routedEvent, (Delegate)handler, handledEventsToo);
		}

		internal static object GetTitle(object window)
		{
			return ((Window)window).Title;
		}

		internal static object GetDemoText()
		{
			return Strings.Demo;
		}

		internal static object ConcatStrings(object first, object second, object third)
		{
			// string.Concat treats a null part as empty, so a missing piece does not throw.
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static void SetTitle(object window, object title)
		{
			((Window)window).Title = (string)title;
		}
		#endregion
	}
}
