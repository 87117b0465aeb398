using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    /// <summary>
    /// Class which represents steel deck parameters
    /// </summary>
    /// 
    public class CBlacha
    {
        /**< deck ID (PRIMARY KEY) */
        public int id;                   
        /**< string with a name of the deck class (E.g. LTII-60) */
        public string klasa; 
        /**< string with a name of deck's supplier (E.g. Corus) */
        public string firma; 
        /**< height of the bottom of deck's standard -- included in the deck height; [mm] */
        public int h_min;    
        /**< height of the deck's web which is standard not included; [mm] */
        public int h_max;    
        /**< the thickness of the steel sheet; [mm] */
        public int fypd;     
        /**< calculated (table T5.5./T5.6.) */
        public int ea;       
        /**< calculated (table T5.5./T5.6.) */
        public double e;     
        /**< calculated (table T5.5./T5.6.) */
        public double ezred; 
        /**< calculated (table T5.5./T5.6.) */
        public double ep;   
        /**< ctg (fi) */
        public double ctg_fi; 
        /**< b0 */
        public double b0;     
        /**< br */ 
        public double br;     
        public int hp;       
        public int bb;       
        public int bs;       
        public double turd;  
        public bool wspolpraca;
        public override string ToString()
        {
            return firma + " POP" + " (" + klasa + ")";
        }
    }

    /// <summary>
    ///     Singleton class that holds the list of steel decks (CBLACHA)
    /// </summary>
    public class CBlachaLista {
        private static List<CBlacha> m_Instance;

        private CBlachaLista() {
        }
        public static List<CBlacha> Instance {
            get {
                if (m_Instance == null)
                    m_Instance = new List<CBlacha>();
                return m_Instance;
            }
            set {
                if (m_Instance == null)
                    m_Instance = new List<CBlacha>();
                m_Instance = value;
            }
        }
    }
}
