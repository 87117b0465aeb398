using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// The class of the aggregate stress-strain relationship.
    ///
    public class CS3_4
    {
        /**< table/record ID (PRIMARY KEY) */
        public int id;                  
        /**< The temperature in Celcius; [Celses degree]*/
        public int temperature;           
        /**< reduction factor in the stress-strain relationship of aggregate type europe; [-]*/
        public double kya;            
        /**< reduction factor in the stress-strain relationship of siliceous aggregate type; [-]*/
        public double kys;           
        /**< reduction factor in the stress-strain relationship of calcareous aggregate type; [-]*/
        public double kyc; 
    }    
}
