using System.ComponentModel;

namespace CommunicationComponents
{
    public partial class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebBrowserExtendedNavigatingEventArgs"/> class.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="frame">The frame.</param>
        public WebBrowserExtendedNavigatingEventArgs(string url, string frame) : base()
        {
            this.Url = url;
            this.TargetFrameName = frame;
        }

        /// <summary>
        /// Gets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url { get; private set; }

        /// <summary>
        /// Gets the name of the target frame.
        /// </summary>
        /// <value>The frame.</value>
        public string TargetFrameName { get; private set; }
    }
}
