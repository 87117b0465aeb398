/*
 * Fetches license details on demand. The static event hands one shared empty record to every
 * subscriber to fill in, and the filled record is returned to the caller.
 */
namespace CommunicationComponents
{
    public class LicenseInfo
    {
        public delegate void LicenceInfoDelegate(LicenseInfoRecord li);
        public static event LicenceInfoDelegate LicenseInfoEvent;
        public static LicenseInfoRecord GetLicenseInfo() 
        {
            LicenseInfoRecord li = null;
            // With no subscriber, callers get null instead of an empty record.
            if (LicenseInfoEvent != null)
            {
                li = new LicenseInfoRecord();
                LicenseInfoEvent?.Invoke(li);
                return li;
            }
            return null;
        }
    }
}
