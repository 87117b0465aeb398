/*
 * A generic WinForms form that hosts a WPF control of type T. The constructor sets the caption
 * and, when one is given, the icon, then passes the control to the base class.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using Control = System.Windows.Controls.Control;

namespace CommonControls.Containers
{
    /// <summary>
    ///     Generic base class for WPF control display forms.
    /// </summary>
    /// <typeparam name="T">The hosted WPF control type.</typeparam>
    public class WPFHost<T> : CommonForm<T> where T : Control
    {
        public WPFHost(T control, string title, System.Drawing.Icon ico)
        {
            InitializeComponentInternal(control, title, ico);
        }

        private void InitializeComponentInternal(Control control, string title, 
            System.Drawing.Icon icon)
        {
            this.Text = title;
            if (icon != null)
                Icon = icon;
            // The cast cannot fail because the constructor only ever passes a T.
            SetHostedControl((T)control);
        }

        /// <summary>
        /// Hides the base property so callers get the stored control typed as T.
        /// </summary>
        public new T HostedControl
        {
            get
            {
                return (T)base.HostedControl;
            }
            set
            {
                base.HostedControl = value;
            }
        }

        private void SetHostedControl(T ctl)
        {
            try
            {
                HostedControl = ctl;
                // A null control is stored, but it is not handed to the base setup.
                if (HostedControl != null)
                    base.SetHostedControl(ctl);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Window Initialization", MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }
    }
}
