using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class holds the parameters used in determination of temperature - steel (deck)
    /// 
    public class CSD4
    {
        public int id;            
        /**< concrete type */
        public string concreteType;  
        /**< unprotected plate id */
        public int id_oo;           
        // Constants refering to Table 3.8.
        public double d0;
        public double d1;
        public double d2;
        public double d3;
        public double d4;

    }
}
