/*
 * Keeps one process-wide set of saved input values and round-trips it through an XML file.
 * CZapisz.Instance() lazily creates the single holder. Zapisz serializes its Dane field to a file,
 * and Wczytaj replaces Dane with what it reads back. A separate static list of CZalacznikiKrajowe
 * records is kept alongside.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace EC4
{

    public class CZalacznikiKrajowe
    {
        public int id;
        public string nazwaPL;
        public string nazwaEN;
        public string nazwaFR;
    }


    public class CZalacnzikiKrahoweLista
    {
        /// <summary>
        /// Assigning null through the setter means the next read of Instance creates a fresh empty
        /// list.
        /// </summary>
        private static List<CZalacznikiKrajowe> _zalacznikiKrajowe;
        private CZalacnzikiKrahoweLista() { }

        public static List<CZalacznikiKrajowe> Instance
        {
            get
            {
                if (_zalacznikiKrajowe == null)
                {
                    _zalacznikiKrajowe = new List<CZalacznikiKrajowe>();
                }
                return _zalacznikiKrajowe;
            }

            // The setter swaps in the given list, so references taken earlier still point at the
            // old one.
            set
            {
                if (_zalacznikiKrajowe == null)
                {
                    _zalacznikiKrajowe = new List<CZalacznikiKrajowe>();
                }
                _zalacznikiKrajowe = value;
            }
        }
    }

    public class CZapisz
    {
        public CZapisaneDane Dane;
        private static CZapisz Instancja;
        private CZapisz()
        {
            Dane = new CZapisaneDane();
        }

        /// <summary>
        /// The first call creates the holder, and every later call returns that same object and its
        /// Dane.
        /// </summary>
        public static CZapisz Instance()
        {
            if (Instancja == null)
            {
                Instancja = new CZapisz();
            }
            return Instancja;
        }

        public void Zapisz(string FilePath)
        {
            var serializer = new XmlSerializer(typeof(CZapisaneDane));
            var writer = new StringWriter();
            // XML is built in memory first, and then WriteAllText creates or overwrites the whole
            // file in one step.
            serializer.Serialize(writer, Dane);
            File.WriteAllText(FilePath, writer.ToString());
        }

        public void Wczytaj(string FilePath)
        {
            var text = File.ReadAllText(FilePath);
            var serializer = new XmlSerializer(typeof(CZapisaneDane));
            var text_reader = new StringReader(text);
            // DOCTYPE declarations make reading throw, and no external resources are fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var xml_reader = XmlReader.Create(text_reader, settings))
            {
                // If deserialization throws, Dane is not assigned and keeps its previous contents.
                Dane = (CZapisaneDane)serializer.Deserialize(xml_reader);
            }
        }

        [Serializable]
        public class CZapisaneDane
        {
            public string Tryb;
            public string REI;
            public string Producent;
            public string Blacha;
            public string GruboscBlachy;
            public string GruboscPlyty;
            public string Beton;
            public string Zbrojenie;
            public string d1;
            public string d2;
            public string c1;
            public string c2;
            public string liczbaPretow;
            public string IloscPrzesel;
            public List<string> DlugoscPrzesel;
            public List<List<string>> ListaObciazen;
            /// <summary>
            /// XmlSerializer needs this public parameterless constructor, and it makes both lists
            /// start empty rather than null.
            /// </summary>
            public CZapisaneDane()
            {
                DlugoscPrzesel = new List<string>();
                ListaObciazen = new List<List<string>>();
            }
        }

    }
}
