// Stand-in for BIMCommonUtils (the maker's outside DLL, not served): the about dialog EC4CS calls,
// showing the program's title, version and culture.
using System.Windows;
using System.Windows.Controls;

namespace BIMCommonUtils.About
{
    public class AboutDialog : Window
    {
        public AboutDialog(string title, string version, string culture, bool showLicense)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = new TextBlock { Margin = new Thickness(20), Text = title + "\n" + version + "\n" + culture };
        }
    }
}
