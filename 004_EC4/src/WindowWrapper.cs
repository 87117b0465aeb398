using System;

namespace EC4
{
    /// <summary>
    /// Okno WPF (jego uchwyt) jako właściciel okien Windows Forms.
    /// </summary>
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
