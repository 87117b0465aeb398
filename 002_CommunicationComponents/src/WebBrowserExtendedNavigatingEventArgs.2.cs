namespace CommunicationComponents
{
    public class WebBrowserExtendedNavigatingEventArgs: System.ComponentModel.CancelEventArgs
    {
        public WebBrowserExtendedNavigatingEventArgs(string url, string frame): base()
        {
            this.url = url;
            this.frame = frame;
        }

        private string url;

        private string frame;

        public string Url => url;
        public string Frame => frame;
    }
}
