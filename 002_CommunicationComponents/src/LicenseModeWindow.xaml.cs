/*
 * Shows a licence control inside a fixed-size dialog centred on the screen. The parameterless
 * constructor sets the window's layout and loads its XAML from the assembly's resources. The other
 * constructors chain through it, then set the title and icon and add a new licence control to the
 * panel. On closing, the control's result becomes the window's DialogResult, and Dispose releases
 * the control.
 */
#pragma warning disable
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Drawing;
using System.Windows.Interop;
using System.ComponentModel;

namespace CommunicationComponents
{
    /// <summary>
    /// Interaction logic for LicenseModeWindow.xaml
    /// </summary>
    public partial class LicenseModeWindow : Window, IDisposable
    {
        private LicenseMode licenseControl;
        public LicenseMode LicenseControl
        {
            get
            {
                return licenseControl;
            }
        }

        public LicenseModeWindow()
        {
			InitializeWindow(this);
			// Setting this first makes the generated InitializeComponent skip its own load, so the
			// XAML is loaded only by the explicit call below.
			_contentLoaded = true;

			AssemblyName assemblyName = this.GetType().Assembly.GetName();
			string resourceLocator = "/LicenseControls/" + this.GetType().Name;
			// For an assembly named A this loads
			// "A;component/LicenseControls/LicenseModeWindow.xaml"; placeholder {1} (the version)
			// is not used.
			Application.LoadComponent(this, new Uri(string.Format("{0};component{2}.xaml", assemblyName.Name, assemblyName.Version, resourceLocator), UriKind.Relative));
			InitializeComponent();
        }

        public LicenseModeWindow(Configuration.CommonLicenseSettings.ICommonLicenseSettings Settings, string Title, Icon Ico)
            : this(Settings, Title, Ico, true)
        {

        }

        /// <summary>
        /// Chaining to this() first ensures licensePanel exists before the control is added.
        /// </summary>
        public LicenseModeWindow(Configuration.CommonLicenseSettings.ICommonLicenseSettings Settings, string Title, Icon Ico, bool EnableDemoOrTrial)
            : this()
        {
            this.Title = Title;
            // A null icon leaves the window's default icon.
            if (Ico != null)
                this.Icon = Imaging.CreateBitmapSourceFromHIcon(Ico.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            licenseControl = new LicenseMode(Settings, Ico) { EnableDemoOrTrial = EnableDemoOrTrial };
            licenseControl.SetParentWindow(this);
            licensePanel.Children.Add(licenseControl);
        }

        /// <summary>
        /// A dialog as large as the licence control it holds, in the middle of the screen.
        /// </summary>
        private static void InitializeWindow(Window window)
        {
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ResizeMode = ResizeMode.NoResize;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        protected void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void Dispose()
        {
            if (licenseControl != null)
                licenseControl.Dispose();
            licensePanel.Children.Clear();
            licenseControl = null;
        }

        /// <summary>
        /// The window returns true only when the control reports OK; any other result gives false.
        /// </summary>
        private void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (licenseControl != null)
                this.DialogResult = (licenseControl.DialogResult == System.Windows.Forms.DialogResult.OK);
        }
    }
}
#pragma warning restore
