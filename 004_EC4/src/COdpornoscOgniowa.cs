using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class represents the fire resistance covered by the composite deck alone (in most cases does not provide complete fire resistance).
    ///
    public class COdpornoscOgniowa
    {
        /**< table/record ID (PRIMARY KEY) */
        public int id;                  
        /**< Time after which the fire resistance must be ensured; [min.] */
        public int time;                 
    }
}
