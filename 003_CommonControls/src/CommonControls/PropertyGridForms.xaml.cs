/*
 * Hosts a Windows Forms property grid, without toolbar or help pane, inside a WPF control; setting
 * Target changes which object's properties it shows.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonControls
{
    /// <summary>
    /// Interaction logic for PropertyGridForms.xaml
    /// </summary>
    public partial class PropertyGridForms : UserControl
    {
        public object Target { set { pg.SelectedObject = value; } }
        private System.Windows.Forms.PropertyGrid pg = new System.Windows.Forms.PropertyGrid();
        public PropertyGridForms()
        {
            InitializeComponent();
            pg.ToolbarVisible = false;
            pg.HelpVisible = false;
            pg.Visible = true;
            // This runs after InitializeComponent, which creates propertyHost from the XAML.
            propertyHost.Child = pg;
        }
    }
}
