using System.Runtime.InteropServices;

namespace CommunicationComponents
{
    public delegate void WebBrowserDownloadCompleteEventHandler();

    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);

    public delegate void WebBrowserRefreshEventHandler();

    public delegate void WebBrowserRefresh2EventHandler(ref object level);

    /// <summary>
    /// The web browser control's event interface (ShDocVw), the events WebBrowserEx's sink takes.
    /// </summary>
    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DWebBrowserEvents2
    {
        [DispId(271)]
        void NavigateError([MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);

        [DispId(250)]
        void BeforeNavigate2([MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object flags, [In] ref object targetFrameName, [In] ref object postData, [In] ref object headers, [In, Out] ref bool cancel);

        [DispId(104)]
        void DownloadComplete();

        [DispId(273)]
        void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool cancel, [In] uint flags, [In, MarshalAs(UnmanagedType.BStr)] string urlContext, [In, MarshalAs(UnmanagedType.BStr)] string url);

        void Refresh();

        void Refresh2(ref object level);
    }
}
