using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// Class represents secondary reinforcement type for a steel deck
    /// Secondary reinforcement replaces reinforcement using round rebars 
    /// (which can be also used; however, need to be determined manually)
    /// 
    public class CSiatka
    {
        /**< table/record ID (PRIMARY KEY) */
        public int id;                  
        /**< description of mesh type */
        public string name;             
        /**< diameter (size) of a single rebar; [mm] */
        public double diameter;         
        /**< description of column name (S = I, V, J, L, H), [-] */
        public int value;               
        /**< Weight of a square meter of a mesh; [kg/m^2] */
        public double weight;           
    }
}
