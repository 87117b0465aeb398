/*
 * Builds a contact page inside a WPF user control and falls back to a local offline page or a
 * message box when navigation fails. The constructor loads this control's XAML through a URI that
 * names the assembly's version. When the Container raises Loaded, the handler takes the
 * communication settings, builds an address from them or from the GetAddress subscriber, and adds
 * a ServerBrowser to Container with its navigation-error handler attached. A navigation error
 * leads either to one retry against the offline file or to a localized message shown on a new
 * thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommonControls.Configuration;
using CommonControls.Delegates;
using CommunicationComponents.Properties;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace CommunicationComponents {
	/// <summary>
	/// Interaction logic for ContactControl.xaml
	/// </summary>
	public partial class ContactControl : System.Windows.Controls.UserControl {

		/// <summary>
		/// Loaded is a no-op, and errors go straight to the message, unless this object also
		/// implements ICommonCommunicationSettings.
		/// </summary>
		private CommonControls.Configuration.ICommonAppSettings settings = null;

        /// <summary>
        /// Optional override of the configured contact address; a null return keeps the address
        /// from the settings.
        /// </summary>
        public event GetAddressDelegate GetAddress;

        public ContactControl(CommonControls.Configuration.ICommonAppSettings _settings)
		{
			this.InitializeComponent();
			settings = _settings;
			_contentLoaded = true;

            AssemblyName assemblyName = this.GetType().Assembly.GetName();
            String resourceLocater = ("/" + this.GetType().Name);

            System.Windows.Application.LoadComponent(this, new Uri(String.Format("/{0};v{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, resourceLocater), UriKind.Relative));

            this.InitializeComponent();
		}


        #region Container Events


        protected void Container_Loaded(object sender, RoutedEventArgs e)
        {
            ContainerLoadedHandler();
        }


        protected void ContainerLoadedHandler()
        {
            String currentPage = null;
            String customPage = null;
            String queryString = null;
            ServerBrowser browser = null;
            CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings communicationConfig = null;

            // Without communication settings no browser is added and the container stays empty.
            if (GetCommunicationSettings() == null)
            {
                return;
            }

            // The random value goes into the IC parameter, giving each load a distinct URL.
            queryString = CommunicationComponentsHelper.QueryStringRandomizer();
            currentPage = GetCommunicationSettings().ContactAddress;

            if (GetAddress != null)
            {
                customPage = GetAddress();

                if (customPage != null)
                {
                    currentPage = customPage;
                }
            }

            communicationConfig = GetCommunicationSettings();

            // An address that already has a query string gets PCN (culture), IC (random) and cv
            // (Base64 of the parsed version) appended; any other address is used as a format
            // string, with {0} filled by the parsed version and {1} by the current UI culture.
            if (currentPage.Contains("?"))
            {
                // already has querystring add more
                browser = new ServerBrowser(communicationConfig, currentPage + "&PCN=" + CommunicationComponentsHelper.GetCultureInfoQueryString() + "&IC=" + queryString + "&cv=" + EncodeTo64(CommonAppSettings.ParsedVersionString(communicationConfig.VersionInfo)));
            }
            else
            {
                // address is a template for version and culture
                browser = new ServerBrowser(communicationConfig, String.Format(currentPage, CommonAppSettings.ParsedVersionString(communicationConfig.VersionInfo), CommunicationComponentsHelper.GetCurrentCultureUI().ToString()));
            }

            // Subscribing before adding to the visual tree ensures errors from the first
            // navigation reach the handler.
            browser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(browser_NavigateErrorEvent);
            this.Container.Children.Add(browser);
        }
        #endregion






        /// <summary>
        /// Non-ASCII characters become '?' before encoding; for example "1.0" gives the bytes 31 2E
        /// 30 and the result "MS4w".
        /// </summary>
        public static String EncodeTo64(String toEncode)
        {
            byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(toEncode);
            String returnValue = System.Convert.ToBase64String(toEncodeAsBytes);

            return returnValue;
        }

        #region Settings Handelrs

        /// <summary>
        /// Computed on each call, so a change to the settings object's type is seen at once.
        /// </summary>
        private CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings GetCommunicationSettings()
        {

            if (this.settings != null)
            {
                if (this.settings is CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings)
                {
                    return (CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings)this.settings;
                }
            }

            return null;
        }


        #endregion



        // error handeler for browser error
        protected void browser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // Every failure path here, including exceptions, ends in DoOfflineError, so a
            // navigation error always produces either an offline page or a message.
            try
            {
                if (sender is System.Windows.Forms.WebBrowser)
                {
                    if (GetCommunicationSettings() != null)
                    {
                        System.Windows.Forms.WebBrowser wb = (System.Windows.Forms.WebBrowser)sender;

                        String localOfflineFilePath = null;
                        String randomQuery = null;

                        // The offline file is resolved relative to the directory this assembly was
                        // loaded from.
                        String assemblyLocation = Assembly.GetExecutingAssembly().GetModules()[0].Assembly.Location;

                        randomQuery = CommunicationComponentsHelper.QueryStringRandomizer();

                        // local offline file
                        localOfflineFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assemblyLocation), GetCommunicationSettings().OfflineContactFile);

                        // the offline page itself failed or is missing
                        if (localOfflineFilePath.ToLower().Equals(new Uri(e.Url.Split('?')[0]).LocalPath.ToLower()) || (!File.Exists(localOfflineFilePath)))
                        {
                            DoOfflineError();
                            return;
                        }

                        // The random query string forces a fresh load of the local file rather
                        // than a cached copy.
                        wb.Navigate(localOfflineFilePath + "?" + randomQuery);

                        return;
                    }
                }

                DoOfflineError();
            }
            catch
            {
                DoOfflineError();
            }
        }


        // shows the offline message on its own thread
        private void DoOfflineError()
        {
            Thread notifyThread;

            // The ThreadStart delegate is created once and shared by all instances through the
            // static field; each call still starts a new thread.
            if (errorMessageStart == null)
            {
                errorMessageStart = new System.Threading.ThreadStart(DoErrorMessage);
            }

            notifyThread = new Thread(errorMessageStart);

            // Copying the UI culture makes the resource lookup in DoErrorMessage return the same
            // language as the calling thread.
            notifyThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            notifyThread.Start();
        }


        // holder for the error message thread's start
        private static System.Threading.ThreadStart errorMessageStart;
        
        // actual offline or login error
        private static void DoErrorMessage()
        {

            // Exceptions are swallowed because an unhandled exception on this background thread
            // would end the process.
            try
            {
                System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.ContactFormNavigateErrorMessage, CommunicationComponents.Properties.Resources.ContactFormNavigateErrorMessageTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }
            catch
            {
            }
        }
    }

}
