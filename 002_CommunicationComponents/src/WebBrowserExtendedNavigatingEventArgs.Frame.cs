/*
 * Adds a read-only Frame alias to cancellable navigation event arguments.
 */
namespace CommunicationComponents
{
    public partial class WebBrowserExtendedNavigatingEventArgs: System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Reads TargetFrameName on each access, so the two never differ.
        /// </summary>
        public string Frame => TargetFrameName;
    }
}
