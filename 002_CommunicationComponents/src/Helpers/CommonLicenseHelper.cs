/*
 * Shows a license dialog that hosts a LicenseMode control, connects that control's delivery,
 * logging and navigation-error events to handlers here, and writes delivered license strings to
 * files. The file paths come from WorkingFolderPath and the license settings. The public
 * ShowLicenseModeDialogBase overloads lead to ShowLicenseModeWindow. That method subscribes the
 * handlers, blocks on ShowDialog, and then unsubscribes and disposes the window in its finally
 * block. Each path property and handler gets its settings through CreateLicenseSettings, which
 * casts the constructor's settings object on every call. Delivered trial licenses go to the trial
 * license file, while node-locked licenses replace any *.lic files in the license folder.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using CommonControls.Configuration;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using CommunicationComponents.Properties;
using CommonControls.Containers;
using System.Windows.Forms.Integration;

namespace CommunicationComponents.Helpers
{
    /// <summary>
    /// Helper class to Start a License deliver procedure by showing LicenseModeWindow or LicenseMode. It is limited to that Application context 
    /// and basically configures by an ICommonAppSettings instance. Readonly property WorkingFolderPath must be implemented by deriving class. 
    /// This class is for use in WinForms, only.
    /// </summary>
    public abstract class CommonLicenseHelper
    {
        #region Static Fields
        /// <summary>
        /// Static, so a single host is shared by every instance of every derived class.
        /// ShowLicenseModeDialogBaseOLD disposes any existing host before it creates a new one, and
        /// clears the field again once its dialog closes.
        /// </summary>
        static WPFHost<LicenseMode> _licenseModeWpfHost = null;
        #endregion

        #region Fields
        /// <summary>
        /// Kept as given and possibly null. CreateLicenseSettings casts it to
        /// ICommonLicenseSettings each time it is needed, so a settings object of another type
        /// leaves the helper with no license settings.
        /// </summary>
        private ICommonAppSettings settings;
        #endregion

        #region Properties
        /// <summary>
        /// Folder the license folders are relative to.
        /// </summary>
        public abstract string WorkingFolderPath { get; }
        #endregion

        #region Constructor
        /// <summary>
        /// By default a CommonLicenseHelper takes a settings instance  of type CommunicationComponents.CommonLicenseSettings.ICommonLicenseSettings.
        /// </summary>
        /// <param name="settings">A CommonLicenseSettings instance.</param>
        public CommonLicenseHelper(ICommonAppSettings settings)
        {
            // Not checked here; a null or non-license settings object only shows up later, when
            // CreateLicenseSettings returns null.
            this.settings = settings;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the LicenseModeDialog corresponding this settings as LicenseModeWindow.
        /// </summary>
        /// <returns>A WinForms DialogResult instance</returns>
        public virtual System.Windows.Forms.DialogResult ShowLicenseModeDialogBase(string title, IWin32Window parent, Icon ico, bool enableDemoOrTrial)
        {
            return ShowLicenseModeWindow(title, parent, ico, enableDemoOrTrial);
        }

        /// <summary>
        /// The overloads without enableDemoOrTrial pass true, so the demo or trial options are
        /// enabled unless a caller uses the four-argument overload with false.
        /// </summary>
        public virtual DialogResult ShowLicenseModeDialogBase(
          string title,
          IWin32Window parent,
          Icon ico)
        {
            return this.ShowLicenseModeWindow(title, parent, ico, true);
        }

        public virtual DialogResult ShowLicenseModeDialogBase(string title, IWin32Window parent)
        {
            return this.ShowLicenseModeWindow(title, parent, null, true);
        }

        /// <summary>
        /// Goes through the virtual four-argument overload rather than calling
        /// ShowLicenseModeWindow directly. A derived class that overrides that overload therefore
        /// also changes this one, while the two- and three-argument overloads bypass such an
        /// override.
        /// </summary>
        public virtual DialogResult ShowLicenseModeDialogBase(string title)
        {
            return this.ShowLicenseModeDialogBase(title, null, null, true);
        }

        /// <summary>
        /// Returns OK only when the window closes with DialogResult true. A false or unset result,
        /// or any exception thrown while building or showing the window, yields None, because the
        /// empty catch swallows the exception without telling the user.
        /// </summary>
        private DialogResult ShowLicenseModeWindow(
          string title,
          IWin32Window parent,
          Icon ico,
          bool enableDemoOrTrial)
        {
            // Declared outside the try so the finally block can reach the window and release it
            // even if construction fails partway.
            LicenseModeWindow licenseModeWindow = null;
            try
            {
                // The settings passed in are null when the constructor's settings object is not an
                // ICommonLicenseSettings.
                licenseModeWindow = new LicenseModeWindow(this.CreateLicenseSettings(), title, ico, enableDemoOrTrial);
                // Handlers are attached only when the window exposes a LicenseControl; without one
                // the dialog still shows, but nothing it delivers is stored by this class.
                if (licenseModeWindow != null && licenseModeWindow.LicenseControl != null)
                {
                    LicenseMode licenseControl = licenseModeWindow.LicenseControl;
                    // Trial deliveries are written to TrialLicenseFilePath by
                    // HandleTrialLicenseDelivered while the dialog is still open.
                    licenseControl.TrialLicenseDelivered += new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);
                    // Wired to the private StoreNodelockedLicense, not to the virtual
                    // HandleNodelockedLicenseDelivered, so overriding that public method does not
                    // change what happens when the dialog delivers a license.
                    licenseControl.NodelockedLicenseDelivered +=
                      new LicenseMode.NodelockedLicenseDeliveredDelegate(StoreNodelockedLicense);
                    licenseControl.RegisterTrialLicenseLoggerEvent +=
                      new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);
                    licenseControl.RegisterTrialLicenseNavigateError +=
                      new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);
                    licenseControl.ActivateTrialLicenseLoggerEvent +=
                      new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseControl.ActivateTrialLicenseNavigateError +=
                      new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);
                    licenseControl.ActivateNodelockedLicenseLoggerEvent +=
                      new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseControl.ActivateNodelockedLicenseNavigateError +=
                      new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);
                }
                // Blocks until the window closes; any delivery handled by the subscriptions above
                // happens during this call.
                licenseModeWindow.ShowDialog();
                // The WPF DialogResult is a nullable bool, and only an explicit true maps to
                // DialogResult.OK. A window closed without setting a result reports false and
                // falls through to None.
                if (licenseModeWindow.DialogResult.HasValue &&
                  licenseModeWindow.DialogResult.Value && licenseModeWindow.DialogResult.HasValue)
                    return DialogResult.OK;
            }
            catch
            {
            }
            finally
            {
                // Runs after a success, an early return or a swallowed exception alike, so the
                // control's events never keep referencing this helper after the dialog ends.
                if (licenseModeWindow != null)
                {
                    if (licenseModeWindow.LicenseControl != null)
                    {
                        LicenseMode licenseControl = licenseModeWindow.LicenseControl;
                        // Unsubscribing with a new delegate instance works because C# delegates
                        // compare equal when they wrap the same method on the same target.
                        licenseControl.TrialLicenseDelivered -= new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);
                        licenseControl.NodelockedLicenseDelivered -=
                  new LicenseMode.NodelockedLicenseDeliveredDelegate(StoreNodelockedLicense);
                        licenseControl.RegisterTrialLicenseLoggerEvent -=
                          new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);
                        licenseControl.RegisterTrialLicenseNavigateError -=
                          new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);
                        licenseControl.ActivateTrialLicenseLoggerEvent -=
                          new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                        licenseControl.ActivateTrialLicenseNavigateError -=
                          new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);
                        licenseControl.ActivateNodelockedLicenseLoggerEvent -=
                          new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                        licenseControl.ActivateNodelockedLicenseNavigateError -=
                          new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);
                    }
                    // Disposal failures are swallowed so they cannot replace the OK result already
                    // being returned from the try block.
                    try
                    {
                        licenseModeWindow.Dispose();
                    }
                    catch
                    {
                    }
                    licenseModeWindow = null;
                }
            }
            // Reached when the dialog closed without a true result or when an exception was
            // swallowed.
            return DialogResult.None;
        }

        /// <summary>
        /// Passes true for enableDemoOrTrial, the same default the public overloads use.
        /// </summary>
        private DialogResult ShowLicenseModeDialogBaseOLD(string title, IWin32Window parent, Icon ico)
        {
            return this.ShowLicenseModeDialogBaseOLD(title, parent, ico, true);
        }

        /// <summary>
        /// Shows the LicenseModeDialog corresponding this settings as LicenseMode inside a WinForms host.
        /// </summary>
        /// <returns>A WinForms DialogResult instance</returns>
        private DialogResult ShowLicenseModeDialogBaseOLD(string title, IWin32Window parent, Icon ico, bool enableDemoOrTrial)
        {
            // Shows LicenseMode inside a WPFHost WinForms form instead of a LicenseModeWindow. It
            // is declared before the try so the finally block can detach the handlers, and it
            // stays null if creating the settings or the control throws.
            LicenseMode licenseControl = null;
            try
            {
                // A host left over from an earlier call is disposed first, so each call builds a
                // fresh control and form. After this block the field is null, so the following
                // condition holds.
                if (CommonLicenseHelper._licenseModeWpfHost != null)
                {
                    try
                    {
                        CommonLicenseHelper._licenseModeWpfHost.Dispose();
                    }
                    catch { }
                    CommonLicenseHelper._licenseModeWpfHost = null;
                }

                if (CommonLicenseHelper._licenseModeWpfHost == null || CommonLicenseHelper._licenseModeWpfHost.IsDisposed)
                {
                    // cls is null when the settings passed to the constructor do not implement
                    // ICommonLicenseSettings, and it is handed to LicenseMode unchecked.
                    CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings cls = CreateLicenseSettings();
                    licenseControl = new LicenseMode(cls, ico) { EnableDemoOrTrial = enableDemoOrTrial };

                    // The host is stored in the static field before the handlers are attached, so
                    // the finally block can dispose it even if the setup below throws.
                    CommonLicenseHelper._licenseModeWpfHost = new WPFHost<LicenseMode>(licenseControl, title, ico);
                    licenseControl.TrialLicenseDelivered += new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);
                    licenseControl.NodelockedLicenseDelivered +=
                      new LicenseMode.NodelockedLicenseDeliveredDelegate(StoreNodelockedLicense);
                    licenseControl.RegisterTrialLicenseLoggerEvent +=
                      new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);
                    licenseControl.RegisterTrialLicenseNavigateError +=
                      new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);
                    licenseControl.ActivateTrialLicenseLoggerEvent +=
                      new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseControl.ActivateTrialLicenseNavigateError +=
                      new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);
                    licenseControl.ActivateNodelockedLicenseLoggerEvent +=
                      new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseControl.ActivateNodelockedLicenseNavigateError +=
                      new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);

                    // Fixed size with auto-scrolling and a 10-pixel scroll margin, so larger
                    // content can be scrolled while the fixed dialog border prevents resizing.
                    _licenseModeWpfHost.Width = 351;
                    _licenseModeWpfHost.Height = 580;

                    _licenseModeWpfHost.AutoScroll = true;
                    _licenseModeWpfHost.MaximizeBox = false;
                    _licenseModeWpfHost.MinimizeBox = false;
                    _licenseModeWpfHost.SetAutoScrollMargin(10, 10);

                    _licenseModeWpfHost.FormBorderStyle = FormBorderStyle.FixedDialog;
                    // CenterParent centers the form over the owner passed to ShowDialog(parent);
                    // with no parent, the form has no owner.
                    _licenseModeWpfHost.StartPosition = FormStartPosition.CenterParent;

                    // The result is taken before the finally block disposes the host, so the
                    // caller still receives the form's result after the form is gone.
                    if (parent != null)
                        return _licenseModeWpfHost.ShowDialog(parent);
                    else
                        return _licenseModeWpfHost.ShowDialog();
                }
                return DialogResult.None;
            }
            catch (Exception ex)
            {
                // Unlike ShowLicenseModeWindow, this reports the failure to the user before
                // returning None.
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.None;

            }
            finally
            {
                // licenseControl is non-null whenever the control was created, so this cleanup
                // also disposes the static host and resets it to null; the host does not outlive
                // the call.
                if (licenseControl != null)
                {
                    licenseControl.TrialLicenseDelivered -= new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);
                    licenseControl.NodelockedLicenseDelivered -=
              new LicenseMode.NodelockedLicenseDeliveredDelegate(StoreNodelockedLicense);
                    licenseControl.RegisterTrialLicenseLoggerEvent -=
                      new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);
                    licenseControl.RegisterTrialLicenseNavigateError -=
                      new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);
                    licenseControl.ActivateTrialLicenseLoggerEvent -=
                      new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseControl.ActivateTrialLicenseNavigateError -=
                      new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);
                    licenseControl.ActivateNodelockedLicenseLoggerEvent -=
                      new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseControl.ActivateNodelockedLicenseNavigateError -=
                      new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);
                    licenseControl = null;
                    if (CommonLicenseHelper._licenseModeWpfHost != null)
                    {
                        try
                        {
                            CommonLicenseHelper._licenseModeWpfHost.Dispose();
                        }
                        
                        catch   { }
                        CommonLicenseHelper._licenseModeWpfHost = null;
                    }
                         
                }
            }
        }

        private CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings CreateLicenseSettings()
        {
            // Casts on every call instead of caching, and returns null when settings is null or of
            // another type.
            if (this.settings != null && this.settings is CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)
                return (CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)this.settings;
            return null;
        }

        /// <summary>
        /// Contains the full path of the folder where license files are stored.
        /// </summary>
        public virtual string LicenseFolderPath
        {
            get
            {
                // For example, a WorkingFolderPath of "C:\App" and a LicenseFolder of "Licenses"
                // give "C:\App\Licenses". A rooted LicenseFolder makes Path.Combine ignore
                // WorkingFolderPath, and a null from CreateLicenseSettings makes this getter throw
                // NullReferenceException.
                return Path.Combine(this.WorkingFolderPath, this.CreateLicenseSettings().LicenseFolder);
            }
        }

        /// <summary>
        /// Contains the full path of the folder where license file for a trial license is stored.
        /// </summary>
        public virtual string TrialLicenseFolderPath
        {
            get
            {
                // Same combination with TrialLicenseFolder, so trial and node-locked licenses can
                // live in separate folders or in the same one.
                return Path.Combine(this.WorkingFolderPath, this.CreateLicenseSettings().TrialLicenseFolder);
            }
        }

        /// <summary>
        /// Contains the full path of the license file.
        /// </summary>
        public virtual string LicenseFilePath
        {
            get
            {
                // Builds on LicenseFolderPath; for example, "C:\App\Licenses" with a
                // LicenseFilename of "app.lic" gives "C:\App\Licenses\app.lic".
                return Path.Combine(this.LicenseFolderPath, this.CreateLicenseSettings().LicenseFilename);
            }
        }

        /// <summary>
        /// Contains the full path of the trial license file.
        /// </summary>
        public virtual string TrialLicenseFilePath
        {
            get
            {
                return Path.Combine(this.TrialLicenseFolderPath, this.CreateLicenseSettings().TrialLicenseFilename);
            }
        }

        /// <summary>
        /// Naviagtion error handling (only in case of well formed html).
        /// </summary>
        /// <param name="sender">Source instance.</param>
        /// <param name="e">Event args</param>
        private void HandleActivateTrialLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // The message is the NavigationProblem resource text followed directly by the failing
            // URL, with no separator added here.
            System.Windows.Forms.MessageBox.Show(Resources.NavigationProblem + e.Url, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Logger event handler for activating a trial license.
        /// </summary>
        /// <param name="message"></param>
        private void HandleActivateTrialLicenseLoggerEvent(string message)
        {
        }

        /// <summary>
        /// Naviagtion error handling (only in case of well formed html).
        /// </summary>
        /// <param name="sender">Source instance.</param>
        /// <param name="e">Event args</param>
        private void HandleRegisterTrialLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(Resources.NavigationProblem + e.Url, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Receives the registration log messages and discards them, like the other logger
        /// handlers, whose bodies are also empty.
        /// </summary>
        private void HandleRegisterTrialLicenseLoggerEvent(string message)
        {
        }

        /// <summary>
        /// Writes a trial license to TrialLicenseFilePath and reports the outcome by message box
        /// instead of returning it. Any exception, including one from the path properties when
        /// settings are missing, ends in a message box that shows the exception text.
        /// </summary>
        private void HandleTrialLicenseDelivered(string license)
        {
            try
            {
                // A null or whitespace-only string such as "  " counts as empty, so nothing is
                // written.
                if ((license != null) && (license.Trim().Length > 0))
                {
                    // CreateDirectory also creates any missing parent folders, so a nested
                    // TrialLicenseFolder works on first use.
                    if (Directory.Exists(this.TrialLicenseFolderPath) == false)
                    {
                        Directory.CreateDirectory(this.TrialLicenseFolderPath);
                    }
                    // WriteAllText replaces the whole file; other files in the trial folder are
                    // left untouched, unlike in the node-locked path.
                    File.WriteAllText(this.TrialLicenseFilePath, license);
                    System.Windows.Forms.MessageBox.Show(Resources.LicenseDelivered, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    System.Windows.Forms.MessageBox.Show(Resources.LicenseDeliveredEmpty, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Stores a delivered license string as license file, replacing existing license files.
        /// </summary>
        /// <param name="license">License data in string format.</param>
        public virtual void HandleNodelockedLicenseDelivered(string license)
        {
            // Lets callers outside the dialog store a node-locked license using the same logic as
            // the dialog's delivery event.
            StoreNodelockedLicense(license);
        }

        /// <summary>
        /// Same empty-input check and error reporting as HandleTrialLicenseDelivered, but it also
        /// removes the other *.lic files from the license file's folder so only the new license
        /// remains.
        /// </summary>
        private void StoreNodelockedLicense(string license)
        {
            try
            {
                if ((license != null) && (license.Trim().Length > 0))
                {
                    if (Directory.Exists(this.LicenseFolderPath) == false)
                    {
                        Directory.CreateDirectory(this.LicenseFolderPath);
                    }
                    // The folder searched is the directory of LicenseFilePath, which equals
                    // LicenseFolderPath unless LicenseFilename itself contains a subfolder.
                    DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(this.LicenseFilePath));
                    // Listed before the new file is written, so the list holds only files that
                    // existed beforehand, including an older copy of the license file itself if
                    // one was there.
                    FileInfo[] filiInfoZU = dirInfo.GetFiles("*.lic");
                    // If this write throws, nothing has been deleted yet, and the catch reports
                    // the error.
                    File.WriteAllText(this.LicenseFilePath, license);
                    // Deletion failures, such as a locked file, are ignored one file at a time so
                    // the remaining files are still removed.
                    foreach (FileInfo fileInfo in filiInfoZU)
                    {
                        try
                        {
                            fileInfo.Delete();
                        }
                        catch { }
                    }
                    // Written again because the earlier list may include the license file itself,
                    // which the loop has just deleted. For example, with an existing app.lic and
                    // old.lic, both are deleted and app.lic is recreated here, leaving only the
                    // new license.
                    File.WriteAllText(this.LicenseFilePath, license);
                    System.Windows.Forms.MessageBox.Show(Resources.LicenseDelivered, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    System.Windows.Forms.MessageBox.Show(Resources.LicenseDeliveredEmpty, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Naviagtion error handling (only in case of well formed html).
        /// </summary>
        /// <param name="sender">Source instance.</param>
        /// <param name="e">Event args</param>
        private void HandleActivateNodelockedLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // Same message as the registration and trial-activation handlers; only the failing URL
            // differs between them.
            System.Windows.Forms.MessageBox.Show(Resources.NavigationProblem + e.Url, Resources.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Logger event handler for activating a nodelocked license.
        /// </summary>
        /// <param name="message"></param>
        private void HandleActivateNodelockedLicenseLoggerEvent(string message)
        {
        }

        #endregion
    }


}
