using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class holds data used to compute yield strentgh and ultimate strength of deck steel reinforcement
    /// 
    public class CSD1
    {
        /**< table/record ID (PRIMARY KEY) */
        public int id;                  
        /**< decription of */
        public string concreteType;     
        /**< Constant */
        public double a0;               
        /**< Coefficient */
        public double a1;               
        /**< Coefficient */
        public double a2;               
        /**< Coefficient */
        public double a3;               
        /**< Coefficient */
        public double a4;               
        /**< Coefficient */
        public double a5; 
    }
}
