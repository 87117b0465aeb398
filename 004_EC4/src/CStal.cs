using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// <summary>
    /// Class which holds the steel structural grades
    /// </summary>
    /// 
    public class CStal {
        public int id;
        /**< Designation of structural steel class ie.: S235 */
        public string klasa;  
        /**< yield strength */
        public int fyk;       
        public double fyd;    
        public override string ToString()
        {
            return klasa;
        }
    }

    /// <summary>
    ///     Singleton class that holds the list of structural steel grades (CSTAL)
    /// </summary>
    public class CStalLista {
        private static List<CStal> m_Instance;

        private CStalLista() {
        }
        public static List<CStal> Instance {
            get {
                if (m_Instance == null)
                    m_Instance = new List<CStal>();
                return m_Instance;
            }
            set {
                if (m_Instance == null)
                    m_Instance = new List<CStal>();
                m_Instance = value;
            }
        }
    }
}
