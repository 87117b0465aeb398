/*
 * Code-behind for a WPF user control whose layout is defined in XAML.
 */
using System.Windows.Controls;

namespace EC4
{
    /// <summary>
    /// Wykres momentow
    /// </summary>
    public partial class Momenty : UserControl 
    {
        public Momenty()
        {
            InitializeComponent();
        }
    }
}
