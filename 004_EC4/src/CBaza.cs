/*
 * Reads the lookup tables of the EC4.sqlite3 database in the application's base directory and
 * turns each table into a list of plain objects. The constructor opens one connection and binds
 * one shared command to it. Each Pobierz method then sets that command to select every column of
 * one table, walks the reader row by row, copies the columns by position into a new object, closes
 * the reader and returns the list. The connection stays open until a caller closes it;
 * WczytajListyMaterialow does this after filling six static lists.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EC4
{
    /// <summary>
    /// Every Pobierz method maps columns by index, not by name, so each table's column order is
    /// part of the contract. Inserting or reordering a column moves values into the wrong fields or
    /// makes a conversion throw. A NULL in a numeric column also makes its Convert call throw,
    /// which aborts the whole list.
    /// </summary>
    public class CBaza
    {
        /// <summary>
        /// Opened in the constructor and never closed by any instance method here; only
        /// WczytajListyMaterialow closes it. Any other creator of a CBaza has to close it itself.
        /// </summary>
        public SQLiteConnection SQLconnection;
        /// <summary>
        /// One command shared by all Pobierz methods. Each method overwrites CommandText and closes
        /// its reader before returning, so calls on one instance run in sequence, each one
        /// replacing the previous query.
        /// </summary>
        SQLiteCommand com;

        /// <summary>
        /// NoInlining stops the JIT from inlining this member, so each method marked with it keeps
        /// its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CBaza()
        {
            string cs;

            SQLconnection = new SQLiteConnection();
            com = new SQLiteCommand();

            // BaseDirectory is the application's base folder, not the current working directory,
            // so the database file is looked up beside the program whatever directory the process
            // was started from.
            cs = AppDomain.CurrentDomain.BaseDirectory;
            // Path.Combine adds a directory separator only when the base path lacks one, so a
            // BaseDirectory that ends in a separator does not give a doubled separator.
            SQLconnection.ConnectionString = "Data Source=" + System.IO.Path.Combine(cs, "EC4.sqlite3");
            // Opening here means every Pobierz method can run as soon as the object exists. If the
            // open fails, the constructor throws and no instance is returned.
            SQLconnection.Open();
            // The command can only execute once it has a connection; this binding is what lets the
            // methods below call ExecuteReader without further setup.
            com.Connection = SQLconnection;
        }

        /// <summary>
        /// Wczytuje listy materiałów z bazy; wywoływana przed pierwszym CUstawienia.Instance.
        /// </summary>
        public static void WczytajListyMaterialow()
        {
            // A fresh instance, and with it a fresh open connection, is made for this one load and
            // discarded afterwards.
            CBaza baza = new CBaza();
            // Each of the six calls reads its own table and stores the result in a static
            // Instance, so the lists do not depend on each other. The remaining Pobierz methods
            // are not called here.
            CBetonLista.Instance = baza.PobierzBeton();
            CBlachaLista.Instance = baza.PobierzBlachy();
            CKlasaBlachyList.Instance = baza.PobierzKlasaBlachy();
            CStalLista.Instance = baza.PobierzStal();
            CWspolczynnikiLista.Instance = baza.PobierzWspolczynniki();
            CZalacnzikiKrahoweLista.Instance = baza.PobierzZalacznikiKrajowe();
            // Closes the connection the constructor opened, after all six lists have been read.
            baza.SQLconnection.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CBlacha> PobierzBlachy()
        {
            List<CBlacha> LBlacha;
            SQLiteDataReader sqlite_datareader;
            CBlacha blacha;

            LBlacha = new List<CBlacha>();
            // Selects all columns, so the indices used below depend on the physical column order
            // of blacha_stalowa.
            com.CommandText = "select * from blacha_stalowa;";
            // ExecuteReader runs the text just set on the shared command; it must come after
            // CommandText is assigned, or it would run the previous query.
            sqlite_datareader = com.ExecuteReader();

            while (sqlite_datareader.Read())
            {
                blacha = new CBlacha();

                // Convert.ToInt16 throws OverflowException for values above 32767 or below -32768.
                // If a column holds a real number, it rounds to the nearest integer with ties to
                // even, so 2.5 becomes 2 and 3.5 becomes 4.
                blacha.id = Convert.ToInt16(sqlite_datareader[0]);
                blacha.klasa = Convert.ToString(sqlite_datareader[1]);
                blacha.firma = Convert.ToString(sqlite_datareader[2]);
                blacha.h_min = Convert.ToInt16(sqlite_datareader[3]);
                blacha.h_max = Convert.ToInt16(sqlite_datareader[4]);
                blacha.fypd = Convert.ToInt16(sqlite_datareader[5]);
                // Unlike the neighbouring integer columns, ea is read as Int32, so it accepts
                // values beyond the Int16 range.
                blacha.ea = Convert.ToInt32(sqlite_datareader[6]);
                blacha.e = Convert.ToDouble(sqlite_datareader[7]);
                blacha.ezred = Convert.ToInt16(sqlite_datareader[8]);
                blacha.ep = Convert.ToDouble(sqlite_datareader[9]);
                blacha.ctg_fi = Convert.ToDouble(sqlite_datareader[10]);
                blacha.b0 = Convert.ToDouble(sqlite_datareader[11]);
                blacha.br = Convert.ToDouble(sqlite_datareader[12]);
                blacha.hp = Convert.ToInt16(sqlite_datareader[13]);
                blacha.bb = Convert.ToInt16(sqlite_datareader[14]);
                blacha.bs = Convert.ToInt16(sqlite_datareader[15]);
                blacha.turd = Convert.ToDouble(sqlite_datareader[16]);
                // For a numeric column, Convert.ToBoolean gives true for any nonzero value and
                // false for zero.
                blacha.wspolpraca = Convert.ToBoolean(sqlite_datareader[17]);

                LBlacha.Add(blacha);
            }

            // Closing the reader releases the shared command's result set before another method
            // reuses the command.
            sqlite_datareader.Close();
            return LBlacha;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CKlasaBlachy> PobierzKlasaBlachy()
        {
            List<CKlasaBlachy> LKlasaBlachy;
            SQLiteDataReader sqlite_datareader;
            CKlasaBlachy klasablachy;

            LKlasaBlachy = new List<CKlasaBlachy>();
            // The fyd table feeds CKlasaBlachy objects; id_klasy, read from the second column, is
            // stored as given and not checked against any other list.
            com.CommandText = "select * from fyd;";
            sqlite_datareader = com.ExecuteReader();

            while (sqlite_datareader.Read())
            {
                klasablachy = new CKlasaBlachy();

                klasablachy.id = Convert.ToInt16(sqlite_datareader[0]);
                klasablachy.id_klasy = Convert.ToInt16(sqlite_datareader[1]);
                klasablachy.tnom = Convert.ToDouble(sqlite_datareader[2]);
                klasablachy.gp = Convert.ToDouble(sqlite_datareader[3]);
                klasablachy.mcrdPlus = Convert.ToDouble(sqlite_datareader[4]);
                klasablachy.mcrdMinus = Convert.ToDouble(sqlite_datareader[5]);
                klasablachy.rwrd50 = Convert.ToDouble(sqlite_datareader[6]);
                klasablachy.rwrd60 = Convert.ToDouble(sqlite_datareader[7]);
                klasablachy.rwrd160 = Convert.ToDouble(sqlite_datareader[8]);
                klasablachy.mpa = Convert.ToDouble(sqlite_datareader[9]);
                klasablachy.ip = Convert.ToDouble(sqlite_datareader[10]);
                klasablachy.ipe = Convert.ToDouble(sqlite_datareader[11]);
                klasablachy.ap = Convert.ToDouble(sqlite_datareader[12]);
                klasablachy.ape = Convert.ToDouble(sqlite_datareader[13]);

                LKlasaBlachy.Add(klasablachy);
            }
            sqlite_datareader.Close();

            return LKlasaBlachy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CBeton> PobierzBeton()
        {
            List<CBeton> LBeton;
            SQLiteDataReader sqlite_datareader;
            CBeton beton;

            LBeton = new List<CBeton>();
            // Integer columns of Beton (fgcube, fck, ecm) go through Int16, so a stored value
            // above 32767 throws instead of loading.
            com.CommandText = "select * from Beton;";
            sqlite_datareader = com.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                beton = new CBeton();

                beton.id = Convert.ToInt16(sqlite_datareader[0]);
                beton.klasa = Convert.ToString(sqlite_datareader[1]);
                beton.fgcube = Convert.ToInt16(sqlite_datareader[2]);
                beton.fck = Convert.ToInt16(sqlite_datareader[3]);
                beton.fctk = Convert.ToDouble(sqlite_datareader[4]);
                beton.fctm = Convert.ToDouble(sqlite_datareader[5]);
                beton.fcd = Convert.ToDouble(sqlite_datareader[6]);
                beton.fctd = Convert.ToDouble(sqlite_datareader[7]);
                beton.ecm = Convert.ToInt16(sqlite_datareader[8]);

                LBeton.Add(beton);
            }
            sqlite_datareader.Close();

            return LBeton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CZalacznikiKrajowe> PobierzZalacznikiKrajowe()
        {
            // CommandText is set before the reader variable is declared; only its assignment
            // before ExecuteReader matters.
            List<CZalacznikiKrajowe> LZalaczniki = new List<CZalacznikiKrajowe>();
            com.CommandText = "select * from zalacznikiKrajowe;";
            SQLiteDataReader sqlite_datareader;
            CZalacznikiKrajowe zalacz;

            sqlite_datareader = com.ExecuteReader();

            while (sqlite_datareader.Read())
            {
                zalacz = new CZalacznikiKrajowe();

                zalacz.id = Convert.ToInt16(sqlite_datareader[0]);
                // The three name columns are copied as strings side by side; nothing here picks
                // one of them.
                zalacz.nazwaPL = Convert.ToString(sqlite_datareader[1]);
                zalacz.nazwaEN = Convert.ToString(sqlite_datareader[2]);
                zalacz.nazwaFR = Convert.ToString(sqlite_datareader[3]);

                LZalaczniki.Add(zalacz);
            }
            sqlite_datareader.Close();

            return LZalaczniki;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CWspolczynniki> PobierzWspolczynniki()
        {
            List<CWspolczynniki> LWspolczynniki;
            SQLiteDataReader sqlite_datareader;
            CWspolczynniki wspolczynnikiObj;

            LWspolczynniki = new List<CWspolczynniki>();
            com.CommandText = "select * from wspolczynniki_materialowe;";
            sqlite_datareader = com.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                wspolczynnikiObj = new CWspolczynniki();
                // The id comes from the last column, index 12, while indices 0 to 11 fill the
                // factors in order. The table's key therefore sits in the thirteenth column, not
                // the first.
                wspolczynnikiObj.id = Convert.ToInt32(sqlite_datareader[12]);
                wspolczynnikiObj.wspolczynnikMaterialowy = Convert.ToDouble(sqlite_datareader[0]);
                wspolczynnikiObj.wspolczynnikMaterialowyDoStali = Convert.ToDouble(sqlite_datareader[1]);
                wspolczynnikiObj.wsploczynnikBezpieczenstwaDlaBetonu = Convert.ToDouble(sqlite_datareader[2]);
                wspolczynnikiObj.wsploczynnikDlaRozwarstwienia = Convert.ToDouble(sqlite_datareader[3]);
                wspolczynnikiObj.wspolczynnikObciazeniaStale = Convert.ToDouble(sqlite_datareader[4]);
                wspolczynnikiObj.wspolczynnikObciazeniaStaleOgien = Convert.ToDouble(sqlite_datareader[5]);
                // The property name differs in spelling from the matching Ogien property below;
                // both are filled from consecutive columns 6 and 7.
                wspolczynnikiObj.wspolczynnikObciazeniaZmianne = Convert.ToDouble(sqlite_datareader[6]);
                wspolczynnikiObj.wspolczynnikObciazeniaZmienneOgien = Convert.ToDouble(sqlite_datareader[7]);
                wspolczynnikiObj.wspolczynnikObciazeniaSnieg = Convert.ToDouble(sqlite_datareader[8]);
                wspolczynnikiObj.wspolczynnikObciazeniaSniegOgien = Convert.ToDouble(sqlite_datareader[9]);
                wspolczynnikiObj.wspolczynnikObciazeniaWiatr = Convert.ToDouble(sqlite_datareader[10]);
                wspolczynnikiObj.wspolczynnikObciazeniaWiatrOgien = Convert.ToDouble(sqlite_datareader[11]);

                LWspolczynniki.Add(wspolczynnikiObj);
            }
            sqlite_datareader.Close();

            return LWspolczynniki;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CWspolczynnikiWinklera> PobierzWspolczynnikiWinklera()
        {
            List<CWspolczynnikiWinklera> LWspolczynnikiWinklera;
            SQLiteDataReader sqlite_datareader;
            CWspolczynnikiWinklera winklerObj;

            LWspolczynnikiWinklera = new List<CWspolczynnikiWinklera>();
            // winkler_promienie rows become CWspolczynnikiWinklera objects built from columns 2 to
            // 11 only.
            com.CommandText = "select * from winkler_promienie;";
            sqlite_datareader = com.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                winklerObj = new CWspolczynnikiWinklera();
                // Columns 0 and 1 are not read and no id is assigned; the ten values come in pairs
                // with _s and _z suffixes.
                winklerObj.md_plus_s = Convert.ToDouble(sqlite_datareader[2]);
                winklerObj.md_plus_z = Convert.ToDouble(sqlite_datareader[3]);
                winklerObj.md_minus_s = Convert.ToDouble(sqlite_datareader[4]);
                winklerObj.md_minus_z = Convert.ToDouble(sqlite_datareader[5]);
                winklerObj.fa_s = Convert.ToDouble(sqlite_datareader[6]);
                winklerObj.fa_z = Convert.ToDouble(sqlite_datareader[7]);
                winklerObj.fb_s = Convert.ToDouble(sqlite_datareader[8]);
                winklerObj.fb_z = Convert.ToDouble(sqlite_datareader[9]);
                winklerObj.u_fin_s = Convert.ToDouble(sqlite_datareader[10]);
                winklerObj.u_fin_z = Convert.ToDouble(sqlite_datareader[11]);

                LWspolczynnikiWinklera.Add(winklerObj);
            }
            sqlite_datareader.Close();

            return LWspolczynnikiWinklera;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSiatka> PobierzSiatke()
        {
            List<CSiatka> LSiatka;
            SQLiteDataReader sqlite_datareader;
            // Unlike the material tables, siatka supplies no id column. The ids are made here from
            // a counter instead.
            int counter = 1;
            CSiatka siatkaObj;

            LSiatka = new List<CSiatka>();
            com.CommandText = "select * from siatka;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                siatkaObj = new CSiatka();
                // The post-increment gives the first row id 1, the second id 2, and so on. The
                // query has no ORDER BY, so these ids follow whatever order SQLite returns the
                // rows in.
                siatkaObj.id = counter++;
                siatkaObj.name = Convert.ToString(sqlite_datareader[0]);
                siatkaObj.diameter = Convert.ToDouble(sqlite_datareader[1]);
                // value goes through Int16 while the other numeric fields are doubles, so a
                // fractional value here is rounded, for example 7.5 becomes 8.
                siatkaObj.value = Convert.ToInt16(sqlite_datareader[2]);
                siatkaObj.weight = Convert.ToDouble(sqlite_datareader[3]);

                LSiatka.Add(siatkaObj);
            }
            sqlite_datareader.Close();

            return LSiatka;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CStal> PobierzStal()
        {
            List<CStal> LStal = new List<CStal>();
            // The stal table maps to CStal with four fields: id, klasa, fyk as Int16 and fyd as a
            // double.
            com.CommandText = "select * from stal;";
            SQLiteDataReader sqlite_datareader;
            CStal stalObj;

            sqlite_datareader = com.ExecuteReader();

            while (sqlite_datareader.Read())
            {
                stalObj = new CStal();

                stalObj.id = Convert.ToInt16(sqlite_datareader[0]);
                stalObj.klasa = Convert.ToString(sqlite_datareader[1]);
                stalObj.fyk = Convert.ToInt16(sqlite_datareader[2]);
                stalObj.fyd = Convert.ToDouble(sqlite_datareader[3]);

                LStal.Add(stalObj);
            }
            sqlite_datareader.Close();

            return LStal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CS3_4> PobierzS3_4()
        {
            List<CS3_4> LScianki;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CS3_4 s3et4Obj;

            LScianki = new List<CS3_4>();
            // Rows of SCSiAN become CS3_4 objects whose ids are counted from 1, as in
            // PobierzSiatke.
            com.CommandText = "select * from SCSiAN;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                s3et4Obj = new CS3_4();
                // The id is taken before the counter is raised at the end of the loop, so three
                // rows get ids 1, 2 and 3.
                s3et4Obj.id = counter;
                // temperature is the first column and goes through Int16, so a real value is
                // rounded and one beyond 32767 throws.
                s3et4Obj.temperature = Convert.ToInt16(sqlite_datareader[0]);
                s3et4Obj.kya = Convert.ToDouble(sqlite_datareader[1]);
                s3et4Obj.kys = Convert.ToDouble(sqlite_datareader[2]);
                s3et4Obj.kyc = Convert.ToDouble(sqlite_datareader[3]);

                LScianki.Add(s3et4Obj);

                counter++;
            }
            sqlite_datareader.Close();

            return LScianki;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSD1> PobierzD1()
        {
            List<CSD1> sqlErgflam;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CSD1 d1Obj;

            sqlErgflam = new List<CSD1>();
            // SDERGFLAM rows become CSD1 objects: the concrete type string plus six doubles, a0 to
            // a5, in column order.
            com.CommandText = "select * from SDERGFLAM;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                d1Obj = new CSD1();

                // The counter gives positional ids starting at 1, not a key from the table.
                d1Obj.id = counter;
                d1Obj.concreteType = Convert.ToString(sqlite_datareader[0]);
                d1Obj.a0 = Convert.ToDouble(sqlite_datareader[1]);
                d1Obj.a1 = Convert.ToDouble(sqlite_datareader[2]);
                d1Obj.a2 = Convert.ToDouble(sqlite_datareader[3]);
                d1Obj.a3 = Convert.ToDouble(sqlite_datareader[4]);
                d1Obj.a4 = Convert.ToDouble(sqlite_datareader[5]);
                d1Obj.a5 = Convert.ToDouble(sqlite_datareader[6]);

                sqlErgflam.Add(d1Obj);

                counter++;
            }
            sqlite_datareader.Close();

            return sqlErgflam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSD2> PobierzD2()
        {
            List<CSD2> sqlErgstrek;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CSD2 d2Obj;

            sqlErgstrek = new List<CSD2>();
            // SDERGSTREK rows add a second string, steelPart, at index 2, so the b coefficients
            // start at index 3 rather than 2.
            com.CommandText = "select * from SDERGSTREK;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                d2Obj = new CSD2();

                d2Obj.id = counter;
                d2Obj.concreteType = Convert.ToString(sqlite_datareader[0]);
                // id_oo is the table's own integer from column 1, kept apart from the positional
                // id set above.
                d2Obj.id_oo = Convert.ToInt16(sqlite_datareader[1]);
                d2Obj.steelPart = Convert.ToString(sqlite_datareader[2]);
                d2Obj.b0 = Convert.ToDouble(sqlite_datareader[3]);
                d2Obj.b1 = Convert.ToDouble(sqlite_datareader[4]);
                d2Obj.b2 = Convert.ToDouble(sqlite_datareader[5]);
                d2Obj.b3 = Convert.ToDouble(sqlite_datareader[6]);
                d2Obj.b4 = Convert.ToDouble(sqlite_datareader[7]);

                sqlErgstrek.Add(d2Obj);

                counter++;
            }
            sqlite_datareader.Close();

            return sqlErgstrek;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSD3> PobierzD3()
        {
            List<CSD3> sqlErgprocd;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CSD3 d3Obj;

            sqlErgprocd = new List<CSD3>();
            // SDERGPROCD rows carry concreteType and id_oo followed by six coefficients, c0 to c5,
            // at indices 2 to 7.
            com.CommandText = "select * from SDERGPROCD;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                d3Obj = new CSD3();

                d3Obj.id = counter;
                d3Obj.concreteType = Convert.ToString(sqlite_datareader[0]);
                d3Obj.id_oo = Convert.ToInt16(sqlite_datareader[1]);
                d3Obj.c0 = Convert.ToDouble(sqlite_datareader[2]);
                d3Obj.c1 = Convert.ToDouble(sqlite_datareader[3]);
                d3Obj.c2 = Convert.ToDouble(sqlite_datareader[4]);
                d3Obj.c3 = Convert.ToDouble(sqlite_datareader[5]);
                d3Obj.c4 = Convert.ToDouble(sqlite_datareader[6]);
                d3Obj.c5 = Convert.ToDouble(sqlite_datareader[7]);

                // Raising the counter before Add changes nothing, because the id was already
                // copied into the object.
                counter++;

                sqlErgprocd.Add(d3Obj);
            }
            sqlite_datareader.Close();

            return sqlErgprocd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSD4> PobierzD4()
        {
            List<CSD4> sqlErgprock;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CSD4 d4Obj;

            sqlErgprock = new List<CSD4>();
            // SDERGPROCK rows have one coefficient fewer than SDERGPROCD: d0 to d4 at indices 2 to
            // 6.
            com.CommandText = "select * from SDERGPROCK;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                d4Obj = new CSD4();

                // Same counter scheme as the other SD tables: ids run 1, 2, 3 in read order.
                d4Obj.id = counter;
                d4Obj.concreteType = Convert.ToString(sqlite_datareader[0]);
                d4Obj.id_oo = Convert.ToInt16(sqlite_datareader[1]);
                d4Obj.d0 = Convert.ToDouble(sqlite_datareader[2]);
                d4Obj.d1 = Convert.ToDouble(sqlite_datareader[3]);
                d4Obj.d2 = Convert.ToDouble(sqlite_datareader[4]);
                d4Obj.d3 = Convert.ToDouble(sqlite_datareader[5]);
                d4Obj.d4 = Convert.ToDouble(sqlite_datareader[6]);

                sqlErgprock.Add(d4Obj);

                counter++;
            }
            sqlite_datareader.Close();

            return sqlErgprock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CSD7> PobierzD7()
        {
            List<CSD7> sqlErgprod;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            CSD7 d7Obj;

            sqlErgprod = new List<CSD7>();
            // SDERGPROD rows pair a parameter name with two ranges: minConcave and maxConcave,
            // then min and max.
            com.CommandText = "select * from SDERGPROD;";
            sqlite_datareader = com.ExecuteReader();
            counter = 1;
            while (sqlite_datareader.Read())
            {
                d7Obj = new CSD7();

                d7Obj.id = counter;
                // param is kept as text; the four bounds after it are doubles.
                d7Obj.param = Convert.ToString(sqlite_datareader[0]);
                d7Obj.minConcave = Convert.ToDouble(sqlite_datareader[1]);
                d7Obj.maxConcave = Convert.ToDouble(sqlite_datareader[2]);
                d7Obj.min = Convert.ToDouble(sqlite_datareader[3]);
                d7Obj.max = Convert.ToDouble(sqlite_datareader[4]);

                // The id was already set from the counter, so incrementing here before Add gives
                // the same ids as incrementing after it.
                counter++;

                sqlErgprod.Add(d7Obj);
            }
            sqlite_datareader.Close();

            return sqlErgprod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<COdpornoscOgniowa> PobierzOdpornoscOgniowa()
        {
            List<COdpornoscOgniowa> LResistance;
            SQLiteDataReader sqlite_datareader;
            int counter = 1;
            COdpornoscOgniowa resistanceObj;

            // CommandText is assigned before the list is created; the order does not matter,
            // because only ExecuteReader depends on the text.
            com.CommandText = "select * from odpornosc_ogniowa;";
            LResistance = new List<COdpornoscOgniowa>();
            sqlite_datareader = com.ExecuteReader();

            counter = 1;
            while (sqlite_datareader.Read())
            {
                resistanceObj = new COdpornoscOgniowa();
                // Only the first column is read, as an Int16 time. The id is positional, so a
                // table of 4 rows gives ids 1 to 4 whatever the stored times are.
                resistanceObj.id = counter++;
                resistanceObj.time = Convert.ToInt16(sqlite_datareader[0]);
                LResistance.Add(resistanceObj);
            }
            // As in every method here, the reader is closed before returning so the shared command
            // can run its next query.
            sqlite_datareader.Close();

            return LResistance;
        }
    }
}
