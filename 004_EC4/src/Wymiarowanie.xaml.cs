using System.Windows;
using System.Windows.Controls;

namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy Wymiarowanie.xaml
    /// </summary>
    public partial class Wymiarowanie : UserControl
    {
        /// <summary>
        /// Inicjalizacja komponentu
        /// </summary>
        public Wymiarowanie()
        {
            InitializeComponent();
        }
    }
}
