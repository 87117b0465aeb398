using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CommonControls.Configuration;

namespace CommunicationComponents
{
    /// <summary>
    /// Shows a page of the address it is given (taken from the settings) in a WebBrowserEx; when a page is loaded it hands
    /// each named input field to ContentProvider, and it passes navigation errors on to NavigateErrorEvent.
    /// </summary>
    public class ServerBrowser : System.Windows.Controls.UserControl
    {
        public delegate void ContentProviderDelegate(ProviderContent c);
        public delegate void LoggerDelegate(string info);
        public delegate void NavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);

        public event ContentProviderDelegate ContentProvider;
        public event LoggerDelegate LoggerEvent;
        public event NavigateErrorDelegate NavigateErrorEvent;

        private readonly WebBrowserEx browser = new WebBrowserEx();

        public ServerBrowser(ICommonAppSettings settings, string address)
        {
            browser.ScriptErrorsSuppressed = true;
            browser.NavigateError += (sender, e) =>
            {
                LoggerEvent?.Invoke("Navigation error " + e.StatusCode + ": " + e.Url);
                NavigateErrorEvent?.Invoke(sender, e);
            };
            browser.DocumentCompleted += Browser_DocumentCompleted;
            Content = new WindowsFormsHost { Child = browser };
            LoggerEvent?.Invoke("Navigating to " + address);
            browser.Navigate(address);
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            LoggerEvent?.Invoke("Loaded " + e.Url);
            foreach (HtmlElement input in browser.Document.GetElementsByTagName("input"))
            {
                if (string.IsNullOrEmpty(input.Name))
                    continue;
                ProviderContent c = new ProviderContent(input.Name, input.GetAttribute("value"));
                ContentProvider?.Invoke(c);
                if (c.Handled && c.Valid)
                    input.SetAttribute("value", c.Value);
            }
        }
    }
}
