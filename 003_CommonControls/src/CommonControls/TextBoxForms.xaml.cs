/*
 * Hosts a Windows Forms TextBox inside a WPF user control and exposes its text through a
 * read-write property.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonControls
{
    /// <summary>
    /// Interaction logic for TextBoxForms.xaml
    /// </summary>
    public partial class TextBoxForms : UserControl
    {
        private System.Windows.Forms.TextBox innerTb;

        public TextBoxForms()
        {
            InitializeComponent();
            innerTb = new System.Windows.Forms.TextBox();
            // InitializeComponent must run first so formsHost exists to receive the Forms TextBox.
            formsHost.Child = innerTb;
        }

        public string InerrText
        {
            set
            {
                innerTb.Text = value;
            }
            get
            {
                return innerTb.Text;
            }
        }

       
    }
}
