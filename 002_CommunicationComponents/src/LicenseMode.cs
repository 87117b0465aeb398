/*
 * Hosts a WPF panel where the user picks a protection mode (trial, network, nodelocked or dongle),
 * edits a server address and saves them. Saving goes through the settings object passed to the
 * constructor, and only when that object also implements ICommonLicenseSettings. Three hyperlink
 * handlers each open a ServerBrowser in a modal Windows Forms host. The browser calls
 * HandleDeliveredTrialLicense or HandleDeliveredNodelockedLicense for each ProviderContent, and a
 * license string found there is raised through a public event. Browser log messages and navigation
 * errors are forwarded through per-flow events, while OK and Cancel push a DialogResult to an
 * enclosing Form and close any window given through SetParentWindow.
 */
namespace CommunicationComponents
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Controls.Primitives;
	using System.Windows.Markup;
	using System.Globalization;

	using System.Threading;

	using System.Windows.Interop;
	using System.Windows.Forms;

	using CommonControls;
	using CommonControls.Configuration;
	using CommonControls.Containers;
	using CommonControls.Delegates;

	public partial class LicenseMode : System.Windows.Controls.UserControl, IDisposable
	{
		/// <summary>
		/// Settings from the caller, handed to every ServerBrowser; license reads and writes go
		/// through GetLicenseSettings, so if this object lacks ICommonLicenseSettings every license
		/// handler returns without effect.
		/// </summary>
		ICommonAppSettings _settings;

		/// <summary>
		/// Cache filled on first read of CurrentLicenseInfo; Dispose clears it so the next read
		/// fetches again.
		/// </summary>
		LicenseInfoRecord LicInfo = null;
		/// <summary>
		/// Window closed by Cancel; stays null unless SetParentWindow is called, in which case
		/// Cancel only records a result.
		/// </summary>
		Window _parentWindow;
		/// <summary>
		/// Starts as Cancel, so a caller reading it after the panel closes without OK sees Cancel;
		/// LoadDialogResult updates it even when no parent Form is found.
		/// </summary>
		public System.Windows.Forms.DialogResult DialogResult = System.Windows.Forms.DialogResult.Cancel;

		/// <summary>
		/// Fallback icon for the browser dialog, used when GetParent finds no enclosing Form.
		/// </summary>
		System.Drawing.Icon _ico;

		public LicenseMode(ICommonAppSettings _settings,System.Drawing.Icon ico)
		{
			_ico = ico;
			this._settings = _settings;

			// Marking content as loaded before InitializeComponent makes the generated
			// InitializeComponent return at once, so the XAML is loaded only once, by the
			// LoadComponent call below.
			_contentLoaded = true;
			System.Reflection.AssemblyName ass = this.GetType().Assembly.GetName();
			String resource;

			resource = "/" + this.GetType().Name;
			// The URI names the assembly and its version, e.g.
			// "/CommunicationComponents;v<version>;component/LicenseMode.xaml", so the XAML is
			// resolved from this exact assembly version.
			System.Windows.Application.LoadComponent(this, new Uri(String.Format("/{0};v{1};component{2}.xaml", ass.Name, ass.Version, resource), UriKind.Relative));

			this.InitializeComponent();
		}

		/// <summary>
		/// Reads true only when both the activate-trial and register-trial links are enabled;
		/// setting it enables or disables both together.
		/// </summary>
		public bool EnableDemoOrTrial
		{
			get
			{
				return tbActivateTrial.IsEnabled && tbRegisterTrialLink.IsEnabled;
			}
			set
			{
				tbActivateTrial.IsEnabled = value;
				tbRegisterTrialLink.IsEnabled = value;
			}
		}

		/// <summary>
		/// Wraps the browser in a modal WPFHost form centred on its parent and blocks until that
		/// form closes; the dialog result is returned, but the click handlers ignore it.
		/// </summary>
		private System.Windows.Forms.DialogResult LoadIE(ServerBrowser b, String title)
		{

			System.Drawing.Icon ico;
			// The host dialog takes the icon of the enclosing Form when one exists, otherwise the
			// icon given to the constructor.
			System.Windows.Forms.Form parentForm = GetParent();
			if (parentForm != null)
				ico = parentForm.Icon;
			else
				ico = _ico;
			CommonControls.Containers.WPFHost<ServerBrowser> host = new CommonControls.Containers.WPFHost<ServerBrowser>(b, title, ico);
			host.StartPosition = FormStartPosition.CenterParent;
			return host.ShowDialog();
		}

		public void SetParentWindow(Window window)
		{
			this._parentWindow = window;
		}

		private System.Globalization.CultureInfo GetCulture()
		{
			// An explicit resource culture wins over the thread's UI culture, so both the resource
			// strings and the culture suffix sent to the server follow the same choice.
			return (Properties.Resources.Culture != null) ? Properties.Resources.Culture : Thread.CurrentThread.CurrentUICulture;
		}

		private String GetResourceFilenameWithGlobal()
		{
			// For culture de-DE this yields ".Resources.LicenseMode-de-DE", which is appended to
			// each server request URL.
			return ".Resources.LicenseMode-" + GetCulture().ToString();
		}

		/// <summary>
		/// Fetches the license record once and reuses it; if the fetch returns null, the next read
		/// tries again.
		/// </summary>
		private LicenseInfoRecord CurrentLicenseInfo
		{
			get
			{
				if (LicInfo == null)
					LicInfo = LicenseInfo.GetLicenseInfo();
				return LicInfo;
			}
		}

		#region Request Trial License Handling
		public delegate void TrialLicenseDeliveredDelegate(String licenseString);
		private TrialLicenseDeliveredDelegate _onTrialLicenseDelivered = null;

		/// <summary>
		/// Each accessor copies the current handler list, builds a new list with the handler added
		/// or removed, and swaps it in with CompareExchange; if another thread changed the field in
		/// between, the loop retries with the newer list, so no subscription is lost without a
		/// lock.
		/// </summary>
		public event TrialLicenseDeliveredDelegate TrialLicenseDelivered
		{
			add {
				TrialLicenseDeliveredDelegate oldHandler;
				TrialLicenseDeliveredDelegate newHandler = _onTrialLicenseDelivered;
				do {
					oldHandler = newHandler;
					TrialLicenseDeliveredDelegate newHandler2 = oldHandler + value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onTrialLicenseDelivered, newHandler2, oldHandler);
				} while (newHandler != oldHandler);

			}
			remove {
				TrialLicenseDeliveredDelegate oldHandler;
				TrialLicenseDeliveredDelegate newHandler = _onTrialLicenseDelivered;
				do {
					oldHandler = newHandler;
					TrialLicenseDeliveredDelegate newHandler2 = oldHandler - value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onTrialLicenseDelivered, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		/// <summary>
		/// Callback the trial browsers run for each ProviderContent. An order-id request is
		/// answered from settings, a license-string field is decoded and raised through
		/// TrialLicenseDelivered, and content with any other name is left untouched.
		/// </summary>
		private void HandleDeliveredTrialLicense(ProviderContent c)
		{
			String val;
			// try first if this is the order id
			if (c.Name.Equals(Statics.ORDER_ID))
			{
				// Cleared first so that without license settings the browser receives an empty
				// order number rather than a stale value.
				c.Value = String.Empty;
				if (GetLicenseSettings() != null)
					c.Value = GetLicenseSettings().TrialLicenseOrderNumber;
				// Marks the order id as answered; nothing is raised to subscribers for this field.
				c.Valid = true;
				c.Handled = true;
				return;
			}
			// if not check for hidden 'LICENSE_STRING'
			if (c.Name.Equals(Statics.LICENSE_STRING))
			{
				val = c.Value;
				// try to decode value
				if (CommunicationComponentsHelper.IsBase64String(val))
					val = CommunicationComponentsHelper.base64Decode(val);
				// Fires only if someone subscribed; with no subscribers the delivered license is
				// dropped.
				if (_onTrialLicenseDelivered != null)
					_onTrialLicenseDelivered(val);
			}
		}
		#endregion

		#region Request Nodelocked License Handling
		public delegate void NodelockedLicenseDeliveredDelegate(String licenseString);
		private NodelockedLicenseDeliveredDelegate _onNodelockedLicenseDelivered = null;
		/// <summary>
		/// Same lock-free add/remove loop as the trial event; Delegate.Combine and Delegate.Remove
		/// behave like the + and - operators used there.
		/// </summary>
		public event NodelockedLicenseDeliveredDelegate NodelockedLicenseDelivered
		{
			add {
				NodelockedLicenseDeliveredDelegate oldHandler;
				NodelockedLicenseDeliveredDelegate newHandler = _onNodelockedLicenseDelivered;
				do {
					oldHandler = newHandler;
					NodelockedLicenseDeliveredDelegate newHandler2 = (NodelockedLicenseDeliveredDelegate)System.Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onNodelockedLicenseDelivered, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove {
				NodelockedLicenseDeliveredDelegate oldHandler;
				NodelockedLicenseDeliveredDelegate newHandler = _onNodelockedLicenseDelivered;
				do {
					oldHandler = newHandler;
					NodelockedLicenseDeliveredDelegate newHandler2 = (NodelockedLicenseDeliveredDelegate)System.Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onNodelockedLicenseDelivered, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		/// <summary>
		/// Nodelocked counterpart of HandleDeliveredTrialLicense. Here an order-id request is
		/// marked invalid and given no value, and only a license-string field raises
		/// NodelockedLicenseDelivered.
		/// </summary>
		private void HandleDeliveredNodelockedLicense(ProviderContent c)
		{
			String val;
			// try first if this is the order id
			if (c.Name.Equals(Statics.ORDER_ID))
			{
				c.Valid = false;
				return;
			}
			// if not check for hidden 'LICENSE_STRING'
			if (c.Name.Equals(Statics.LICENSE_STRING))
			{
				val = c.Value;
				// try to decode value
				if (CommunicationComponentsHelper.IsBase64String(val))
					val = CommunicationComponentsHelper.base64Decode(val);
				if (_onNodelockedLicenseDelivered != null)
					_onNodelockedLicenseDelivered(val);
			}
		}
		#endregion

		#region Request Trial License
		/// <summary>
		/// Opens the trial-registration page: URL = RegisterTrialAddress +
		/// TrialLicenseRequestKeyVal + culture resource suffix + "&amp;r=" + a value from
		/// QueryStringRandomizer.
		/// </summary>
		protected void RegisterTrialHyperlink_Click(System.Object sender, RoutedEventArgs e)
		{
			if (GetLicenseSettings() == null)
				return;

			String p = CommunicationComponentsHelper.QueryStringRandomizer();

			ServerBrowser browser = new ServerBrowser(_settings, GetLicenseSettings().RegisterTrialAddress + Statics.TrialLicenseRequestKeyVal + GetResourceFilenameWithGlobal() + "&r=" + p);
			// Licenses delivered by this page go to TrialLicenseDelivered, the same event the
			// activate-trial flow uses.
			browser.ContentProvider += HandleDeliveredTrialLicense;
			browser.LoggerEvent += RegLogEvent;

			browser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(registerTrialBrowser_NavigateErrorEvent);

			// Blocks until the browser dialog closes; delivered licenses arrive through the
			// handlers wired above while it is open.
			LoadIE(browser, CommunicationComponents.Properties.Resources.LicenseMode_RegisterTrial);
		}

		public delegate void RegisterTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
		private LicenseMode.RegisterTrialLicenseNavigateErrorDelegate _onRegisterTrialLicenseNavigateError = null;
		/// <summary>
		/// Raised for each navigation error of the trial-registration browser, with the browser's
		/// own sender and arguments.
		/// </summary>
		public event LicenseMode.RegisterTrialLicenseNavigateErrorDelegate RegisterTrialLicenseNavigateError
		{
			add {
				LicenseMode.RegisterTrialLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.RegisterTrialLicenseNavigateErrorDelegate newHandler = _onRegisterTrialLicenseNavigateError;
				do {
					oldHandler = newHandler;
					LicenseMode.RegisterTrialLicenseNavigateErrorDelegate newHandler2 = (LicenseMode.RegisterTrialLicenseNavigateErrorDelegate)System.Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onRegisterTrialLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove {
				LicenseMode.RegisterTrialLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.RegisterTrialLicenseNavigateErrorDelegate newHandler = _onRegisterTrialLicenseNavigateError;
				do {
					oldHandler = newHandler;
					LicenseMode.RegisterTrialLicenseNavigateErrorDelegate newHandler2 = (LicenseMode.RegisterTrialLicenseNavigateErrorDelegate)System.Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onRegisterTrialLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		public delegate void RegisterTrialLicenseLoggerEventDelegate(String info);
		private RegisterTrialLicenseLoggerEventDelegate _onRegisterTrialLicenseLoggerEvent = null;
		/// <summary>
		/// Receives the registration browser's log lines after RegLogEvent adds its prefix.
		/// </summary>
		public event RegisterTrialLicenseLoggerEventDelegate RegisterTrialLicenseLoggerEvent
		{
			add
			{
				RegisterTrialLicenseLoggerEventDelegate oldHandler;
				RegisterTrialLicenseLoggerEventDelegate newHandler = _onRegisterTrialLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					RegisterTrialLicenseLoggerEventDelegate newHandler2
						 = oldHandler + value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onRegisterTrialLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove
			{
				RegisterTrialLicenseLoggerEventDelegate oldHandler;
				RegisterTrialLicenseLoggerEventDelegate newHandler = _onRegisterTrialLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					RegisterTrialLicenseLoggerEventDelegate newHandler2
						= oldHandler - value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onRegisterTrialLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}
		/// <summary>
		/// Prefixes each browser log line so subscribers can tell which of the three flows produced
		/// it.
		/// </summary>
		private void RegLogEvent(String b)
		{
			if (_onRegisterTrialLicenseLoggerEvent != null)
				_onRegisterTrialLicenseLoggerEvent("Message from Registering Trial License: " + b);
		}

		protected void registerTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
		{
			if (_onRegisterTrialLicenseNavigateError != null)
				_onRegisterTrialLicenseNavigateError(sender, e);
		}
		#endregion

		#region Activate Trial License Handling
		/// <summary>
		/// Same flow as trial registration but built from ActivateTrialAddress and
		/// ActivateTrialKeyVal; its delivered licenses also go to TrialLicenseDelivered, while
		/// errors and log lines use the activate-trial events.
		/// </summary>
		protected void ActivateTrialHyperlink_Click(System.Object sender, RoutedEventArgs e)
		{
			if (GetLicenseSettings() == null)
				return;

			String p = CommunicationComponentsHelper.QueryStringRandomizer();

			ServerBrowser browser = new ServerBrowser(_settings, GetLicenseSettings().ActivateTrialAddress + Statics.ActivateTrialKeyVal + GetResourceFilenameWithGlobal() + "&r=" + p);

			browser.ContentProvider += new ServerBrowser.ContentProviderDelegate(HandleDeliveredTrialLicense);

			browser.NavigateErrorEvent+=new ServerBrowser.NavigateErrorDelegate(activateTrialBrowser_NavigateErrorEvent);
			browser.LoggerEvent += new ServerBrowser.LoggerDelegate(ActTrialLogEvent);
			
			LoadIE(browser,CommunicationComponents.Properties.Resources.LicenseMode_ActivateTrialTitle);
		}

		public delegate void ActivateTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
		private LicenseMode.ActivateTrialLicenseNavigateErrorDelegate _onActivateTrialLicenseNavigateError = null;
		public event LicenseMode.ActivateTrialLicenseNavigateErrorDelegate ActivateTrialLicenseNavigateError
		{
			add
			{
				LicenseMode.ActivateTrialLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.ActivateTrialLicenseNavigateErrorDelegate newHandler = _onActivateTrialLicenseNavigateError;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateTrialLicenseNavigateErrorDelegate newHandler2
						= (LicenseMode.ActivateTrialLicenseNavigateErrorDelegate)System.Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateTrialLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove
			{
				LicenseMode.ActivateTrialLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.ActivateTrialLicenseNavigateErrorDelegate newHandler = _onActivateTrialLicenseNavigateError;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateTrialLicenseNavigateErrorDelegate newHandler2
						= (LicenseMode.ActivateTrialLicenseNavigateErrorDelegate)System.Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateTrialLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		public delegate void ActivateTrialLicenseLoggerEventDelegate(String info);
		private LicenseMode.ActivateTrialLicenseLoggerEventDelegate _onActivateTrialLicenseLoggerEvent = null;
		public event LicenseMode.ActivateTrialLicenseLoggerEventDelegate ActivateTrialLicenseLoggerEvent
		{
			add
			{
				LicenseMode.ActivateTrialLicenseLoggerEventDelegate oldHandler;
				LicenseMode.ActivateTrialLicenseLoggerEventDelegate newHandler = _onActivateTrialLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateTrialLicenseLoggerEventDelegate newHandler2
						 = oldHandler + value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateTrialLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove
			{
				LicenseMode.ActivateTrialLicenseLoggerEventDelegate oldHandler;
				LicenseMode.ActivateTrialLicenseLoggerEventDelegate newHandler = _onActivateTrialLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateTrialLicenseLoggerEventDelegate newHandler2
						= oldHandler - value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateTrialLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}
		private void ActTrialLogEvent(String b)
		{
			if (_onActivateTrialLicenseLoggerEvent != null)
				_onActivateTrialLicenseLoggerEvent("Message from Activating Trial License: " + b);
		}

		protected void activateTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
		{
			if (_onActivateTrialLicenseNavigateError != null)
				_onActivateTrialLicenseNavigateError(sender, e);
		}
		#endregion

		#region Activate Nodelocked License
		/// <summary>
		/// Opens the nodelocked activation page; unlike the trial flows, delivered content goes to
		/// HandleDeliveredNodelockedLicense, so an order-id request is refused and licenses arrive
		/// through NodelockedLicenseDelivered.
		/// </summary>
		protected void ActivateNodelockedHyperlink_Click(System.Object sender, RoutedEventArgs e)
		{
			if (GetLicenseSettings() == null)
				return;

			String qsRand = CommunicationComponentsHelper.QueryStringRandomizer();

			ServerBrowser browser = new ServerBrowser(_settings, GetLicenseSettings().ActivateNodelockedAddress + Statics.ActivateNodelockedKeyVal + GetResourceFilenameWithGlobal() + "&r=" + qsRand);

			browser.NavigateErrorEvent+=new ServerBrowser.NavigateErrorDelegate(activateNodelockedBrowser_NavigateErrorEvent);
			browser.ContentProvider+= HandleDeliveredNodelockedLicense;
			browser.LoggerEvent += new ServerBrowser.LoggerDelegate(ActNodelockedLogEvent);

			LoadIE(browser, CommunicationComponents.Properties.Resources.LicenseMode_ActivateNodelockedTitle);
		}

		public delegate void ActivateNodelockedLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
		private LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate _onActivateNodelockedLicenseNavigateError = null;
		public event LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate ActivateNodelockedLicenseNavigateError
		{
			add
			{
				LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate newHandler = _onActivateNodelockedLicenseNavigateError;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate newHandler2
						= (LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate)System.Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateNodelockedLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove
			{
				LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate oldHandler;
				LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate newHandler = _onActivateNodelockedLicenseNavigateError;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate newHandler2
						= (LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate)System.Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateNodelockedLicenseNavigateError, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		public delegate void ActivateNodelockedLicenseLoggerEventDelegate(String info);
		private LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate _onActivateNodelockedLicenseLoggerEvent = null;
		public event LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate ActivateNodelockedLicenseLoggerEvent
		{
			add
			{
				LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate oldHandler;
				LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate newHandler = _onActivateNodelockedLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate newHandler2
						 = oldHandler + value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateNodelockedLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
			remove
			{
				LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate oldHandler;
				LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate newHandler = _onActivateNodelockedLicenseLoggerEvent;
				do
				{
					oldHandler = newHandler;
					LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate newHandler2
						= oldHandler - value;
					newHandler = System.Threading.Interlocked.CompareExchange(ref _onActivateNodelockedLicenseLoggerEvent, newHandler2, oldHandler);
				} while (newHandler != oldHandler);
			}
		}
		private void ActNodelockedLogEvent(String b)
		{
			if (_onActivateNodelockedLicenseLoggerEvent != null)
				_onActivateNodelockedLicenseLoggerEvent("Message from activating Nodelocked License: " + b);
		}

		protected void activateNodelockedBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
		{
			if (_onActivateNodelockedLicenseNavigateError != null)
				_onActivateNodelockedLicenseNavigateError(sender, e);
		}
		#endregion

		/// <summary>
		/// Saves only the server address, trimmed of surrounding spaces; txtServerAddress is
		/// checked for null in case the handler runs before the XAML has created it.
		/// </summary>
		protected void btnApply_Click(object sender, RoutedEventArgs e)
		{
			// Check if the Server Address is valid, and if so save it

			if (GetLicenseSettings() != null && txtServerAddress != null)
			{
				GetLicenseSettings().ServerAddress = txtServerAddress.Text.Trim();
				// SaveMemberOnly is given a lambda selecting the member, so only ServerAddress is
				// written, not the whole settings object.
				GetLicenseSettings().SaveMemberOnly(() => GetLicenseSettings().ServerAddress);
			}
		}

		protected void btnBorrow_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.MessageBox.Show("Place holder for license borrowing");
		}

		/// <summary>
		/// Closes the window set via SetParentWindow; when none was given, the caller is expected
		/// to close the host itself.
		/// </summary>
		private void Cancel()
		{
			if (_parentWindow != null) // in case of a webpage
				_parentWindow.Close();
		}

		/// <summary>
		/// Copies the chosen mode into settings without closing the panel; the radios are tested in
		/// order trial, network, nodelocked, dongle and the first checked one wins.
		/// </summary>
		protected void btnApply2_Click(object sender,RoutedEventArgs e)
		{
			if (GetLicenseSettings() == null)
				return;

			// The address is stored untrimmed here, and the save below writes only ProtMode, so
			// this change is held in memory only.
			GetLicenseSettings().ServerAddress = txtServerAddress.Text;
			// IsChecked is nullable, so comparing with true treats the indeterminate state as
			// unchecked; if no radio is checked, ProtMode keeps its old value but is still saved.
			if (rbTrial.IsChecked == true)
			{
				GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode;
			}
			else
			{
				if (rbNetwork.IsChecked == true)
				{
					GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode;
				}
				else
				{
					if (rbNodelocked.IsChecked == true)
					{
						GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode;
					}
					else
					{
						if (rbDongle.IsChecked == true)
						{
							GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode;
						}
					}
				}
			}

			//Save to appropriate location
			GetLicenseSettings().SaveMemberOnly(()=>GetLicenseSettings().ProtMode); 
		}

		/// <summary>
		/// The result is recorded before Cancel closes any parent window, so it is already set when
		/// the host sees the close.
		/// </summary>
		protected void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			// Close Dialog by assigning DialogResult.Cancel to the parent form
			LoadDialogResult(System.Windows.Forms.DialogResult.Cancel);
			Cancel();
		}

		/// <summary>
		/// Returns true only when an enclosing Form was found and given the result; any exception
		/// is shown in a message box and reported as false.
		/// </summary>
		private bool LoadDialogResult(System.Windows.Forms.DialogResult dr)
		{
			try
			{
				// Set before the parent lookup so the public field holds the result even when the
				// panel is not inside a Form.
				DialogResult = dr;

				System.Windows.Forms.Form _parentForm = GetParent();
				if (_parentForm == null)
					return false;
				// Assigning DialogResult to a Form shown modally closes that Form, which is how OK
				// and Cancel end the dialog in Windows Forms hosting.
				_parentForm.DialogResult = dr;
				return true;
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message, CommunicationComponentsHelper.GET_ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Information);
			}
			return false;
		}

		/// <summary>
		/// Get the Windows Form parent from an WPF object
		/// </summary>
		/// <returns>The parent, or null if not found</returns>
		private System.Windows.Forms.Form GetParent()
		{
			// Returns null when the control is not yet in a presentation source, for example
			// before it is shown.
			HwndSource hwnd = PresentationSource.FromVisual(this) as HwndSource;
			if (hwnd != null)
			{
				
				IntPtr intPtr = hwnd.Handle;


				// The WPF content's window handle belongs to the ElementHost hosting it; a host of
				// any other kind gives null here.
				System.Windows.Forms.Integration.ElementHost elementHost = System.Windows.Forms.Control.FromChildHandle(intPtr) as System.Windows.Forms.Integration.ElementHost;
				if (elementHost != null)
				{
					System.Windows.Forms.Control c = elementHost.Parent;

					// Walks up the Windows Forms parent chain and returns the first Form, so
					// intermediate panels or containers between the host and the Form are skipped.
					while (c != null)
					{
						if (c is System.Windows.Forms.Form)
						{
							return (System.Windows.Forms.Form)c;
						}
						c = c.Parent;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the controls each time the control raises Loaded.
		/// </summary>
		protected void UserControl_Loaded(Object sender, RoutedEventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Calls GetLicenseInfo directly rather than the cached property, so the status text
		/// reflects current license state on each load; a null record leaves the text as it was.
		/// </summary>
		private void DispActivateDeactivate()
		{
			LicenseInfoRecord info = LicenseInfo.GetLicenseInfo();

			if (info != null)
				licenseStatus.Text = info.TextInfo;
		}

		/// <summary>
		/// Selects the radio matching the stored mode, then disables the network controls and lets
		/// SetSections enable them again only when Network is selected.
		/// </summary>
		private void LoadData()
		{
			DispActivateDeactivate();

			if (GetLicenseSettings() != null)
			{
				CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings settings = GetLicenseSettings();

				// A mode not listed here leaves every radio in its XAML state.
				switch (settings.ProtMode)
				{	 
					case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode:
						rbNodelocked.IsChecked = true;
						break;
					case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode:
						rbDongle.IsChecked = true;
						break;
					case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode:
						rbTrial.IsChecked = true;
						break;
					case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode:
						rbNetwork.IsChecked = true;
						break;
				}

				// Checking a radio above already ran SetSections through its Checked handler;
				// these lines reset the controls and the SetSections call below re-applies the
				// network state.
				txtServerAddress.IsEnabled = false;
				btnApply.IsEnabled = false;
				btnBorrow.IsEnabled = false;
				SetSections();
			}
		}

		/// <summary>
		/// Each radio's Checked handler refreshes the sections, so the network controls follow the
		/// selection as the user changes it.
		/// </summary>
		protected void rbNetwork_Checked(System.Object sender, RoutedEventArgs e)
		{
			SetSections();
		}

		protected void rbTrial_Checked(System.Object sender, RoutedEventArgs e)
		{
			SetSections();
		}

		protected void rbNodelocked_Checked(System.Object sender, RoutedEventArgs e)
		{
			SetSections();
		}

		protected void rbDongle_Checked(System.Object sender, RoutedEventArgs e)
		{
			SetSections();
		}

		protected void SetDongleSection()
		{
		}

		protected void SetNodelockedSection()
		{
		}

		/// <summary>
		/// Enables the server address and Apply only while Network is selected, e.g. choosing
		/// Network enables both and choosing Trial disables them; Borrow is always disabled.
		/// </summary>
		protected void SetNetworkSection()
		{
			// Checked events can fire while XAML is still being applied, before named controls and
			// settings are ready; this guard skips those calls.
			if (!this.IsInitialized || GetLicenseSettings() == null)
				return;

			// Reloads the address from settings on every radio change, so text typed but not
			// applied is replaced.
			txtServerAddress.Text = GetLicenseSettings().ServerAddress;
			bool? networkChecked = rbNetwork.IsChecked;

			txtServerAddress.IsEnabled = (networkChecked == true);
			btnApply.IsEnabled = (networkChecked == true);
			btnBorrow.IsEnabled = false;
		}

		/// <summary>
		/// Single refresh point used by LoadData and every radio handler.
		/// </summary>
		protected void SetSections()
		{
			SetNodelockedSection();
			SetNetworkSection();
			SetDongleSection();
		}

		/// <summary>
		/// Shows the host id from a fresh license record, or "&lt;unknown&gt;" when no record is
		/// returned.
		/// </summary>
		protected void btnHostid_Click(System.Object sender, RoutedEventArgs e)
		{
			LicenseInfoRecord lrec = LicenseInfo.GetLicenseInfo();
			System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseMode_HostidButton + Environment.NewLine + (lrec == null ? "<unknown>" : lrec.HostId), CommunicationComponents.Properties.Resources.LicenseMode_HostidButton);
		}

		protected void btnDeactivate_Click(System.Object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Same mode selection and save as btnApply2_Click; afterwards it always shows the restart
		/// notice, sets OK and closes, even when no license settings exist.
		/// </summary>
		protected void btnOK_Click(System.Object sender, RoutedEventArgs e)
		{
			if (GetLicenseSettings() != null)
			{
				GetLicenseSettings().ServerAddress = txtServerAddress.Text;
				bool? d2 = rbTrial.IsChecked;
				if ((bool?)d2==true)
				{
					GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode;
				}
				else
				{
					bool? f = rbNetwork.IsChecked;
					if ((bool?)f==true)
					{
						GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode;
					}
					else
					{
						bool? b = rbNodelocked.IsChecked;
						if ((bool?)b==true)
						{
							GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode;
						}
						else
						{
							bool? d = rbDongle.IsChecked;
							if ((bool?)d==true)
							{
								GetLicenseSettings().ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode;
							}
						}
					}
				}
				//Save to appropriate location
				GetLicenseSettings().SaveMemberOnly(() => GetLicenseSettings().ProtMode); 
			}
			// The notice tells the user a restart is needed; nothing here reapplies the new mode
			// at once.
			System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseMode_RestartMessage, CommunicationComponents.Properties.Resources.LicenseMode_Title, MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
			// Sets OK on this control and on any enclosing Form before Cancel closes the parent
			// window.
			LoadDialogResult(System.Windows.Forms.DialogResult.OK);
			Cancel();
		}

		/// <summary>
		/// Returns the settings only when they also implement ICommonLicenseSettings; callers treat
		/// null as "no license settings" and skip their work.
		/// </summary>
		private CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings GetLicenseSettings()
		{
			if (_settings != null && _settings is CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)
				return (CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)_settings;
			else
				return null;
		}

		/// <summary>
		/// Drops every subscriber of the eight events, plus settings, cached license info and the
		/// parent window; after this, delivered licenses and browser messages reach no one and
		/// license handlers find no settings.
		/// </summary>
		public void Dispose()
		{
			_onTrialLicenseDelivered = null;
			_onNodelockedLicenseDelivered = null;
			_onRegisterTrialLicenseLoggerEvent = null;
			_onRegisterTrialLicenseNavigateError = null;
			_onActivateTrialLicenseLoggerEvent = null;
			_onActivateTrialLicenseNavigateError = null;
			_onActivateNodelockedLicenseLoggerEvent = null;
			_onActivateNodelockedLicenseNavigateError = null;
			_settings = null;
			LicInfo = null;
			_parentWindow = null;
		}
	}
}
