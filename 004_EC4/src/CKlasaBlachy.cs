/*
 * Holds the section and resistance values of one steel sheet class, and keeps a process-wide list
 * of such classes behind a static property.
 */
using System.Collections.Generic;

namespace EC4
{
    public class CKlasaBlachy
    {
        public int id, id_klasy;
        public double tnom;      // Grubość modułu (blachy)
        public double gp;       // Ciężar blachy
        public double mcrdPlus;
        public double mcrdMinus;
        public double rwrd50;
        public double rwrd60;
        public double rwrd160;
        public double mpa;
        public double ip;
        public double ipe;
        public double ap;
        public double ape;
        public CKlasaBlachy() { }
    }

    public class CKlasaBlachyList
    {
        static List<CKlasaBlachy> instance;
        private CKlasaBlachyList() { }
        /// <summary>
        /// The getter creates an empty list on first use; the setter replaces the list with any
        /// value, and after null is set the next get returns a new empty list.
        /// </summary>
        public static List<CKlasaBlachy> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new List<CKlasaBlachy>();
                }
                return instance;
            }
            set
            {
                if (instance == null)
                {
                    instance = new List<CKlasaBlachy>();
                }
                instance = value;
            }
        }
    }
}
