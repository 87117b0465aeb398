using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class holds the parameters used in determination of temperature - steel (deck)
    public class CSD7
    {
        /**< table/record ID (PRIMARY KEY) */
        public int id;            
        /**< parameter (x) */
        public string param;  
        /**< minimum value for parameter (concave) */
        public double minConcave;           
        /**< maximum value for parameter (concave) */
        public double maxConcave;
        /**< minimum value for parameter (convex) */
        public double min;
        /**< maximum value for parameter (convex) */
        public double max;
    }
}
