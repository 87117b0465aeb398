/*
 * Holds the details of a failed browser navigation (address, frame, status code and a cancel flag)
 * as event data, and lets a handler read or replace each value.
 */
using System;

namespace CommunicationComponents
{
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {

        private string url;
        private string frame;
        private int statusCode;
        private bool cancel;

        public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
        {
            this.url = url;
            this.frame = frame;
            this.statusCode = statusCode;
            this.cancel = cancel;
        }

        public string Url { get => url; set => url = value; }
        public string Frame { get => frame; set => frame = value; }
        public int StatusCode { get => statusCode; set => statusCode = value; }
        /// <summary>
        /// A handler may overwrite the flag passed to the constructor; this class only stores the
        /// value and never acts on it.
        /// </summary>
        public bool Cancel { get => cancel; set => cancel = value; }
    }
}
