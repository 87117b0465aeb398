/*
 * Holds the program's settings as one shared instance. On first run the instance is filled with
 * defaults from a local SQLite database; otherwise it is read from Config.xml in the user's
 * application data folder. The Instance getter chooses between the two paths. The private
 * constructor opens the connection that all four default loaders share through one command object,
 * and Zapisz writes the instance back as XML. Materials, parameters, producers and coefficients
 * each come in two parallel sets, the Wspolpracujace and the Niewspolpracujace ones.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Controls;
using System.Data.SQLite;

namespace EC4
{
    /// <summary>
    /// XmlSerializer writes and reads every public field, nested objects included, in Config.xml;
    /// the private connection and command are left out, so only the constructor sets them.
    /// </summary>
    [Serializable]
    public class CUstawienia
    {
        //Parametry konfiguracji
        [Serializable]
        public class CMaterialy
        {
            /// <summary>
            /// Material values stay as text exactly as read from the database or the XML file, and
            /// nothing in this class checks or converts them.
            /// </summary>
            public string BlachaProfilowaTyp;
            public string BlachaProfilowaGrubosc;
            public string KlasaZbrojeniaGlownego;
            public string SrednicaPretowD1;
            public string SrednicaPretowD2;
            public string OtulinaZbrojeniaC1;
            public string OtulinaZbrojeniaC2;
            public string KlasaBetonu;
            public string CiezarWlasciwy;
        }
        [Serializable]
        public class CParametry
        {
            public string UgiecieDopuszczalneMontazowe;
            public string UgiecieDopuszczalneUzytkowe;

            public string SGN;

            public bool UwzglednijSiatke;
            public bool UwzglednijZbrojenie;
            /// <summary>
            /// None of the loaders in this class set this field, so on a first run it stays null.
            /// </summary>
            public CZalacznikiKrajowe Zalaczniki;
        }
        [Serializable]
        public class CZalacznikiKrajowe
        {
            public string ObciazenieStale;
            public string ObciazenieZmienne;
            public string ObciazenieZmienneOgien;
            public string Yc;
            public string Ys;
            public string Yvs;
            public string Ym;
        }

        /// <summary>
        /// Opened once in the constructor and used by every loader through cmd.
        /// </summary>
        private SQLiteConnection conn;
        private SQLiteCommand cmd;

        /// <summary>
        /// Cached single instance; it is null until Instance is first read.
        /// </summary>
        static private CUstawienia Eksport;
        static public CUstawienia Instance
        {
            get
            {
                // On first access, defaults are built if Config.xml is absent, or the saved file
                // is loaded; later reads return the cached object.
                if (Eksport == null)
                {
                    if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa\Config.xml"))
                    {
                        Eksport = new CUstawienia();
                        // These loaders overwrite fields that the constructor only allocated, so
                        // they must run after construction; each leaves its fields untouched if
                        // the connection is not open.
                        Eksport.PrzywrocDomyslneMaterialyWspolpracujace();
                        Eksport.PrzywrocDomyslneMaterialyNiewspolpracujace();
                        Eksport.PrzywrocDomyslneParametryNiewspolpracujace();
                        Eksport.PrzywrocDomyslneParametryWspolpracujace();
                        //nazwa załącznika krajowego domyślnych współczynników, jak w oknie parametrów obliczeniowych
                        var zalacznik = CZalacnzikiKrahoweLista.Instance.Where(x => x.id == Eksport.wspolczynnikiWspolpracujace.id).First();
                        // Finds the annex entry whose id equals the default coefficient set's id
                        // and stores its name for the current culture: nazwaPL for pl-PL, nazwaFR
                        // for fr-FR, otherwise nazwaEN, so de-DE yields nazwaEN. First throws if
                        // no entry has that id.
                        Eksport.WybranyKraj = CultureInfo.CurrentCulture.Name == "pl-PL" ? zalacznik.nazwaPL : CultureInfo.CurrentCulture.Name == "fr-FR" ? zalacznik.nazwaFR : zalacznik.nazwaEN;
                    }
                    else
                    {
                        //Wczytaj ustawienia
                        Eksport = WczytajUstawienia();
                    }
                }
                return Eksport;
            }
        }



        /// <summary>
        /// XmlSerializer also goes through this constructor when loading Config.xml, so a loaded
        /// instance gets the open connection and these starting values before the saved fields
        /// replace them.
        /// </summary>
        private CUstawienia()
        {
            IloscPrzesel = 1;

            MaterialyWspolpracujace = new CMaterialy();
            MaterialyNiewspolpracujace = new CMaterialy();
            // Both coefficient sets start as the first list entry, and Instance later matches the
            // annex list against this entry's id.
            wspolczynnikiWspolpracujace = CWspolczynnikiLista.Instance[0];
            wspolczynnikiNiewspolpracujace = CWspolczynnikiLista.Instance[0];

            ParametryWspolpracujace = new CParametry();
            ParametryNiewspolpracujace = new CParametry();

            cmd = new SQLiteCommand();
            // The database is looked up in the Pomocnicze folder beside the executable, not in
            // application data.
            string databaseFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pomocnicze", "bazaEC4Plyta_Kanalowa.sqlite");

            conn = new SQLiteConnection();
            conn.ConnectionString = "DataSource=" + databaseFileName + ";Version=3;";
            // A new connection starts closed, so this opens it; the loaders return early unless it
            // is open.
            if(conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            
            cmd.Connection = conn;

            Wspolpracujace = true;
        }
        /// <summary>
        /// Reads the whole file into memory and deserializes it; malformed XML throws instead of
        /// falling back to defaults.
        /// </summary>
        private static CUstawienia WczytajUstawienia()
        {
            StringReader reader = new StringReader(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa\Config.xml"));
            XmlSerializer serializer = new XmlSerializer(typeof(CUstawienia));
            return (CUstawienia)serializer.Deserialize(reader);
        }

        public void PrzywrocDomyslneMaterialyWspolpracujace()
        {
            if (conn.State != System.Data.ConnectionState.Open)
                return;

            cmd.CommandText = "SELECT * FROM MaterialyWspolpracujace";
            SQLiteDataReader rd = cmd.ExecuteReader();
            // Each row overwrites the previous one, so the last row wins, and an empty table
            // leaves the fields as they were. Column 0 is the concrete class and column 1 the
            // producer, followed by the sheet and reinforcement columns.
            while (rd.Read())
            {
                ProducentWspolpracujace = Convert.ToString(rd[1]);
                MaterialyWspolpracujace.KlasaBetonu = Convert.ToString(rd[0]);
                MaterialyWspolpracujace.BlachaProfilowaTyp = Convert.ToString(rd[2]);
                MaterialyWspolpracujace.BlachaProfilowaGrubosc = Convert.ToString(rd[3]);
                MaterialyWspolpracujace.KlasaZbrojeniaGlownego = Convert.ToString(rd[4]);
                MaterialyWspolpracujace.SrednicaPretowD1 = Convert.ToString(rd[5]);
                MaterialyWspolpracujace.SrednicaPretowD2 = Convert.ToString(rd[6]);
                MaterialyWspolpracujace.OtulinaZbrojeniaC1 = Convert.ToString(rd[7]);
                MaterialyWspolpracujace.OtulinaZbrojeniaC2 = Convert.ToString(rd[8]);
                MaterialyWspolpracujace.CiezarWlasciwy = Convert.ToString(rd[9]);
            }
            // Closing the reader frees the shared command and connection for the next loader's
            // query.
            rd.Close();
        }
        public void PrzywrocDomyslneMaterialyNiewspolpracujace()
        {
            if (conn.State != System.Data.ConnectionState.Open)
                return;

            cmd.CommandText = "SELECT * FROM MaterialyNiewspolpracujace";
            SQLiteDataReader rd = cmd.ExecuteReader();
            // Same column layout and last-row-wins rule as the other material loader.
            while (rd.Read())
            {
                ProducentNiewspolpracujace = Convert.ToString(rd[1]);
                MaterialyNiewspolpracujace.KlasaBetonu = Convert.ToString(rd[0]);
                MaterialyNiewspolpracujace.BlachaProfilowaTyp = Convert.ToString(rd[2]);
                MaterialyNiewspolpracujace.BlachaProfilowaGrubosc = Convert.ToString(rd[3]);
                MaterialyNiewspolpracujace.KlasaZbrojeniaGlownego = Convert.ToString(rd[4]);
                MaterialyNiewspolpracujace.SrednicaPretowD1 = Convert.ToString(rd[5]);
                MaterialyNiewspolpracujace.SrednicaPretowD2 = Convert.ToString(rd[6]);
                MaterialyNiewspolpracujace.OtulinaZbrojeniaC1 = Convert.ToString(rd[7]);
                MaterialyNiewspolpracujace.OtulinaZbrojeniaC2 = Convert.ToString(rd[8]);
                MaterialyNiewspolpracujace.CiezarWlasciwy = Convert.ToString(rd[9]);
            }
            rd.Close();

        }
        public void PrzywrocDomyslneParametryWspolpracujace()
        {
            if (conn.State != System.Data.ConnectionState.Open)
                return;

            cmd.CommandText = "SELECT * FROM ParametryWspolpracujace";
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // Parameters come from columns 10 to 14, so the table needs at least fifteen
                // columns.
                ParametryWspolpracujace.UgiecieDopuszczalneMontazowe = Convert.ToString(rd[10]);
                ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe = Convert.ToString(rd[11]);
                ParametryWspolpracujace.SGN = Convert.ToString(rd[12]);
                ParametryWspolpracujace.UwzglednijSiatke = (Convert.ToString(rd[13]) == "Tak") ? false : true;
                ParametryWspolpracujace.UwzglednijZbrojenie = (Convert.ToString(rd[14]) == "Tak") ? false : true;
            }
            rd.Close();
        }
        public void PrzywrocDomyslneParametryNiewspolpracujace()
        {
            if (conn.State != System.Data.ConnectionState.Open)
                return;

            cmd.CommandText = "SELECT * FROM ParametryNiewspolpracujace";
            SQLiteDataReader rd = cmd.ExecuteReader();
            // Same column layout and last-row-wins rule as ParametryWspolpracujace.
            while (rd.Read())
            {
                ParametryNiewspolpracujace.UgiecieDopuszczalneMontazowe = Convert.ToString(rd[10]);
                ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe = Convert.ToString(rd[11]);
                ParametryNiewspolpracujace.SGN = Convert.ToString(rd[12]);
                ParametryNiewspolpracujace.UwzglednijSiatke = (Convert.ToString(rd[13]) == "Tak") ? false : true;
                ParametryNiewspolpracujace.UwzglednijZbrojenie = (Convert.ToString(rd[14]) == "Tak") ? false : true;
            }
            rd.Close();
        }

        public void Zapisz()
        {
            // Serializes the shared cached instance, so the saved file reflects the object that
            // Instance returns.
            StringWriter sw = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(CUstawienia));
            serializer.Serialize(sw, Eksport);

            // The folder is created only when the file is missing; CreateDirectory does nothing if
            // the folder already exists.
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa\Config.xml") == false)
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa");

            // Replaces any earlier file with the full XML text.
            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa\Config.xml", sw.ToString());
        }

        /// <summary>
        /// Starts at 1 in the constructor.
        /// </summary>
        public short IloscPrzesel;
        public double CiezarPlytyFazaMontazowa;

        public CMaterialy MaterialyWspolpracujace;
        public CMaterialy MaterialyNiewspolpracujace;
        /// <summary>
        /// Holds an annex display name in the culture used at first run, not an id.
        /// </summary>
        public string WybranyKraj;

        public CParametry ParametryWspolpracujace;
        public CParametry ParametryNiewspolpracujace;

        /// <summary>
        /// Starts true in the constructor.
        /// </summary>
        public bool Wspolpracujace;

        public string Jezyk;

        /// <summary>
        /// Taken from column 1 of the last row of its materials table.
        /// </summary>
        public string ProducentWspolpracujace;
        public string ProducentNiewspolpracujace;

        public CWspolczynniki wspolczynnikiWspolpracujace;

        public CWspolczynniki wspolczynnikiNiewspolpracujace;
    }
}
