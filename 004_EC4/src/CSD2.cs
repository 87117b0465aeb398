using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class holds the parameters used in determination of temperature - steel (deck)
    /// 
    public class CSD2 {
        /**< table/record ID (PRIMARY KEY) */
        public int id;            
        /**< concrete type */
        public string concreteType;  
        /**< unprotected plate id */
        public int id_oo;           
        /**< the description of type of steel deck ( bottom flange, upper flange of trapezoid */
        public string steelPart;
        // Constants refering to Table 3.8.
        public double b0;
        public double b1;
        public double b2;
        public double b3;
        public double b4;
    }
}
