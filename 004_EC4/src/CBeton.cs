/*
 * Keeps one concrete grade's values as public fields, and one static list of grades shared by all
 * callers, which is created empty on first access.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.Windows;
using CommonControls;

namespace EC4
{
    public class CBeton
    {
        public int id;
        public string klasa;
        public int fgcube;
        public int fck;
        public double fctk;
        public double fctm;
        public double fcd;
        public double fctd;
        public int ecm;
        /// <summary>
        /// Returns only klasa, so any display of the object shows the grade name.
        /// </summary>
        public override string ToString()
        {
            return klasa;
        }
    }

    /// <summary>
    ///     Singleton class that holds the list of concrete classes (CBETON)
    /// </summary>
    public class CBetonLista {
        private static List<CBeton> m_Instance;

        private CBetonLista() {
        }
        public static List<CBeton> Instance {
            get {
                // The getter never returns null: a missing list is replaced by an empty one.
                if (m_Instance == null)
                    m_Instance = new List<CBeton>();
                return m_Instance;
            }
            set {
                if (m_Instance == null)
                    m_Instance = new List<CBeton>();
                // Replaces the shared list; after assigning null, the next get creates a new empty
                // list.
                m_Instance = value;
            }
        }
    }
}
