/*
 * Shows an updates window that hosts a WPF contact control, and checks for a newer release in the
 * background. The window is kept in one static host: a call brings that host to the front while it
 * is still open and builds a new one otherwise. The hosted control gets its address from the
 * settings' updates address. The check puts the parsed product version and the UI culture into
 * that address, downloads a release file, and passes to a callback whether the file's text marks
 * an update; any failure passes false.
 */
using System;
using CommonControls.Configuration;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using CommonControls.Containers;
using CommonControls;
using System.Drawing;
using System.Net;
using CommunicationComponents.Configuration.CommonCommunicationSettings;

namespace CommunicationComponents
{
    public class UpdatesHelper
    {
        /// <summary>
        /// Shared by every call, so only one updates window exists while it has not been disposed.
        /// </summary>
        private static WPFHost<ContactControl> wpfh;

        /// <summary>
        /// Shows the update control.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="settings">The settings.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings)
        {
            ShowUpdatesControl(owner, settings, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico)
        {
            ShowUpdatesControl(owner, settings, ico, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico, string title)
        {
            // A disposed host fails this test and is replaced below, so closing the window lets
            // the next call create a fresh one.
            if (wpfh != null && !wpfh.IsDisposed)
            {
                wpfh.BringToFront();
                return;
            }

            var control = new ContactControl(settings);

            wpfh = new WPFHost<ContactControl>(control, Properties.Resources.UpdatesFormTitle, ico);

            if (wpfh.HostedControl != null)
            {
                ContactControl hc = wpfh.HostedControl;
                // The lambda captures settings and reads the address each time the control asks;
                // it returns null when settings is null or lacks the communication interface.
                hc.GetAddress += () =>
                {
                    if (settings!=null && settings is ICommonCommunicationSettings)
                    {
                        ICommonCommunicationSettings s = (ICommonCommunicationSettings)settings;
                        return s.UpdatesAddress;
                    }
                    else
                    {
                        return null;
                    }
                };
            }

            wpfh.Width = 690;
            wpfh.Height = 250;
            wpfh.StartPosition = FormStartPosition.CenterScreen;
            wpfh.Padding = new System.Windows.Forms.Padding(0);
            // A null or whitespace title keeps the resource title already given to the host.
            if (!string.IsNullOrWhiteSpace(title))
            {
                wpfh.Text = title;
            }

            wpfh.Show(owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdatesHelper()
        {
            
        }

        /// <summary>
        /// Checks in the background whether a new version is available.
        /// The updates address is a format string that receives the parsed product version
        /// and the current UI culture; the retrieved file tells whether an update exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckIfNewVersionIsAvailable(ICommonAppSettings settings, Action<bool> callmeback)
        {
            Func<ICommonAppSettings, bool> del = (b) =>
            {
                try
                {
                    const string versionfile = "ReleaseVersion.txt";

                    string address = null;
                    if (settings is ICommonCommunicationSettings)
                    {
                        ICommonCommunicationSettings s = (ICommonCommunicationSettings)settings;

                        string prdversion = CommonControls.Configuration.CommonAppSettings.ParsedVersionString(settings.VersionInfo);

                        // UpdatesAddress acts as a format string: {0} receives the parsed version,
                        // {1} the culture name, and the file name is appended after formatting.
                        address = string.Format(s.UpdatesAddress, prdversion, CommunicationComponentsHelper.GetCurrentCultureUI().ToString()) + versionfile;
                    }

                    // When settings lacks the communication interface, address stays null, and the
                    // catch below turns the resulting exception into false.
                    var request = WebRequest.Create(address);
                    string productreleaseversion;
                    using (var response = request.GetResponse())
                    {
                        var stream = response.GetResponseStream();
                        var reader = new System.IO.StreamReader(stream);

                        productreleaseversion = reader.ReadToEnd();

                        reader.Close();
                        response.Close();
                    }

                    // The whole body must equal the marker exactly, so any trailing newline or
                    // whitespace in the file yields false.
                    if (productreleaseversion == "UPDATE_AVAILABLE")
                    {
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
                return false;
            };

            // BeginInvoke runs the check on a thread-pool thread, and the caller's callback
            // travels as the async state and is recovered in the completion lambda; the callback
            // therefore runs off the UI thread.
            del.BeginInvoke(settings, (b) =>
            {
                var ar = (System.Runtime.Remoting.Messaging.AsyncResult)b;
                Func<ICommonAppSettings, bool> check = (Func<ICommonAppSettings, bool>)ar.AsyncDelegate;
                Action<bool> callback = (Action<bool>)ar.AsyncState;

                // EndInvoke collects the result; because the check catches its own exceptions,
                // this returns false instead of throwing.
                bool r = check.EndInvoke(b);
                callback(r);

            }, callmeback);
        }
    }
}
