/*
 * Builds a slab design report with MigraDoc and saves it as PDF or RTF. GenerujRaport is the only
 * public entry point. It sets fonts and styles, then adds everything in one fixed order to a
 * single section: a header frame, assumptions, materials, geometry, loads, static results, graphs,
 * design results and a material take-off. Two helpers turn string data into tables. DodajTabele
 * takes a 2D array and can size columns by proportion, and DodajTabeleZListy takes a list of rows
 * whose first row can be a bold bordered header. ZestawienieObciazen builds those row lists from
 * the loads on each span. Most factors and limits come from one of two settings groups in
 * EC4.CUstawienia.Instance, chosen by strop.wspolpracujace.
 */
using EC4CS.Security;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Fonts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EC4CS.Raporty
{
    /// <summary>
    /// Holds no fields of its own. Every method works only on its parameters, the global font
    /// settings and the settings singleton, so each call builds a fresh Document.
    /// </summary>
    static class CDokument
    {
        /// <summary>
        /// Adds a table to sekcja with one row per first index of dane and one column per second
        /// index, and returns it. Without proporcje every column gets szerokosc divided by the
        /// column count. With proporcje, column k gets szerokosc * proporcje[k] / sum(proporcje).
        /// For example, szerokosc 400 and proporcje {2,1,1} give a unit of 100 and columns of 200,
        /// 100 and 100. proporcje must have at least as many entries as dane has columns. A dane
        /// with zero rows still gets its columns but no rows.
        /// </summary>
        static Table DodajTabele(Section sekcja, string[,] dane, double szerokosc, double[] proporcje = null)
        {
            Table tabela = sekcja.AddTable();
            int kolumny = dane.GetLength(1);
            // When there are no proportions the sum equals the column count, so jednostka is
            // already the equal column width.
            double suma = proporcje == null ? kolumny : proporcje.Sum();
            double jednostka = szerokosc / suma;
            for (int k = 0; k < kolumny; k++)
            {
                if (proporcje != null)
                {
                    tabela.AddColumn(jednostka * proporcje[k]);
                }
                else
                {
                    tabela.AddColumn(jednostka);
                }
            }
            // Rows and cells are filled in array order, so dane[w, k] lands in row w, column k.
            for (int w = 0; w < dane.GetLength(0); w++)
            {
                Row wiersz = tabela.AddRow();
                for (int k = 0; k < kolumny; k++)
                {
                    wiersz.Cells[k].AddParagraph(dane[w, k]);
                    // Gives every row 1 point of paragraph spacing above and below, which keeps
                    // rows from looking cramped.
                    wiersz.Format.SpaceAfter = 1;
                    wiersz.Format.SpaceBefore = 1;
                }
            }
            return tabela;
        }

        /// <summary>
        /// Adds a table of equal-width columns, szerokosc / kolumny each, and fills one row per
        /// array in data. Each array must hold at least kolumny strings; any extra entries are
        /// ignored. naglowek does two things at once: it sets 0.25 borders on the whole table and
        /// makes the cells of row 0 bold. With naglowek false the table gets no borders here and
        /// its first row looks like the others.
        /// </summary>
        static Table DodajTabeleZListy(Section sekcja, IList<string[]> data, int kolumny, double szerokosc, bool naglowek = true)
        {
            Table tabela = sekcja.AddTable();
            double szerokoscKolumny = szerokosc / kolumny;
            for (int k = 0; k < kolumny; k++)
            {
                tabela.AddColumn(szerokoscKolumny);
            }
            if (naglowek)
            {
                tabela.Borders.Width = 0.25;
            }
            // Each list entry becomes one row, and each row's cells are filled from left to right.
            for (int w = 0; w < data.Count(); w++)
            {
                Row wiersz = tabela.AddRow();
                for (int k = 0; k < kolumny; k++)
                {
                    string tekst = data[w][k];
                    Paragraph akapit = wiersz.Cells[k].AddParagraph(tekst);
                    wiersz.Format.SpaceAfter = 1;
                    wiersz.Format.SpaceBefore = 1;
                    // Only the first row counts as the header, and only when naglowek is set.
                    if (naglowek && w == 0)
                    {
                        akapit.Format.Font.Bold = true;
                    }
                }
            }
            return tabela;
        }

        /// <summary>
        /// Extension used on the result strings. An empty stary returns the text unchanged, because
        /// string.Replace throws ArgumentException when its oldValue is empty.
        /// </summary>
        static string Zamien(this string tekst, string stary, string nowy)
        {
            return stary == "" ? tekst : tekst.Replace(stary, nowy);
        }

        /// <summary>
        /// Returns a header row of six captions followed by one row per load of the given kind.
        /// Spans are walked in order and loads within each span in order. The result always has at
        /// least the header row, so callers can pass it straight to DodajTabeleZListy with 6
        /// columns.
        /// </summary>
        static List<string[]> ZestawienieObciazen(EC4.CStrop strop, string rodzaj)
        {
            List<string[]> lista = new List<string[]>();
            lista.Add(new string[] { EC4.Strings.Przeslo, EC4.Strings.Typ, "Q1 [kN/m2]", "Q2 [kN/m2]", "X1 [m]", "X2 [m]" });
            for (int p = 0; p < strop.przesla.Count; p++)
            {
                for (int o = 0; o < strop.przesla[p].obciazenia.Count; o++)
                {
                    // A load is listed only if its rodzaj matches exactly and its NR_label is not
                    // empty; loads without a label are skipped.
                    if ((strop.przesla[p].obciazenia[o].rodzaj == rodzaj) && (strop.przesla[p].obciazenia[o].NR_label != ""))
                    {
                        string[] wiersz = new string[6];
                        string typ = "";
                        // Spans are shown 1-based, so the span at index 0 prints as "1".
                        wiersz[0] = Convert.ToString(p + 1);
                        // Concentrated loads show only Q1 and X1, with "-" in the Q2 and X2
                        // columns. Distributed loads show all four values.
                        if (strop.przesla[p].obciazenia[o].skupione)
                        {
                            typ = EC4.Strings.LoadConcentrated;
                        }
                        else
                        {
                            typ = EC4.Strings.LoadUniform;
                        }
                        wiersz[1] = typ;
                        // N3 gives three decimals with the current culture's separators, for
                        // example 2.5 becomes "2.500" under an invariant-like culture.
                        wiersz[2] = string.Format("{0:N3}", strop.przesla[p].obciazenia[o].Q1);
                        if (strop.przesla[p].obciazenia[o].skupione)
                        {
                            wiersz[3] = "-";
                        }
                        else
                        {
                            wiersz[3] = string.Format("{0:N3}", strop.przesla[p].obciazenia[o].Q2);
                        }
                        wiersz[4] = string.Format("{0:N3}", strop.przesla[p].obciazenia[o].X1);
                        if (strop.przesla[p].obciazenia[o].skupione)
                        {
                            wiersz[5] = "-";
                        }
                        else
                        {
                            wiersz[5] = string.Format("{0:N3}", strop.przesla[p].obciazenia[o].X2);
                        }
                        lista.Add(wiersz);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Builds the whole report and writes it to sciezka. ileSil gives a count for each load
        /// kind, and a load table is printed only when that count is positive. wyniki is read by
        /// position: entries 0 to 7 are design results. When strop.rei &gt; 30, entries 8 to 10 are
        /// fire results and 11 to 18 are quantities; otherwise 9 to 16 are quantities. poprawnie
        /// picks the colored verdict line. Exceptions thrown before the final try block, such as a
        /// short wyniki list, reach the caller.
        /// </summary>
        public static void GenerujRaport(string sciezka, string autor, string tytul, Action<string> OpenPrintedDoc, string biuro, EC4.CStrop strop, Func<string, int> ileSil, bool poprawnie, List<string> wyniki, bool rtf)
        {
            // PdfSharp font settings are process-wide. The ??= means the first CCzcionki resolver
            // is kept for all later reports.
            GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            GlobalFontSettings.FallbackFontResolver ??= new CCzcionki();
            Document dokument = new Document();
            // Works on a clone so the document's default page setup is left alone. The clone is
            // given to the section further down, and its margins are in points.
            PageSetup strona = dokument.DefaultPageSetup.Clone();
            strona.LeftMargin = 50;
            strona.RightMargin = 50;
            strona.TopMargin = 36;
            strona.BottomMargin = 36;
            strona.PageFormat = PageFormat.A4;
            dokument.Info.Author = autor;
            dokument.Info.Title = tytul;
            // Sets up the document's base style, 10 pt in the font named by the table entry.
            Style styl = dokument.Styles[StringTable.Get(898)] ?? new Style();
            styl.Font.Name = StringTable.Get(914);
            styl.Font.Size = 10;
            // First heading style: 12 pt bold with 6 pt spacing above and below.
            Style naglowek = dokument.Styles[StringTable.Get(928)] ?? new Style();
            naglowek.Font.Name = StringTable.Get(948);
            naglowek.Font.Size = 12;
            naglowek.Font.Bold = true;
            naglowek.ParagraphFormat.PageBreakBefore = false;
            naglowek.ParagraphFormat.SpaceBefore = 6;
            naglowek.ParagraphFormat.SpaceAfter = 6;
            // The naglowek variable is reused for a second heading style, 10 pt bold with 18 pt
            // spacing, so the first style's settings are already final at this point.
            naglowek = dokument.Styles[StringTable.Get(962)] ?? new Style();
            naglowek.Font.Name = StringTable.Get(982);
            naglowek.Font.Size = 10;
            naglowek.Font.Bold = true;
            naglowek.ParagraphFormat.PageBreakBefore = false;
            naglowek.ParagraphFormat.SpaceBefore = 18;
            naglowek.ParagraphFormat.SpaceAfter = 18;
            // Usable width is page width minus both margins, and every table and image below is
            // sized from it. For example, a 595 pt page gives 495 pt and a cwiartka of 123.75 pt.
            float szerokosc = (float)strona.PageWidth - (float)strona.LeftMargin - (float)strona.RightMargin;
            float cwiartka = szerokosc / 4f;
            Section sekcja = dokument.AddSection();
            sekcja.PageSetup = strona;
            // Shaded header frame of two half-width columns. Row one holds the office and the
            // author, row two the date and the project title.
            Table ramka = sekcja.AddTable();
            ramka.Borders.Width = 0.25;
            ramka.Shading.Color = new Color(238, 236, 225);
            ramka.AddColumn(2f * cwiartka);
            ramka.AddColumn(2f * cwiartka);
            Row wiersz = ramka.AddRow();
            Paragraph biuroAkapit = wiersz.Cells[0].AddParagraph(EC4.Strings.DesignOffice + StringTable.Get(996) + biuro);
            biuroAkapit.Format.SpaceBefore = 15;
            biuroAkapit.Format.LeftIndent = 5;
            biuroAkapit.Format.SpaceAfter = 15;
            Paragraph autorAkapit = wiersz.Cells[1].AddParagraph(EC4.Strings.AuthorName + StringTable.Get(1002) + autor);
            autorAkapit.Format.SpaceBefore = 15;
            autorAkapit.Format.LeftIndent = 5;
            autorAkapit.Format.SpaceAfter = 15;
            Row drugiWiersz = ramka.AddRow();
            Cell komorkaDaty = drugiWiersz.Cells[0];
            string etykietaDaty = EC4.Strings.Date;
            string separatorDaty = StringTable.Get(1008);
            // Prints only the date part of the current local time, in the current culture's short
            // date pattern.
            Paragraph dataAkapit = komorkaDaty.AddParagraph(etykietaDaty + separatorDaty + DateTime.Now.Date.ToShortDateString());
            dataAkapit.Format.SpaceBefore = 15;
            dataAkapit.Format.LeftIndent = 5;
            dataAkapit.Format.SpaceAfter = 15;
            Paragraph projektAkapit = drugiWiersz.Cells[1].AddParagraph(EC4.Strings.ProjectName + StringTable.Get(1016) + tytul);
            projektAkapit.Format.SpaceBefore = 15;
            projektAkapit.Format.LeftIndent = 5;
            projektAkapit.Format.SpaceAfter = 15;
            sekcja.AddParagraph(EC4.Strings.Wymiarowanie + StringTable.Get(1022)).Style = StringTable.Get(1028);
            sekcja.AddParagraph(EC4.Strings.Zalozenia + StringTable.Get(1048)).Style = StringTable.Get(1054);
            // The calculation mode line and the explanatory paragraph that follows both depend on
            // strop.wspolpracujace.
            sekcja.AddParagraph(EC4.Strings.Count_mode + StringTable.Get(1074) + (strop.wspolpracujace ? EC4.Strings.Cooperating : EC4.Strings.NotCooperating) + StringTable.Get(1082)).Style = StringTable.Get(1088);
            if (strop.wspolpracujace)
            {
                sekcja.AddParagraph(EC4.Strings.StropyZespoloneText);
            }
            else
            {
                sekcja.AddParagraph(EC4.Strings.SzalunkiTraconeText);
            }
            sekcja.AddParagraph(StringTable.Get(1108) + EC4.Strings.SteelSheet).Style = StringTable.Get(1122);
            // Steel sheet data: producer, class with its design value, and nominal thickness, in
            // two equal columns.
            string[,] tabela = new string[3, 2]
            {
                { EC4.Strings.SteelSheetProducent, strop.Blacha.firma },
                { EC4.Strings.Type, string.Concat(new object[] { strop.Blacha.klasa, StringTable.Get(1142), strop.Blacha.fypd, StringTable.Get(1164) }) },
                { EC4.Strings.SteelSheetThicknes, strop.KlasaBlachy.tnom + StringTable.Get(1176) }
            };
            DodajTabele(sekcja, tabela, szerokosc);
            sekcja.AddParagraph(StringTable.Get(1186) + EC4.Strings.Reinforcement).Style = StringTable.Get(1200);
            // The steel row shows fyk divided by the material factor for the current mode, rounded
            // to 2 decimals, followed by the factor itself. For example, fyk 500 with factor 1.15
            // gives 434.78.
            tabela = new string[6, 2]
            {
                { EC4.Strings.Steel, string.Concat(new object[] { strop.Stal.klasa, StringTable.Get(1220), System.Math.Round(strop.Stal.fyk / (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikMaterialowyDoStali : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikMaterialowyDoStali), 2), StringTable.Get(1240), System.Math.Round(strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikMaterialowyDoStali : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikMaterialowyDoStali, 2) }) },
                { EC4.Strings.ConcreteWeight, StringTable.Get(1264) },
                { EC4.Strings.Rod_diameter_in_concrete, StringTable.Get(1290) + strop.srednicaPretaWFaldzie + StringTable.Get(1304) },
                { EC4.Strings.Rod_diameter, StringTable.Get(1314) + strop.srednicaPretaNadPodpora + StringTable.Get(1328) },
                { EC4.Strings.Coating_bottom, StringTable.Get(1338) + strop.otulinaDolna + StringTable.Get(1352) },
                { EC4.Strings.Coating_top, StringTable.Get(1362) + strop.otulinaGorna + StringTable.Get(1376) }
            };
            DodajTabele(sekcja, tabela, szerokosc);
            sekcja.AddParagraph(StringTable.Get(1386) + EC4.Strings.Beton).Style = StringTable.Get(1400);
            // The concrete row works the same way with fck and the concrete factor. For example,
            // fck 25 with factor 1.4 gives 17.86. The unit weight also comes from the settings
            // group of the current mode.
            tabela = new string[2, 2]
            {
                { EC4.Strings.Concrete, string.Concat(new object[] { strop.Beton.klasa, StringTable.Get(1420), System.Math.Round(strop.Beton.fck / (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu), 2), StringTable.Get(1440), System.Math.Round(strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu, 2) }) },
                { EC4.Strings.ConcreteWeight, (strop.wspolpracujace ? EC4.CUstawienia.Instance.MaterialyWspolpracujace.CiezarWlasciwy : EC4.CUstawienia.Instance.MaterialyNiewspolpracujace.CiezarWlasciwy) + StringTable.Get(1464) }
            };
            DodajTabele(sekcja, tabela, szerokosc);
            sekcja.AddParagraph(StringTable.Get(1480) + EC4.Strings.Zalozenia).Style = StringTable.Get(1494);
            // Each of the three standards is chosen by comparing WybranyKraj with two table
            // entries. The first match gives the specific standard string, the second match gives
            // an empty cell, and any other country gets the EN string.
            string normaBetonu = string.Empty;
            if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1514))
            {
                normaBetonu = EC4.Strings.PNEN3;
            }
            else if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1530))
            {
                normaBetonu = "";
            }
            else
            {
                normaBetonu = EC4.Strings.EN3;
            }
            string normaZespolona = string.Empty;
            if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1556))
            {
                normaZespolona = EC4.Strings.PNEN4;
            }
            else if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1572))
            {
                normaZespolona = "";
            }
            else
            {
                normaZespolona = EC4.Strings.EN1;
            }
            string normaPozarowa = string.Empty;
            if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1598))
            {
                normaPozarowa = EC4.Strings.PNEN42;
            }
            else if (EC4.CUstawienia.Instance.WybranyKraj == StringTable.Get(1614))
            {
                normaPozarowa = "";
            }
            else
            {
                normaPozarowa = EC4.Strings.EN2;
            }
            // Rows two and three have empty labels, so the three standard lines read as one entry
            // under ObliczZgodne. Deflection limits come from the settings group of the current
            // mode.
            tabela = new string[7, 2]
            {
                { EC4.Strings.ObliczZgodne, normaBetonu },
                { "", normaZespolona },
                { "", normaPozarowa },
                { EC4.Strings.Zalacznik, EC4.CUstawienia.Instance.WybranyKraj },
                { StringTable.Get(1640), StringTable.Get(1646) },
                { EC4.Strings.UgieciaDopuszczalneFazaMontazowa, StringTable.Get(1652) + (strop.wspolpracujace ? EC4.CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneMontazowe : EC4.CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneMontazowe) },
                { EC4.Strings.UgieciaDopuszczalneFazaUzytkowa, StringTable.Get(1664) + (strop.wspolpracujace ? EC4.CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe : EC4.CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe) }
            };
            DodajTabele(sekcja, tabela, szerokosc);
            sekcja.AddPageBreak();
            sekcja.AddParagraph(StringTable.Get(1676) + EC4.Strings.GeometriaPlyty).Style = StringTable.Get(1690);
            // The file name of the cross-section drawing reads the span count and the mode from
            // the global settings, not from strop. More than one span picks the first schema name.
            // In the other mode the sheet id is left out of the name.
            string nazwaRysunku = "", rodzajSchematu = "";
            if (EC4.CUstawienia.Instance.IloscPrzesel > 1)
            {
                rodzajSchematu = StringTable.Get(1710);
            }
            else
            {
                rodzajSchematu = StringTable.Get(1716);
            }
            if (EC4.CUstawienia.Instance.Wspolpracujace)
            {
                nazwaRysunku = string.Concat(new string[]
                {
                    strop.Blacha.id.ToString(),
                    StringTable.Get(1722),
                    strop.iloscPretow.ToString(),
                    StringTable.Get(1728),
                    rodzajSchematu,
                    StringTable.Get(1734)
                });
            }
            else
            {
                nazwaRysunku = string.Concat(new string[]
                {
                    StringTable.Get(1742),
                    strop.iloscPretow.ToString(),
                    StringTable.Get(1752),
                    rodzajSchematu,
                    StringTable.Get(1758)
                });
            }
            // The drawing is loaded from the application's base directory, centred, and scaled to
            // 60% of the usable width.
            string sciezkaRysunku = AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(1766) + nazwaRysunku + StringTable.Get(1780);
            Image rysunek = sekcja.AddImage(sciezkaRysunku);
            rysunek.Left = ShapePosition.Center;
            rysunek.Width = szerokosc * 0.6;
            // Depth above the sheet is the slab thickness times 10 minus the sheet height hp. For
            // example, 12 gives 120, and with hp 60 that leaves 60.
            double gruboscNadBlacha = Convert.ToDouble(strop.GruboscPlytyStropowej) * 10 - strop.Blacha.hp;
            // The geometry line ends with the moment of inertia, which is the mean of I1 and I2
            // rounded to 2 decimals. For example, I1 800 and I2 600 give 700.
            sekcja.AddParagraph(string.Concat(new object[]
            {
                StringTable.Get(1792),
                strop.GruboscPlytyStropowej,
                StringTable.Get(1804),
                strop.Blacha.bs,
                StringTable.Get(1828),
                strop.Blacha.bb,
                StringTable.Get(1852),
                strop.Blacha.b0,
                StringTable.Get(1876),
                strop.Blacha.br,
                StringTable.Get(1900),
                strop.Blacha.hp,
                StringTable.Get(1924),
                gruboscNadBlacha,
                StringTable.Get(1948),
                EC4.Strings.MomentBezwladnosci,
                StringTable.Get(1960),
                System.Math.Round((strop.wymiarowanie.I1 + strop.wymiarowanie.I2) * 0.5, 2),
                StringTable.Get(1970)
            }));
            sekcja.AddParagraph(StringTable.Get(1986) + EC4.Strings.Obciazenia).Style = StringTable.Get(2000);
            // Self-weight is CiezarPlty() times the permanent load factor of the current mode,
            // rounded to 2 decimals. For example, 2.4 times 1.35 gives 3.24.
            sekcja.AddParagraph(EC4.Strings.CiezarWlasny + StringTable.Get(2020) + string.Format(StringTable.Get(2026), System.Math.Round(strop.CiezarPlty() * (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaStale : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaStale), 2)) + StringTable.Get(2046));
            // Each of the four load kinds gets a heading and a bordered table only when ileSil
            // reports at least one load of that kind, so empty kinds leave nothing behind.
            if (ileSil(EC4.Strings.Stale) > 0)
            {
                sekcja.AddParagraph(StringTable.Get(2062) + EC4.Strings.Stale).Style = StringTable.Get(2078);
                List<string[]> stale = ZestawienieObciazen(strop, EC4.Strings.Stale);
                DodajTabeleZListy(sekcja, stale, 6, szerokosc);
            }
            if (ileSil(EC4.Strings.Zmienne) > 0)
            {
                sekcja.AddParagraph(StringTable.Get(2098) + EC4.Strings.Zmienne).Style = StringTable.Get(2114);
                List<string[]> zmienne = ZestawienieObciazen(strop, EC4.Strings.Zmienne);
                DodajTabeleZListy(sekcja, zmienne, 6, szerokosc);
            }
            if (ileSil(EC4.Strings.Snieg) > 0)
            {
                sekcja.AddParagraph(StringTable.Get(2134) + EC4.Strings.Snieg).Style = StringTable.Get(2150);
                List<string[]> snieg = ZestawienieObciazen(strop, EC4.Strings.Snieg);
                DodajTabeleZListy(sekcja, snieg, 6, szerokosc);
            }
            if (ileSil(EC4.Strings.Wiatr) > 0)
            {
                sekcja.AddParagraph(StringTable.Get(2170) + EC4.Strings.Wiatr).Style = StringTable.Get(2186);
                List<string[]> wiatr = ZestawienieObciazen(strop, EC4.Strings.Wiatr);
                DodajTabeleZListy(sekcja, wiatr, 6, szerokosc);
            }
            sekcja.AddParagraph(EC4.Strings.SafetyFactor).Style = StringTable.Get(2206);
            // Safety factors table. Every value is run through a format string from StringTable
            // and taken from the settings group of the current mode.
            tabela = new string[4, 2]
            {
                { EC4.Strings.CiezarWlasny, string.Format(StringTable.Get(2226), (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaStale : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaStale), 2) },
                { EC4.Strings.Wspobcstale, string.Format(StringTable.Get(2246), (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaStale : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaStale), 2) },
                { EC4.Strings.Wspobczmienne, string.Format(StringTable.Get(2266), (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaZmianne : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaZmianne), 2) },
                { EC4.Strings.Obciazenie_zmienne_ogien, string.Format(StringTable.Get(2286), (strop.wspolpracujace ? EC4.CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaZmienneOgien : EC4.CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaZmienneOgien), 2) }
            };
            DodajTabele(sekcja, tabela, szerokosc);
            sekcja.AddParagraph(StringTable.Get(2306) + EC4.Strings.ObliczStatyczne).Style = StringTable.Get(2318);
            sekcja.AddParagraph(StringTable.Get(2338) + EC4.Strings.SchematStatyczny).Style = StringTable.Get(2356);
            // The static schema image is copied inside the temp directory to a second name before
            // it is added. If the source file is missing the copy is skipped, and the section
            // still points at the copy's path, whatever that path holds.
            string katalogTymczasowy = Path.GetTempPath();
            string nazwaSchematu = StringTable.Get(2376);
            string zrodloSchematu = Path.Combine(katalogTymczasowy, nazwaSchematu);
            string kopiaSchematu = Path.Combine(katalogTymczasowy, nazwaSchematu + StringTable.Get(2398));
            if (File.Exists(zrodloSchematu))
                File.Copy(zrodloSchematu, kopiaSchematu, true);
            Image schemat = sekcja.AddImage(kopiaSchematu);
            schemat.Width = szerokosc;
            sekcja.AddParagraph(StringTable.Get(2410) + EC4.Strings.MaksymalneMomentyWPrzesle).Style = StringTable.Get(2428);
            // One row per span, each showing maksymalneMomentyWPrzesle[i][1] rounded to 2
            // decimals. The array must have at least as many entries as there are spans.
            List<string[]> momentyWPrzesle = new List<string[]>();
            momentyWPrzesle.Add(new string[2] { EC4.Strings.Przeslo, EC4.Strings.WartosckNm });
            for (int i = 0; i < strop.przesla.Count(); i++)
            {
                momentyWPrzesle.Add(new string[2] { Convert.ToString(i + 1), string.Format(StringTable.Get(2448), System.Math.Round(strop.maksymalneMomentyWPrzesle[i][1], 2)) });
            }
            DodajTabeleZListy(sekcja, momentyWPrzesle, 2, szerokosc, false);
            sekcja.AddParagraph(StringTable.Get(2468) + EC4.Strings.MaksymalneMomentyNadPodpora).Style = StringTable.Get(2486);
            List<string[]> momentyNadPodpora = new List<string[]>();
            momentyNadPodpora.Add(new string[2] { EC4.Strings.Podpora, EC4.Strings.WartosckNm });
            // There is one more support than there are spans. The two end supports get a fixed
            // table string; inner supports show maksymalneMomentyNadPodporami[i]. For example, 3
            // spans give supports 1 to 4, and only supports 2 and 3 show a value.
            for (int i = 0; i < strop.przesla.Count() + 1; i++)
            {
                string wartosc = StringTable.Get(2506);
                if ((i != 0) && (i != strop.przesla.Count()))
                {
                    wartosc = string.Format(StringTable.Get(2512), System.Math.Round(strop.maksymalneMomentyNadPodporami[i], 2));
                }
                momentyNadPodpora.Add(new string[2] { Convert.ToString(i + 1), wartosc });
            }
            DodajTabeleZListy(sekcja, momentyNadPodpora, 2, szerokosc, false);
            sekcja.AddParagraph(StringTable.Get(2532) + EC4.Strings.MaksymalneSilyTnace).Style = StringTable.Get(2550);
            // maksymalneTnace holds two values per span: index 2j is the left end of span j and
            // 2j+1 its right end. It therefore needs at least twice as many entries as there are
            // spans.
            List<string[]> silyTnace = new List<string[]>();
            silyTnace.Add(new string[2] { EC4.Strings.Podpora, EC4.Strings.WartosckNm });
            double lewa = 0, prawa = 0, pomocnicza = 0;
            for (int i = 0; i < strop.przesla.Count() + 1; i++)
            {
                if ((i == 0) || (i == strop.przesla.Count))
                {
                    if (i == 0)
                    {
                        lewa = System.Math.Round(strop.maksymalneTnace[0], 2);
                    }
                    else
                    {
                        prawa = System.Math.Round(strop.maksymalneTnace[2 * i - 1], 2);
                    }
                }
                else
                {
                    if (strop.maksymalneTnace[2 * i] > strop.maksymalneTnace[2 * i])
                    {
                        pomocnicza = strop.maksymalneTnace[2 * i];
                    }
                    else
                    {
                        pomocnicza = strop.maksymalneTnace[2 * i];
                    }
                    lewa = System.Math.Round(pomocnicza, 2);
                    if (i == strop.przesla.Count - 1)
                    {
                        prawa = System.Math.Round(strop.maksymalneTnace[2 * i], 2);
                    }
                    else
                    {
                        if (System.Math.Abs(strop.maksymalneTnace[2 * i]) > System.Math.Abs(strop.maksymalneTnace[2 * i]))
                        {
                            pomocnicza = strop.maksymalneTnace[2 * i];
                        }
                        else
                        {
                            pomocnicza = strop.maksymalneTnace[2 * i];
                        }
                        prawa = System.Math.Round(pomocnicza, 2);
                    }
                }
                // Support i lies between span i-1, read at index 2i-1, and span i, read at index
                // 2i. For example, with 2 spans, support 2 shows entries 1 and 2, and support 3
                // shows entry 3.
                string opis = "";
                if (i == 0)
                {
                    opis = string.Format(StringTable.Get(2570), System.Math.Max(lewa, prawa), 2);
                }
                else if (i == strop.przesla.Count())
                {
                    // The last support shows the rounded right-end shear of the last span, taken
                    // from index 2i-1 above.
                    opis = string.Format(StringTable.Get(2590), System.Math.Round(prawa, 2)) + StringTable.Get(2610);
                }
                else
                {
                    // Inner supports list both sides unrounded, formatted by the table's format
                    // strings and joined by a separator string.
                    opis = string.Format(StringTable.Get(2622), strop.maksymalneTnace[2 * i - 1]) + StringTable.Get(2642) + string.Format(StringTable.Get(2652), strop.maksymalneTnace[2 * i]);
                }
                silyTnace.Add(new string[2] { Convert.ToString(i + 1), opis });
            }
            DodajTabeleZListy(sekcja, silyTnace, 2, szerokosc, false);
            sekcja.AddParagraph(StringTable.Get(2672) + EC4.Strings.MaksymalneUgiecia).Style = StringTable.Get(2690);
            // One row per span, showing maksymalneUgiecia[i][1] rounded to 2 decimals.
            List<string[]> ugiecia = new List<string[]>();
            ugiecia.Add(new string[2] { EC4.Strings.Przeslo, EC4.Strings.WartosckNm });
            for (int i = 0; i < strop.przesla.Count(); i++)
            {
                ugiecia.Add(new string[2] { Convert.ToString(i + 1), string.Format(StringTable.Get(2710), System.Math.Round(strop.maksymalneUgiecia[i][1], 2)) });
            }
            DodajTabeleZListy(sekcja, ugiecia, 2, szerokosc, false);
            sekcja.AddPageBreak();
            sekcja.AddParagraph(StringTable.Get(2730) + EC4.Strings.Graphs).Style = StringTable.Get(2740);
            // The three graph files in the temp directory are copied to new names before being
            // added. The paths are built by plain concatenation, which works because
            // Path.GetTempPath returns a path ending in a directory separator.
            string wykresMomentow = StringTable.Get(2760), wykresTnacych = StringTable.Get(2774), wykresUgiec = StringTable.Get(2792);
            if (File.Exists(katalogTymczasowy + wykresMomentow))
                File.Copy(katalogTymczasowy + wykresMomentow, katalogTymczasowy + wykresMomentow + StringTable.Get(2810), true);
            if (File.Exists(katalogTymczasowy + wykresTnacych))
                File.Copy(katalogTymczasowy + wykresTnacych, katalogTymczasowy + wykresTnacych + StringTable.Get(2822), true);
            if (File.Exists(katalogTymczasowy + wykresUgiec))
                File.Copy(katalogTymczasowy + wykresUgiec, katalogTymczasowy + wykresUgiec + StringTable.Get(2834), true);
            Image obrazMomentow = sekcja.AddImage(katalogTymczasowy + wykresMomentow + StringTable.Get(2846));
            obrazMomentow.Left = ShapePosition.Center;
            obrazMomentow.Width = szerokosc;
            Image obrazTnacych = sekcja.AddImage(katalogTymczasowy + wykresTnacych + StringTable.Get(2858));
            obrazTnacych.Left = ShapePosition.Center;
            obrazTnacych.Width = szerokosc;
            Image obrazUgiec = sekcja.AddImage(katalogTymczasowy + wykresUgiec + StringTable.Get(2870));
            obrazUgiec.Left = ShapePosition.Center;
            obrazUgiec.Width = szerokosc;
            sekcja.AddParagraph(StringTable.Get(2882) + EC4.Strings.Wymiarowanie).Style = StringTable.Get(2892);
            // The overall verdict is printed in green when poprawnie is true and in red otherwise.
            if (poprawnie)
            {
                sekcja.AddParagraph(EC4.Strings.Poprawnie).Format.Font.Color = Colors.Green;
            }
            else
            {
                sekcja.AddParagraph(EC4.Strings.Niepoprawnie).Format.Font.Color = Colors.Red;
            }
            sekcja.AddParagraph(StringTable.Get(2912) + EC4.Strings.FazaMontazowa).Style = StringTable.Get(2926);
            sekcja.AddParagraph(EC4.Strings.IloscPodpor).Style = StringTable.Get(2946);
            // Each result string goes through Zamien with its own pair of table strings and
            // becomes a plain paragraph under its styled heading.
            sekcja.AddParagraph(wyniki[0].Zamien(StringTable.Get(2966), StringTable.Get(2974)));
            sekcja.AddParagraph(StringTable.Get(2980) + EC4.Strings.FazaUzytkowa).Style = StringTable.Get(2994);
            sekcja.AddParagraph(StringTable.Get(3014) + EC4.Strings.StanGraniczny).Style = StringTable.Get(3032);
            sekcja.AddParagraph(EC4.Strings.NosnoscObliczeniowaPlytyNaZginanieWPrzesle).Style = StringTable.Get(3052);
            sekcja.AddParagraph(wyniki[1].Zamien(StringTable.Get(3072), StringTable.Get(3080)));
            sekcja.AddParagraph(EC4.Strings.nosnoscObliczeniowaPlytyNaZginanieNadPodpora).Style = StringTable.Get(3086);
            sekcja.AddParagraph(wyniki[2].Zamien(StringTable.Get(3106), StringTable.Get(3114)));
            sekcja.AddParagraph(EC4.Strings.nosnoscObliczeniowaPlytyNaScinaniePodluzne).Style = StringTable.Get(3120);
            sekcja.AddParagraph(wyniki[3].Zamien(StringTable.Get(3140), StringTable.Get(3148)));
            sekcja.AddParagraph(EC4.Strings.nosnoscObliczeniowaPlytyNaScinaniePionowe).Style = StringTable.Get(3154);
            sekcja.AddParagraph(wyniki[4].Zamien(StringTable.Get(3174), StringTable.Get(3182)));
            sekcja.AddParagraph(StringTable.Get(3188) + EC4.Strings.StanGranicznyUzytkowalnosci).Style = StringTable.Get(3206);
            sekcja.AddParagraph(EC4.Strings.UgieciePlytyZespolonej).Style = StringTable.Get(3226);
            sekcja.AddParagraph(wyniki[5].Zamien(StringTable.Get(3246), StringTable.Get(3254)));
            sekcja.AddParagraph(EC4.Strings.ZbrojeniePrzeciwkurczowe).Style = StringTable.Get(3260);
            sekcja.AddParagraph(wyniki[6].Zamien(StringTable.Get(3280), StringTable.Get(3288)));
            sekcja.AddParagraph(EC4.Strings.Drgania).Style = StringTable.Get(3294);
            sekcja.AddParagraph(wyniki[7].Zamien(StringTable.Get(3314), StringTable.Get(3322)));
            // A rei above 30 adds the fire resistance section, which uses wyniki 8 to 10 and moves
            // the quantity entries up by two. For example, a rei of exactly 30 takes the else
            // branch, with quantities at 9 to 16.
            if (strop.rei > 30)
            {
                sekcja.AddParagraph(StringTable.Get(3328) + EC4.Strings.OdpornoscOgniowa).Style = StringTable.Get(3346);
                // The ?? "" keeps a null localized string from reaching AddParagraph; an empty
                // paragraph is added instead.
                sekcja.AddParagraph(EC4.Strings.OdpornoscOgniowa_R ?? "").Style = StringTable.Get(3366);
                sekcja.AddParagraph(string.Concat(new string[]
                {
                    EC4.Strings.NosnoscWPrzesleOgien,
                    StringTable.Get(3386),
                    wyniki[8].Zamien(StringTable.Get(3392), StringTable.Get(3400)),
                    StringTable.Get(3406),
                    EC4.Strings.NosnoscNadPodporaOgien,
                    StringTable.Get(3412),
                    wyniki[9].Zamien(StringTable.Get(3418), StringTable.Get(3426))
                }));
                sekcja.AddParagraph(EC4.Strings.OdpornoscOgniowa_E ?? "").Style = StringTable.Get(3432);
                sekcja.AddParagraph(EC4.Strings.OdpornoscOgniowa_E_Text ?? "").Style = StringTable.Get(3452);
                sekcja.AddParagraph(EC4.Strings.OdpornoscOgniowa_I ?? "").Style = StringTable.Get(3472);
                sekcja.AddParagraph(wyniki[10].Zamien(StringTable.Get(3492), StringTable.Get(3500)) ?? "");
                sekcja.AddParagraph(StringTable.Get(3506) + EC4.Strings.ZestawienieMat).Style = StringTable.Get(3518);
                // Material take-off rows are top bars, mesh, bottom bars and concrete, in that
                // order. Each shows two result strings in columns sized 2:1:1.
                tabela = new string[4, 3]
                {
                    { EC4.Strings.ZuzycieGorne, wyniki[15], wyniki[16] },
                    { EC4.Strings.ZuzycieSiatki, wyniki[13], wyniki[14] },
                    { EC4.Strings.ZuzycieDolne, wyniki[17], wyniki[18] },
                    { EC4.Strings.ZuzycieBeton, wyniki[11], wyniki[12] }
                };
                DodajTabele(sekcja, tabela, szerokosc, new double[3] { 2, 1, 1 });
            }
            else
            {
                sekcja.AddParagraph(StringTable.Get(3538) + EC4.Strings.ZestawienieMat).Style = StringTable.Get(3550);
                tabela = new string[4, 3]
                {
                    { EC4.Strings.ZuzycieGorne, wyniki[13], wyniki[14] },
                    { EC4.Strings.ZuzycieSiatki, wyniki[11], wyniki[12] },
                    { EC4.Strings.ZuzycieDolne, wyniki[15], wyniki[16] },
                    { EC4.Strings.ZuzycieBeton, wyniki[9], wyniki[10] }
                };
                DodajTabele(sekcja, tabela, szerokosc, new double[3] { 2, 1, 1 });
            }
            // Rendering happens last, after the whole document model is built. Only rendering,
            // saving and opening are inside this try.
            try
            {
                if (!rtf)
                {
                    // The true argument asks for Unicode text encoding in the PDF.
                    PdfDocumentRenderer rendererPdf = new PdfDocumentRenderer(true)
                    {
                        Document = dokument
                    };
                    rendererPdf.RenderDocument();
                    rendererPdf.PdfDocument.Save(sciezka);
                }
                else
                {
                    MigraDoc.RtfRendering.RtfDocumentRenderer rendererRtf = new MigraDoc.RtfRendering.RtfDocumentRenderer();
                    // The temp directory is passed as the working directory the RTF renderer needs
                    // for images.
                    rendererRtf.Render(dokument, sciezka, katalogTymczasowy);
                }
                // The output file is opened only after rendering and saving have succeeded.
                OpenPrintedDoc(sciezka);
            }
            catch (Exception ex)
            {
                // Any failure while rendering, saving or opening is shown to the user as a WPF
                // message with the full exception text. It is not rethrown, so the caller receives
                // no signal.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }
}
