/*
 * A WinForms form whose panel holds an ElementHost. SetHostedControl stores a WPF control and
 * makes it the host's child, and the form's layout and text come from its resources.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Control = System.Windows.Controls.Control;

namespace CommonControls.Containers
{
    public class WPFHostBase : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private ElementHost elementHost;

        public WPFHostBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is shown without taking focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected Control HostedControl { get; set; }

        protected void SetHostedControl(Control ctl)
        {
            try
            {
                HostedControl = ctl;
                if (HostedControl != null)
                    elementHost.Child = HostedControl;
            }
            catch (Exception e)
            {
                // Errors from assigning the child are shown to the user instead of reaching the
                // caller.
                MessageBox.Show(e.Message, "Coding Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended until both controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(WPFHostBase));
            this.panel = new System.Windows.Forms.Panel();
            this.elementHost = new ElementHost();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Controls.Add(this.elementHost);
            this.panel.Font = null;
            this.panel.Name = "panel";
            // 
            // elementHost
            // 
            this.elementHost.AccessibleDescription = null;
            this.elementHost.AccessibleName = null;
            resources.ApplyResources(this.elementHost, "elementHost");
            this.elementHost.BackgroundImage = null;
            this.elementHost.Font = null;
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = null;
            // 
            // WPFHostBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel);
            this.Font = null;
            this.Name = "WPFHostBase";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
