/*
 * Opens one modeless window that hosts a ContactControl built from the given settings, or brings
 * the already open one to the front. The static host field is shared by every call.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonControls.Configuration;
using CommonControls.Containers;
using CommunicationComponents.Properties;

namespace CommunicationComponents
{
    public class ContactHelper
    {
        /// <summary>
        /// Stays set after the window closes, until a later call sees it is disposed.
        /// </summary>
        private static WPFHost<ContactControl> csrHost;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, ICommonAppSettings settings)
        {
            ShowContactControl(owner, settings, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, ICommonAppSettings settings, Icon ico)
        {
            if (csrHost != null)
            {
                if (csrHost.IsDisposed)
                {
                    // A closed window counts as gone, so a new one is built below.
                    csrHost = null;
                }
                else
                {
                    // Returning here keeps a second window from opening.
                    csrHost.BringToFront();
                    return;
                }
            }
            ContactControl control = new ContactControl(settings);
            csrHost = new WPFHost<ContactControl>(control, Resources.ContactFormTitle, ico);
            csrHost.Width = 800;
            csrHost.Height = 440;
            csrHost.StartPosition = FormStartPosition.CenterScreen;
            csrHost.Padding = new Padding(0);
            // The call returns at once.
            csrHost.Show(owner);
        }
    }
}
