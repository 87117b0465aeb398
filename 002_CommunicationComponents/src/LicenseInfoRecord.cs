/*
 * Carries license data filled in by event handlers: host, order and server identifiers, a table of
 * host ids, free text and a Handled flag.
 */
namespace CommunicationComponents
{
    public class LicenseInfoRecord
    {
        private string _hostId;
        private string[] _hostIdTable;
        private string _orderId;
        private string _serverHostId;
        private string _textInfo;
        private bool _Handled;

        public LicenseInfoRecord() { }
        /// <summary>
        /// Leaves TextInfo, HostIdTable and Handled at their defaults: null, null and false.
        /// </summary>
        public LicenseInfoRecord(string hostid, string orderid, string serverid)
        {
            _hostId = hostid;
            _orderId = orderid;
            _serverHostId = serverid;
        }
        public string TextInfo { get { return _textInfo; } set { _textInfo = value; } }
        public string HostId { get { return _hostId; } set { _hostId = value; } }
        /// <summary>
        /// Hands out and stores the array reference itself, so element changes are seen by every
        /// holder.
        /// </summary>
        public string[] HostIdTable { get { return _hostIdTable; } set { _hostIdTable = value; } }
        public string ServerHostId { get { return _serverHostId; } set { _serverHostId = value; } }
        public string OrderId { get { return _orderId; } set { _orderId = value; } }
        public bool Handled { get { return _Handled; } set { _Handled = value; } }
    }
}
