/*
 * Extends the WinForms WebBrowser control so that several notifications from the underlying
 * ActiveX browser's DWebBrowserEvents2 interface are raised as .NET events. CreateSink connects a
 * private DocumentEventSink to that interface, and DetachSink disconnects it. Each COM callback on
 * the sink casts its arguments and calls a protected On* method on the owning control. That method
 * reads the matching handler field and invokes the subscribers, and any cancel decision flows back
 * to the browser through the sink's ref parameter. Subscription to every event uses a lock-free
 * compare-and-swap loop on the backing delegate field.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace CommunicationComponents
{
    /// <summary>
    /// Each public event below has its own backing delegate field. The field is null while nothing
    /// is subscribed, so each On* method checks it before invoking.
    /// </summary>
    public class WebBrowserEx : WebBrowser
    {
        #region Fields
        // Fields
        // EventSink
        private DocumentEventSink eventSink;
        // Event cookie
        private AxHost.ConnectionPointCookie eventCookie;

        // Event Handler Fields
        private EventHandler<WebBrowserExtendedNavigatingEventArgs> beforeNavigateHandler;

        /// <summary>
        /// Backing list for BeforeNewWindow, which the sink's NewWindow3 callback raises through
        /// OnBeforeNewWindow.
        /// </summary>
        private EventHandler<WebBrowserExtendedNavigatingEventArgs> beforeNewWindowHandler;

        /// <summary>
        /// Backing list for DownloadComplete. Its delegate type is invoked with no arguments in
        /// OnDownloadComplete.
        /// </summary>
        private WebBrowserDownloadCompleteEventHandler downloadCompleteHandler;

        /// <summary>
        /// Backing list for NavigateError, raised with a WebBrowserNavigateErrorEventArgs whose
        /// Cancel is copied back to the browser.
        /// </summary>
        private WebBrowserNavigateErrorEventHandler navigateErrorHandler;

        /// <summary>
        /// Backing list for Refresh, invoked with no arguments.
        /// </summary>
        private WebBrowserRefreshEventHandler refreshHandler;

        /// <summary>
        /// Backing list for Refresh2, whose single argument is passed by ref so subscribers can
        /// change it.
        /// </summary>
        private WebBrowserRefresh2EventHandler refresh2Handler;
        #endregion

        #region Overrides
        /// <summary>
        /// Runs when the control hooks up its ActiveX events. It adds a second connection for
        /// DWebBrowserEvents2 on top of what the base class sets up.
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust"), MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateSink()
        {
            // The base call comes first, so the base control's own event handling stays wired.
            base.CreateSink();
            // The sink keeps a reference back to this control, so its callbacks can reach the
            // protected On* methods.
            this.eventSink = new DocumentEventSink(this);
            // Creating the cookie advises the ActiveX instance's DWebBrowserEvents2 connection
            // point with the sink. From here on the browser calls the sink's methods, and the
            // cookie is kept so DetachSink can undo this.
            this.eventCookie = new AxHost.ConnectionPointCookie(base.ActiveXInstance, this.eventSink, typeof(DWebBrowserEvents2));
        }

        /// <summary>
        /// Undoes CreateSink. Our connection is closed before the base class detaches its own.
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust"), MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DetachSink()
        {
            // The null check makes a second DetachSink call, or one made without a prior
            // CreateSink, skip the disconnect.
            if (this.eventCookie != null)
            {
                // Disconnecting stops the browser from calling the sink. The eventSink field keeps
                // its object until the next CreateSink replaces it.
                this.eventCookie.Disconnect();
                this.eventCookie = null;
            }
            // Left to the end, so the base detach runs after our connection is gone.
            base.DetachSink();
        }
        #endregion

        #region Events
        // Events
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNavigate
        {
            // Subscribes without a lock. It snapshots the current list, builds a combined list,
            // and publishes it only if the field still holds the snapshot.
            add
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler = this.beforeNavigateHandler;
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler2;
                do
                {
                    // eHandler2 is the snapshot this attempt will compare against.
                    eHandler2 = eHandler;
                    // Delegate.Combine returns a new list and leaves the snapshot unchanged.
                    // Combining with a null snapshot yields just value.
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Combine(eHandler2, value);
                    // CompareExchange writes eHandler3 only if the field still equals eHandler2,
                    // and it always returns the field's prior value. If another thread changed the
                    // field after the snapshot, the returned value differs from eHandler2. The
                    // loop then retries with that newer list, so no concurrent subscription is
                    // lost.
                    eHandler = System.Threading.Interlocked.CompareExchange<EventHandler<WebBrowserExtendedNavigatingEventArgs>>(
                        ref this.beforeNavigateHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            // Same compare-and-swap loop as add, but built with Delegate.Remove.
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Starting snapshot. A change made by another thread before the exchange makes the
                // loop retry from the returned value.
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler = this.beforeNavigateHandler;
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    // Delegate.Remove drops the last occurrence of value. If value is not in the
                    // list, the list comes back unchanged. Removing the only subscriber yields
                    // null, which turns the event off again.
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<EventHandler<WebBrowserExtendedNavigatingEventArgs>>(
                        ref this.beforeNavigateHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern, applied to beforeNewWindowHandler.
        /// </summary>
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindow
        {
            add
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler = this.beforeNewWindowHandler;
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Combine(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<EventHandler<WebBrowserExtendedNavigatingEventArgs>>(
                        ref this.beforeNewWindowHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler = this.beforeNewWindowHandler;
                EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> eHandler3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<EventHandler<WebBrowserExtendedNavigatingEventArgs>>(
                        ref this.beforeNewWindowHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }

        /// <summary>
        /// Same pattern applied to downloadCompleteHandler. Both accessors here carry NoInlining.
        /// </summary>
        public event WebBrowserDownloadCompleteEventHandler DownloadComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserDownloadCompleteEventHandler eHandler = this.downloadCompleteHandler;
                WebBrowserDownloadCompleteEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserDownloadCompleteEventHandler eHandler3 = (WebBrowserDownloadCompleteEventHandler)Delegate.Combine(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserDownloadCompleteEventHandler>(
                        ref this.downloadCompleteHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserDownloadCompleteEventHandler eHandler = this.downloadCompleteHandler;
                WebBrowserDownloadCompleteEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserDownloadCompleteEventHandler eHandler3 = (WebBrowserDownloadCompleteEventHandler)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserDownloadCompleteEventHandler>(
                        ref this.downloadCompleteHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }
        /// <summary>
        /// Same pattern applied to navigateErrorHandler.
        /// </summary>
        public event WebBrowserNavigateErrorEventHandler NavigateError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserNavigateErrorEventHandler eHandler = this.navigateErrorHandler;
                WebBrowserNavigateErrorEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserNavigateErrorEventHandler eHandler3 = (WebBrowserNavigateErrorEventHandler)Delegate.Combine(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserNavigateErrorEventHandler>(
                        ref this.navigateErrorHandler, eHandler3, eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserNavigateErrorEventHandler eHandler = this.navigateErrorHandler;
                WebBrowserNavigateErrorEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserNavigateErrorEventHandler eHandler3 = (WebBrowserNavigateErrorEventHandler)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserNavigateErrorEventHandler>(
                        ref this.navigateErrorHandler, eHandler3, eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }

        /// <summary>
        /// Same pattern applied to refreshHandler.
        /// </summary>
        public event WebBrowserRefreshEventHandler Refresh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserRefreshEventHandler eHandler = this.refreshHandler;
                WebBrowserRefreshEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserRefreshEventHandler eHandler3 = (WebBrowserRefreshEventHandler)Delegate.Combine(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserRefreshEventHandler>(
                        ref this.refreshHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserRefreshEventHandler eHandler = this.refreshHandler;
                WebBrowserRefreshEventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserRefreshEventHandler eHandler3 = (WebBrowserRefreshEventHandler)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserRefreshEventHandler>(
                        ref this.refreshHandler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }

        /// <summary>
        /// Same pattern applied to refresh2Handler.
        /// </summary>
        public event WebBrowserRefresh2EventHandler Refresh2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserRefresh2EventHandler eHandler = this.refresh2Handler;
                WebBrowserRefresh2EventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserRefresh2EventHandler eHandler3 = (WebBrowserRefresh2EventHandler)Delegate.Combine(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserRefresh2EventHandler>(
                        ref this.refresh2Handler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserRefresh2EventHandler eHandler = this.refresh2Handler;
                WebBrowserRefresh2EventHandler eHandler2;
                do
                {
                    eHandler2 = eHandler;
                    WebBrowserRefresh2EventHandler eHandler3 = (WebBrowserRefresh2EventHandler)Delegate.Remove(eHandler2, value);
                    eHandler = System.Threading.Interlocked.CompareExchange<WebBrowserRefresh2EventHandler>(
                        ref this.refresh2Handler,
                        eHandler3,
                        eHandler2);
                }
                while ((object)eHandler != (object)eHandler2);
            }
        }

        // OnEvents
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBeforeNewWindow(string url, out bool cancel)
        {
            // Reading the field once into a local means a concurrent unsubscribe between the null
            // check and the call cannot leave us invoking null.
            EventHandler<WebBrowserExtendedNavigatingEventArgs> eventHandler = this.beforeNewWindowHandler;

            if (eventHandler != null)
            {
                // Frame is null here because the NewWindow3 callback supplies no target frame
                // name.
                WebBrowserExtendedNavigatingEventArgs e = new WebBrowserExtendedNavigatingEventArgs(url, null);

                // All subscribers in the list run synchronously and share one args object. Cancel
                // therefore reflects whatever the last handler to set it left behind.
                eventHandler(this, e);

                // The final Cancel goes back through the sink to the browser, so true blocks the
                // new window.
                cancel = e.Cancel;
                return;
            }
            // With no subscribers, the new window is never cancelled. The out parameter must be
            // assigned on every path.
            cancel = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBeforeNavigate(string url, string frame, out bool cancel)
        {
            // Local copy for the same reason as in OnBeforeNewWindow.
            EventHandler<WebBrowserExtendedNavigatingEventArgs> eventHandler = this.beforeNavigateHandler;

            if (eventHandler != null)
            {
                // Carries both the URL and the target frame name from BeforeNavigate2.
                WebBrowserExtendedNavigatingEventArgs e = new WebBrowserExtendedNavigatingEventArgs(url, frame);

                eventHandler(this, e);

                // Subscribers can stop the navigation by setting Cancel. The value reaches the
                // browser through the sink's ref cancel.
                cancel = e.Cancel;
                return;
            }
            // No subscribers means navigation proceeds.
            cancel = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnDownloadComplete()
        {
            // Nothing runs when there are no subscribers.
            if (this.downloadCompleteHandler != null)
            {
                this.downloadCompleteHandler();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            // The caller keeps e and reads e.Cancel after this returns, so overrides must pass the
            // same object on.
            if (this.navigateErrorHandler != null)
            {
                this.navigateErrorHandler(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRefresh()
        {
            // Raised only when at least one handler is attached.
            if (this.refreshHandler != null)
            {
                this.refreshHandler();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRefresh2(ref object level)
        {
            // Raised only when at least one handler is attached.
            if (this.refresh2Handler != null)
            {
                // level is passed by ref all the way from the COM callback, so a handler's change
                // to it is visible to the browser.
                this.refresh2Handler(ref level);
            }
        }
        #endregion

        #region Construkturs
        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebBrowserEx()
        {
        }
        #endregion

        #region Other Code
        // Other Code
        private class DocumentEventSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            /// <summary>
            /// Created once per CreateSink and owned by that control instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DocumentEventSink(WebBrowserEx browser)
            {
                // Back-reference used by every callback below to reach the protected On* methods.
                this.browser = browser;
            }

            #region DWebBrowserEvents2 Members
            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                // The casts expect url and frame to hold strings and statusCode to hold a boxed
                // int. The incoming cancel seeds e.Cancel, so handlers see the browser's current
                // choice.
                WebBrowserNavigateErrorEventArgs e = new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel);
                browser.OnNavigateError(e);
                // Copying e.Cancel into the ref parameter returns the handlers' decision to the
                // browser.
                cancel = e.Cancel;
            }

            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeforeNavigate2(object pDisp, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel)
            {
                // Only url and targetFrameName are forwarded, and flags, postData and headers are
                // not passed on. OnBeforeNavigate always assigns cancel.
                browser.OnBeforeNavigate((string)url, (string)targetFrameName, out cancel);
            }

            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DownloadComplete()
            {
                // Takes no arguments and simply forwards to the control.
                browser.OnDownloadComplete();
            }

            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NewWindow3(ref object ppDisp, ref bool cancel, uint flags, string urlContext, string url)
            {
                // Only url is forwarded, while ppDisp, flags and urlContext are not used. cancel
                // comes back from OnBeforeNewWindow.
                browser.OnBeforeNewWindow(url, out cancel);
            }

            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Refresh()
            {
                // Forwards the callback with no data.
                browser.OnRefresh();
            }

            // Other Code
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Refresh2(ref object level)
            {
                // Forwards level by ref, so changes made by handlers flow back to the browser.
                browser.OnRefresh2(ref level);
            }
            #endregion

            #region Private Code
            // Other Code
            private WebBrowserEx browser;
            #endregion
        }
        #endregion
    }
}
