using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy FirstChoiceWindow.xaml
    /// </summary>
    public partial class FirstChoiceWindow : UserControl
    {
        public FirstChoiceWindow()
        {
            InitializeComponent();
        }
    }
}
