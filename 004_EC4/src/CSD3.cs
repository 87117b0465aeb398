using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class holds the parameters used in determination of temperature - steel (deck)
    /// 
    public class CSD3 {
            /**< table/record ID (PRIMARY KEY) */
            public int id;            
            /**< concrete type */
            public string concreteType;  
            /**< unprotected plate id */
            public int id_oo;           
            // Constants refering to Table 3.8.
            public double c0;
            public double c1;
            public double c2;
            public double c3;
            public double c4;
            public double c5;
        }
}
