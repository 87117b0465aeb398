/*
 * Runs the whole floor-slab calculation over a list of spans. InicjujObiekty builds three helper
 * objects from the current inputs: CFazaMontazowa for a weight value, CStatyka for per-load
 * moment, shear and deflection lists, and CWymiarowanie for the design checks. policzStrop then
 * adds a self-weight load to each span and has the statics object compute every load. It scales
 * each load's results by partial factors and sums them into shared list fields. Loads of the three
 * envelope kinds are split by sign into paired "Nad" and "Pod" lists, and all other loads are
 * summed into single lists that are folded into those pairs afterwards. The folded pairs are
 * scanned per span for extreme values, which feed the design calls; fire-case work runs only when
 * rei is above 30, and no result list is cleared here, so a second policzStrop on the same
 * instance appends to the first run's results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace EC4
{
    public class CStrop
    {
        /// <summary>
        /// Load-kind tags compared with CObciazenia.nowyrodzaj: the three RodzajObwiedni tags
        /// select the sign-split summing paths in sumujMomenty, sumujTnace and sumujUgiecia, and
        /// the others pick a partial factor in PoliczWartosciObliczeniowe.
        /// </summary>
        private const string RodzajObciazeniaCiezarPlyty = "rodzaj_ciezar_plyty";
        /// <summary>
        /// Text shown by policzStrop when the in-span bending capacity comes back as exactly 0; the
        /// calculation carries on after the message.
        /// </summary>
        private const string KomunikatZerowaNosnosc = "Nośność na zginanie w przęśle wynosi 0.";
        private const string RodzajObciazeniaStale = "rodzaj_stale";
        private const string RodzajObciazeniaStaleDodatkowe = "rodzaj_stale_dodatkowe";
        private const string RodzajObciazeniaZmienne = "rodzaj_zmienne";
        private const string RodzajObciazeniaSnieg = "rodzaj_snieg";
        private const string RodzajObciazeniaWiatr = "rodzaj_wiatr";
        private const string RodzajObwiedniMomentow = "rodzaj_obwiednia_momentow";
        private const string RodzajObwiedniTnacych = "rodzaj_obwiednia_tnacych";
        private const string RodzajObwiedniUgiec = "rodzaj_obwiednia_ugiec";

        /// <summary>
        /// Material, mesh and factor objects passed into the helpers by InicjujObiekty; assigning a
        /// new object to one of these fields reaches the helpers only after InicjujObiekty runs
        /// again.
        /// </summary>
        public CStal Stal;
                        
        public List<CSiatka> Siatki;        
               
        public CBeton Beton;
        public CBlacha Blacha;
        public CKlasaBlachy KlasaBlachy;
        public CWspolczynniki Wspolczynniki;
        public List<CWspolczynnikiWinklera> WspolczynnikiWinklera;


        /// <summary>
        /// Plain integer inputs copied by value into the helper constructors, so changing them has
        /// no effect on the helpers until InicjujObiekty is called again.
        /// </summary>
        public int GruboscPlytyStropowej, srednicaPretaWFaldzie, srednicaPretaNadPodpora, iloscPretow;

        /// <summary>
        /// CiezarBetonu goes to CFazaMontazowa and MaksymalnyCiezarPlyty to CStatyka, both when
        /// InicjujObiekty builds them.
        /// </summary>
        public double CiezarBetonu;
        public double MaksymalnyCiezarPlyty;
        public int otulinaDolna;
        public int otulinaGorna;
        /// <summary>
        /// Values above 30 switch on every fire-case path: fire factors, the momentyOgien lists,
        /// the fire maxima and PoliczD5. The constructor sets 30, so those paths are off until this
        /// is raised.
        /// </summary>
        public int rei;
       
        /// <summary>
        /// Set by InicjujObiekty from the construction-phase weight and handed to both CStatyka and
        /// CWymiarowanie.
        /// </summary>
        public double obciazenieStalePlusCiezarPlty;
        public double obciazenieStale;
        /// <summary>
        /// Result of wymiarowanie.PoliczNosnoscNaZginanieWPrzesle from the last policzStrop;
        /// exactly 0 triggers the message box.
        /// </summary>
        public double nosnoscNaZginanieWPrzesle;
        public bool wspolpracujace;

        /// <summary>
        /// Built by InicjujObiekty; policzStrop calls its Nowe_PoliczStatyke routines for each load
        /// and walks its przesla list.
        /// </summary>
        public CStatyka statyka;
        public CWymiarowanie wymiarowanie;
        /// <summary>
        /// Replaced both by CiezarPlty and by InicjujObiekty; policzStrop reads its weight from
        /// whichever instance was built last.
        /// </summary>
        private CFazaMontazowa fazaMontazowa;
        /// <summary>
        /// Each helper receives a new List holding the span objects present when InicjujObiekty
        /// runs, so spans added to this collection later are not in those helper lists until a
        /// rebuild.
        /// </summary>
        public ObservableCollection<CPrzeslo> przesla;

        /// <summary>
        /// Every entry is a two-element array {position, value}. Lists without Nad/Pod hold sums
        /// over non-envelope loads, and the Nad/Pod pairs hold sign-split values. Charakterystyczne
        /// lists are unscaled, Obliczeniowe lists are scaled by the load factor, and Ogien lists by
        /// the fire factor. WyznaczMaksymalneWartosci treats each position of 0 as the start of the
        /// next span.
        /// </summary>
        public List<double[]> momentyCharakterystyczneNad, momentyCharakterystycznePod, momentyCharakterystyczne;
        public List<double[]> momentyObliczenioweNad, momentyObliczeniowePod, momentyObliczeniowe;
        public List<double[]> momentyOgien;
        public List<double[]> momentyOgienNad;
        public List<double[]> momentyOgienPod;
        /// <summary>
        /// Filled by WyznaczMaksymalneWartosci. The in-span lists get one {position, value} per
        /// span. The support-moment lists get one value per span start plus a closing 0, and
        /// maksymalneTnace gets two shear values per span.
        /// </summary>
        public List<double[]> maksymalneMomentyWPrzesle;
        public List<double[]> maksymalneMomentyWPrzesleOgien;
        public List<double> maksymalneMomentyNadPodporami;
        public List<double> maksymalneMomentyNadPodporamiOgien;
        public List<double> maksymalneTnace;
        public List<double[]> maksymalneUgiecia;
        public List<double[]> tnaceCharakterystyczne;
        public List<double[]> tnaceCharakterystyczneNad;
        public List<double[]> tnaceCharakterystycznePod;
        public List<double[]> tnaceObliczenioweNad;
        public List<double[]> tnaceObliczeniowePod;
        public List<double[]> tnaceObliczeniowe;
        public List<double[]> Ugiecia;
        public List<double[]> ugieciaNad;
        public List<double[]> ugieciaPod;

        /// <summary>
        /// Allocates every result list empty and sets rei to 30, then calls InicjujObiekty while
        /// przesla is empty and the numeric inputs are zero. InicjujObiekty must therefore be
        /// called again once the inputs are filled in.
        /// </summary>
        public CStrop()
        {
            Stal = new CStal();
            Siatki = new List<CSiatka>();
            Beton = new CBeton();
            Blacha = new CBlacha();
            KlasaBlachy = new CKlasaBlachy();
            Wspolczynniki = new CWspolczynniki();
            rei = 30;
            przesla = new ObservableCollection<CPrzeslo>();
            momentyCharakterystyczne = new List<double[]>();
            momentyCharakterystycznePod = new List<double[]>();
            momentyCharakterystyczneNad = new List<double[]>();
            momentyObliczeniowe = new List<double[]>();
            momentyObliczeniowePod = new List<double[]>();
            momentyObliczenioweNad =new List<double[]>();
            momentyOgien =new List<double[]>();
            momentyOgienNad = new List<double[]>();
            momentyOgienPod = new List<double[]>();
            maksymalneMomentyWPrzesle = new List<double[]>();            
            maksymalneMomentyWPrzesleOgien = new List<double[]>();
            maksymalneMomentyNadPodporami = new List<double>();
            maksymalneMomentyNadPodporamiOgien = new List<double>();
            maksymalneTnace = new List<double>();
            maksymalneUgiecia = new List<double[]>();
            tnaceCharakterystyczne = new List<double[]>();
            tnaceCharakterystyczneNad =new List<double[]>();
            tnaceCharakterystycznePod = new List<double[]>();
            tnaceObliczenioweNad = new List<double[]>();
            tnaceObliczeniowePod =new List<double[]>();
            tnaceObliczeniowe =new List<double[]>();
            Ugiecia = new List<double[]>();
            ugieciaNad = new List<double[]>();
            ugieciaPod = new List<double[]>();
            // Must exist before InicjujObiekty below, which passes it into CFazaMontazowa.
            WspolczynnikiWinklera = new List<CWspolczynnikiWinklera>();
            InicjujObiekty();
        }
        /// <summary>
        /// Rebuilds fazaMontazowa from the current fields and returns its weight. Because
        /// policzStrop reads the field, calling this also changes which instance policzStrop will
        /// use.
        /// </summary>
        public double CiezarPlty()
        {
            fazaMontazowa = new CFazaMontazowa(KlasaBlachy, Blacha, new List<CPrzeslo>(przesla), GruboscPlytyStropowej, CiezarBetonu, Wspolczynniki,WspolczynnikiWinklera);
            return fazaMontazowa.ObliczCiezarPlytyFazaMontazowa();           
        }

        /// <summary>
        /// Builds the helpers in a fixed order. The construction-phase weight is computed first
        /// because both CStatyka and CWymiarowanie take it. CStatyka comes before CWymiarowanie
        /// because the latter is given statyka.ListaMaksymalnychMomentowNadObliczeniowych.
        /// </summary>
        public void InicjujObiekty()
        {
            fazaMontazowa = new CFazaMontazowa(KlasaBlachy,Blacha,new List<CPrzeslo>(przesla), GruboscPlytyStropowej,CiezarBetonu, Wspolczynniki,WspolczynnikiWinklera);
            obciazenieStalePlusCiezarPlty = this.fazaMontazowa.ObliczCiezarPlytyFazaMontazowa();                
            statyka = new CStatyka(GruboscPlytyStropowej,srednicaPretaWFaldzie, iloscPretow, otulinaDolna,MaksymalnyCiezarPlyty, new List<CPrzeslo>(przesla), Wspolczynniki, obciazenieStalePlusCiezarPlty,Blacha,KlasaBlachy,Beton);
            wymiarowanie = new CWymiarowanie(obciazenieStalePlusCiezarPlty,rei, iloscPretow, srednicaPretaWFaldzie,srednicaPretaNadPodpora, GruboscPlytyStropowej, otulinaDolna,otulinaGorna,Beton,Blacha,KlasaBlachy,Stal, Siatki, Wspolczynniki, new List<CPrzeslo>(przesla), statyka.ListaMaksymalnychMomentowNadObliczeniowych);
        }

        /// <summary>
        /// Reduces the folded Nad/Pod lists to per-span maxima, support moments and end shears. It
        /// needs RozdzielMomenty, RozdzielTnace and RozdzielUgiecia to have run first, and it
        /// appends to the maxima lists without clearing them.
        /// </summary>
        private void WyznaczMaksymalneWartosci(int rei)
        {
            // The span count comes from the statics object's span list; more than one span selects
            // the grouping path, and one (or none) selects the single-span path below.
            List<double> rozpietosci = new List<double>();
            foreach (CPrzeslo przeslo in statyka.przesla)
            {
                rozpietosci.Add(przeslo.rozpietosc);
            }

            if (rozpietosci.Count > 1)
            {
                List<List<double[]>> momentyNad = new List<List<double[]>>();
                List<List<double[]>> ugieciaNadPrzesla = new List<List<double[]>>();
                List<List<double[]>> ugieciaPodPrzesla = new List<List<double[]>>();
                List<List<double[]>> ogienNad = new List<List<double[]>>();

                // Splits the concatenated points into per-span groups. indeks starts at -1 so the
                // first point, at position 0, opens group 0. For positions 0, 2, 4, 0, 2.5, 5 this
                // gives two groups of three. The list must begin at position 0, or indeks stays -1
                // and the Add fails.
                int indeks = -1;
                foreach (double[] punkt in momentyObliczenioweNad)
                {
                    if (punkt[0] == 0)
                    {
                        momentyNad.Add(new List<double[]>());
                        indeks++;
                    }
                    momentyNad[indeks].Add(punkt);
                }
                indeks = -1;
                foreach (double[] punkt in ugieciaNad)
                {
                    if (punkt[0] == 0)
                    {
                        ugieciaNadPrzesla.Add(new List<double[]>());
                        indeks++;
                    }
                    ugieciaNadPrzesla[indeks].Add(punkt);
                }
                indeks = -1;
                foreach (double[] punkt in ugieciaPod)
                {
                    if (punkt[0] == 0)
                    {
                        ugieciaPodPrzesla.Add(new List<double[]>());
                        indeks++;
                    }
                    ugieciaPodPrzesla[indeks].Add(punkt);
                }
                // The fire lists are only filled when rei is above 30, so grouping them is skipped
                // otherwise and ogienNad stays empty.
                if (rei > 30)
                {
                    indeks = -1;
                    foreach (double[] punkt in momentyOgienNad)
                    {
                        if (punkt[0] == 0)
                        {
                            ogienNad.Add(new List<double[]>());
                            indeks++;
                        }
                        ogienNad[indeks].Add(punkt);
                    }
                }

                // First pass: seeds each span with the largest-magnitude deflection from the Pod
                // groups and a {0, 0} moment placeholder, so the next pass can compare and replace
                // by index. The inner bound is the moment group's size, so each span's groups must
                // hold the same number of points in every list.
                for (int i = 0; i < rozpietosci.Count; i++)
                {
                    double polozenieUgiecia = 0;
                    double ugiecie = 0;
                    for (int j = 0; j < momentyNad[i].Count; j++)
                    {
                        if (Math.Abs(ugieciaPodPrzesla[i][j][1]) > Math.Abs(ugiecie))
                        {
                            polozenieUgiecia = ugieciaPodPrzesla[i][j][0];
                            ugiecie = ugieciaPodPrzesla[i][j][1];
                        }
                    }
                    maksymalneUgiecia.Add(new double[2] { polozenieUgiecia, ugiecie });
                    maksymalneMomentyWPrzesle.Add(new double[2] { 0, 0 });
                }

                // Second pass: finds the largest-magnitude moment and deflection in each span's
                // Nad groups. Ties keep the earlier point.
                for (int i = 0; i < rozpietosci.Count; i++)
                {
                    double polozenie = 0;
                    double moment = 0;
                    double polozenieUgiecia = 0;
                    double ugiecie = 0;
                    for (int j = 0; j < momentyNad[i].Count; j++)
                    {
                        if (Math.Abs(momentyNad[i][j][1]) > Math.Abs(moment))
                        {
                            polozenie = momentyNad[i][j][0];
                            moment = momentyNad[i][j][1];
                        }
                        if (Math.Abs(ugieciaNadPrzesla[i][j][1]) > Math.Abs(ugiecie))
                        {
                            polozenieUgiecia = ugieciaNadPrzesla[i][j][0];
                            ugiecie = ugieciaNadPrzesla[i][j][1];
                        }
                    }
                    // A Nad value replaces the seeded entry only if strictly larger in magnitude.
                    // With a seeded Pod deflection of -3.2 and a Nad maximum of 1.1, the -3.2
                    // stays.
                    if (Math.Abs(maksymalneMomentyWPrzesle[i][1]) < Math.Abs(moment))
                    {
                        maksymalneMomentyWPrzesle[i] = new double[2] { polozenie, moment };
                    }
                    if (Math.Abs(maksymalneUgiecia[i][1]) < Math.Abs(ugiecie))
                    {
                        maksymalneUgiecia[i] = new double[2] { polozenieUgiecia, ugiecie };
                    }
                }

                // Fire maxima per span come from the Nad fire groups only.
                if (rei > 30)
                {
                    for (int i = 0; i < rozpietosci.Count; i++)
                    {
                        double polozenie = 0;
                        double moment = 0;
                        for (int j = 0; j < ogienNad[i].Count; j++)
                        {
                            if (Math.Abs(ogienNad[i][j][1]) > Math.Abs(moment))
                            {
                                polozenie = ogienNad[i][j][0];
                                moment = ogienNad[i][j][1];
                            }
                        }
                        maksymalneMomentyWPrzesleOgien.Add(new double[2] { polozenie, moment });
                        if (Math.Abs(maksymalneMomentyWPrzesleOgien[i][1]) < Math.Abs(moment))
                        {
                            maksymalneMomentyWPrzesleOgien[i] = new double[2] { polozenie, moment };
                        }
                    }
                }

                // Support moments are read at each span's position-0 point. podporyPod and
                // podporyNad line up index for index because every add to one list of a pair also
                // adds to the other.
                List<double> podporyPod = new List<double>();
                List<double> podporyNad = new List<double>();
                List<double> podporyOgienPod = new List<double>();
                List<double> podporyOgienNad = new List<double>();
                foreach (double[] punkt in momentyObliczeniowePod)
                {
                    if (punkt[0] == 0) podporyPod.Add(punkt[1]);
                }
                foreach (double[] punkt in momentyObliczenioweNad)
                {
                    if (punkt[0] == 0) podporyNad.Add(punkt[1]);
                }
                // Keeps whichever of the Pod and Nad values is larger in magnitude; ties go to
                // Pod. Pod -12.5 against Nad 0 stores -12.5.
                for (int i = 0; i < podporyPod.Count; i++)
                {
                    if (Math.Abs(podporyPod[i]) < Math.Abs(podporyNad[i]))
                    {
                        maksymalneMomentyNadPodporami.Add(podporyNad[i]);
                    }
                    else
                    {
                        maksymalneMomentyNadPodporami.Add(podporyPod[i]);
                    }
                }
                if (rei > 30)
                {
                    foreach (double[] punkt in momentyOgienPod)
                    {
                        if (punkt[0] == 0) podporyOgienPod.Add(punkt[1]);
                    }
                    foreach (double[] punkt in momentyOgienNad)
                    {
                        if (punkt[0] == 0) podporyOgienNad.Add(punkt[1]);
                    }
                    for (int i = 0; i < podporyOgienPod.Count; i++)
                    {
                        if (Math.Abs(podporyOgienPod[i]) < Math.Abs(podporyOgienNad[i]))
                        {
                            maksymalneMomentyNadPodporamiOgien.Add(podporyOgienNad[i]);
                        }
                        else
                        {
                            maksymalneMomentyNadPodporamiOgien.Add(podporyOgienPod[i]);
                        }
                    }
                }
            }
            else
            {
                // Single-span path: the first support moment is 0, and the closing 0 is added
                // after the branch, giving two entries.
                double polozenie = 0;
                double moment = 0;
                double polozenieUgiecia = 0;
                double ugiecie = 0;
                maksymalneMomentyNadPodporami.Add(0);
                if (rei > 30)
                {
                    maksymalneMomentyNadPodporamiOgien.Add(0);
                }
                // The moment comparison is signed and starts from 0, so only a positive value can
                // be taken. The deflection comparison is by magnitude, and it reads ugieciaPod at
                // the same index, so both lists need at least as many points as
                // momentyObliczenioweNad.
                for (int i = 0; i < momentyObliczenioweNad.Count; i++)
                {
                    if (momentyObliczenioweNad[i][1] > moment)
                    {
                        polozenie = momentyObliczenioweNad[i][0];
                        moment = momentyObliczenioweNad[i][1];
                    }
                    if (Math.Abs(ugieciaPod[i][1]) > Math.Abs(ugiecie))
                    {
                        polozenieUgiecia = ugieciaPod[i][0];
                        ugiecie = ugieciaPod[i][1];
                    }
                }
                maksymalneUgiecia.Add(new double[2] { polozenieUgiecia, ugiecie });
                maksymalneMomentyWPrzesle.Add(new double[2] { polozenie, moment });
                // Continues from the Nad result: a Pod point replaces it only if its signed value
                // is greater.
                for (int i = 0; i < momentyObliczeniowePod.Count; i++)
                {
                    if (momentyObliczeniowePod[i][1] > moment)
                    {
                        polozenie = momentyObliczeniowePod[i][0];
                        moment = momentyObliczeniowePod[i][1];
                    }
                }
                if (Math.Abs(maksymalneMomentyWPrzesle[0][1]) < Math.Abs(moment))
                {
                    maksymalneMomentyWPrzesle[0] = new double[2] { polozenie, moment };
                }
                // The fire maximum is searched the same way, restarting from zero.
                if (rei > 30)
                {
                    moment = 0;
                    polozenie = 0;
                    for (int i = 0; i < momentyOgienNad.Count; i++)
                    {
                        if (momentyOgienNad[i][1] > moment)
                        {
                            polozenie = momentyOgienNad[i][0];
                            moment = momentyOgienNad[i][1];
                        }
                    }
                    maksymalneMomentyWPrzesleOgien.Add(new double[2] { polozenie, moment });
                    for (int i = 0; i < momentyOgienPod.Count; i++)
                    {
                        if (momentyOgienPod[i][1] > moment)
                        {
                            polozenie = momentyOgienPod[i][0];
                            moment = momentyOgienPod[i][1];
                        }
                    }
                    if (Math.Abs(maksymalneMomentyWPrzesleOgien[0][1]) < Math.Abs(moment))
                    {
                        maksymalneMomentyWPrzesleOgien[0] = new double[2] { polozenie, moment };
                    }
                }
            }

            // Closing support entry, 0 in both paths. The multi-span path ends up with one entry
            // per span start plus this one.
            maksymalneMomentyNadPodporami.Add(0);
            if (rei > 30)
            {
                maksymalneMomentyNadPodporamiOgien.Add(0);
            }

            // End shears per span: the value at position 0 and the value where the position equals
            // the current span length. nrPrzesla advances at each span end so the next span's
            // length is matched. Spans of 4 and 5 give Pod entries V(0), V(4), V(0), V(5).
            if (rozpietosci.Count > 1)
            {
                List<double> tnacePod = new List<double>();
                List<double> tnaceNad = new List<double>();
                int nrPrzesla = 0;
                foreach (double[] punkt in tnaceObliczeniowePod)
                {
                    if (punkt[0] == 0)
                    {
                        tnacePod.Add(punkt[1]);
                    }
                    // The comparison is exact, so it relies on the list containing a point whose
                    // position equals rozpietosc exactly.
                    if (punkt[0] == przesla[nrPrzesla].rozpietosc)
                    {
                        tnacePod.Add(punkt[1]);
                        nrPrzesla++;
                    }
                }
                nrPrzesla = 0;
                foreach (double[] punkt in tnaceObliczenioweNad)
                {
                    if (punkt[0] == 0)
                    {
                        tnaceNad.Add(punkt[1]);
                    }
                    if (punkt[0] == przesla[nrPrzesla].rozpietosc)
                    {
                        tnaceNad.Add(punkt[1]);
                        nrPrzesla++;
                    }
                }
                // For each span end, the larger magnitude of Pod and Nad is kept; ties go to Pod.
                // This yields two entries per span.
                for (int i = 0; i < tnacePod.Count; i++)
                {
                    if (Math.Abs(tnacePod[i]) < Math.Abs(tnaceNad[i]))
                    {
                        maksymalneTnace.Add(tnaceNad[i]);
                    }
                    else
                    {
                        maksymalneTnace.Add(tnacePod[i]);
                    }
                }
            }
            else
            {
                // Single span: first and last Pod shears, each replaced by the Nad shear at the
                // same end when that one is larger in magnitude.
                maksymalneTnace.Add(tnaceObliczeniowePod[0][1]);
                maksymalneTnace.Add(tnaceObliczeniowePod[tnaceObliczeniowePod.Count - 1][1]);
                if (Math.Abs(maksymalneTnace[0]) < Math.Abs(tnaceObliczenioweNad[0][1]))
                {
                    maksymalneTnace[0] = tnaceObliczenioweNad[0][1];
                }
                if (Math.Abs(maksymalneTnace[1]) < Math.Abs(tnaceObliczenioweNad[tnaceObliczenioweNad.Count - 1][1]))
                {
                    maksymalneTnace[1] = tnaceObliczenioweNad[tnaceObliczenioweNad.Count - 1][1];
                }
            }
        }
              
        /// <summary>
        /// Full calculation: adds self-weight loads, splits partial distributed loads, computes and
        /// sums every load, folds and reduces the results, then runs the design checks. Call it
        /// after InicjujObiekty has been given the final inputs.
        /// </summary>
        public void policzStrop()
        {            
            // The weight comes from the fazaMontazowa built most recently, either by
            // InicjujObiekty or by CiezarPlty.
            double ciezarPlyty = fazaMontazowa.ObliczCiezarPlytyFazaMontazowa();

            // Adds a uniform load of that weight from 0 to the span length on each span. Every
            // call appends another one, so running again on the same spans includes it a second
            // time.
            for (int i = 0; i < przesla.Count; i++)
            {
                CObciazenia ciezarWlasny = new CObciazenia(ciezarPlyty, ciezarPlyty, 0, przesla[i].rozpietosc, i, RodzajObciazeniaCiezarPlyty, false, "", 1, false, false);
                przesla[i].obciazenia.Add(ciezarWlasny);
            }

            // Distributed loads that end inside their span (X2 strictly between 0 and the span
            // length) are solved as the load extended to the span end plus a negative virtual load
            // over the extension. Concentrated loads are skipped here.
            for (int i = 0; i < przesla.Count; i++)
            {
                for (int j = 0; j < przesla[i].obciazenia.Count; j++)
                {
                    CObciazenia obc = przesla[i].obciazenia[j];
                    if (obc.skupione) continue;
                    if (obc.X2 < przesla[i].rozpietosc && obc.X2 > 0)
                    {
                        // q1 is the negated end intensity, which is where the virtual load starts.
                        double q1 = -obc.Q2;
                        // Linear extrapolation of the load to the span end, negated: Q1 + (Q2 -
                        // Q1)(L - X1)/(X2 - X1). For X1 = 1, X2 = 3, Q1 = 1, Q2 = 3 and L = 5 it
                        // gives 5, so q2 is -5.
                        double q2 = -((obc.Q2 - obc.Q1) * (przesla[i].rozpietosc - obc.X1) + obc.Q1 * (obc.X2 - obc.X1)) / (obc.X2 - obc.X1);
                        double x1 = obc.X2;
                        double x2 = przesla[i].rozpietosc;
                        string rodzaj = obc.nowyrodzaj;
                        CObciazenia wirtualne = new CObciazenia(q1, q2, x1, x2, i, rodzaj, true, "", 1, false, false);
                        // The real load is temporarily stretched to the span end with the
                        // extrapolated intensity, so the extension and the virtual load cancel
                        // beyond X2. With Q1 = Q2 = 2 over 0..3 on a 6 span, it becomes 2 over
                        // 0..6, and the virtual load is -2 over 3..6.
                        obc.X2 = przesla[i].rozpietosc;
                        obc.Q2 = -q2;
                        // Both are computed over the same span, which gives lists of matching
                        // length for sumujWAkcji.
                        statyka.Nowe_PoliczStatyke(wirtualne);
                        statyka.Nowe_PoliczStatyke(obc);
                        // Restores the real load's end position and intensity before its results
                        // are combined.
                        obc.X2 = x1;
                        obc.Q2 = -q1;
                        // Adds the virtual results into the real load and marks it as computed, so
                        // the loop below does not solve it again.
                        sumujWAkcji(obc, wirtualne);
                    }
                }
            }

            // Each load not already solved is computed, point loads by their own routine. Every
            // load is then scaled and added into the shared sums. Each load's lists must have the
            // same point count as the lists already summed.
            foreach (CPrzeslo przeslo in statyka.przesla)
            {
                foreach (CObciazenia o in przeslo.obciazenia)
                {
                    if (!o.policzone)
                    {
                        if (o.skupione)
                        {
                            statyka.Nowe_PoliczStatykeSkupione(o);
                        }
                        else
                        {
                            statyka.Nowe_PoliczStatyke(o);
                        }
                    }
                    PoliczWartosciObliczeniowe(o, rei);
                    sumujMomenty(o, rei);
                    sumujTnace(o);
                    sumujUgiecia(o);
                }
            }
            // The folds must follow all summing, because they add the single-list totals into the
            // Nad/Pod pairs. The maxima scan reads the folded pairs, so it has to come last.
            RozdzielMomenty(rei);
            RozdzielTnace();
            RozdzielUgiecia();
            WyznaczMaksymalneWartosci(rei);

            // A zero capacity only shows a message; the remaining checks still run.
            nosnoscNaZginanieWPrzesle = wymiarowanie.PoliczNosnoscNaZginanieWPrzesle();
            if (nosnoscNaZginanieWPrzesle == 0)
            {
                MessageBox.Show(KomunikatZerowaNosnosc);
            }
            // Support bending uses the support-moment list built above, one value per span start
            // plus the closing 0.
            wymiarowanie.PoliczNosnoscNaZginanieNadPodpora(maksymalneMomentyNadPodporami);                
            wymiarowanie.NosnoscNaScinaniePrzyPodporachSkrajnych();
            wymiarowanie.NosnoscNaScinanieWPodporachPosrednich();
            // The longitudinal-shear checks are driven by the global setting, not by the
            // wspolpracujace field of this class.
            if (CUstawienia.Instance.Wspolpracujace)
            {
                wymiarowanie.NosnoscObliczeniowaNaScinaniePodluzne();
                wymiarowanie.ZnajdzNajwiekszyIlorazPrzyRozwarstwieniu(momentyObliczenioweNad, momentyObliczeniowePod);
            }
            wymiarowanie.PoliczMomentBezwladnosciPlytyStropowej();
            wymiarowanie.PoliczCzestotliowscDrganWlasnych();
            wymiarowanie.PoliczZestawienieMaterialow();
            // The fire check runs only when the fire lists were filled.
            if (rei > 30)
            {
                wymiarowanie.PoliczD5();
            }
        }

        /// <summary>
        /// Builds a load's design and fire lists from its characteristic ones by multiplying each
        /// value by one factor chosen by load kind.
        /// </summary>
        private void PoliczWartosciObliczeniowe(CObciazenia obciazenie, int rei)
        {
            double wspolczynnik = 0;
            double wspolczynnikOgien = 0;
            // Kinds not listed here, the three envelope kinds among them, keep a factor of 0, so
            // their design and fire values come out as zero.
            if (obciazenie.nowyrodzaj == RodzajObciazeniaStale || obciazenie.nowyrodzaj == RodzajObciazeniaStaleDodatkowe || obciazenie.nowyrodzaj == RodzajObciazeniaCiezarPlyty)
            {
                wspolczynnik = Wspolczynniki.wspolczynnikObciazeniaStale;
                if (rei > 30) wspolczynnikOgien = Wspolczynniki.wspolczynnikObciazeniaStaleOgien;
            }
            if (obciazenie.nowyrodzaj == RodzajObciazeniaZmienne)
            {
                wspolczynnik = Wspolczynniki.wspolczynnikObciazeniaZmianne;
                if (rei > 30) wspolczynnikOgien = Wspolczynniki.wspolczynnikObciazeniaZmienneOgien;
            }
            if (obciazenie.nowyrodzaj == RodzajObciazeniaSnieg)
            {
                wspolczynnik = Wspolczynniki.wspolczynnikObciazeniaSnieg;
                if (rei > 30) wspolczynnikOgien = Wspolczynniki.wspolczynnikObciazeniaSniegOgien;
            }
            if (obciazenie.nowyrodzaj == RodzajObciazeniaWiatr)
            {
                wspolczynnik = Wspolczynniki.wspolczynnikObciazeniaWiatr;
                if (rei > 30) wspolczynnikOgien = Wspolczynniki.wspolczynnikObciazeniaWiatrOgien;
            }

            // Positions are rounded to two decimals in the design and fire lists, but the
            // characteristic lists keep theirs as they are. With a factor of 1.5, the point
            // {2.004, 8.0} becomes {2.0, 12.0}.
            foreach (double[] item in obciazenie.ListaMomentow)
            {
                obciazenie.ListaMomentowObliczeniowych.Add(new double[2] { Math.Round(item[0], 2), wspolczynnik * item[1] });
                if (rei > 30)
                {
                    obciazenie.ListaMomentowOgien.Add(new double[2] { Math.Round(item[0], 2), wspolczynnikOgien * item[1] });
                }
            }
            // Shears get no fire list. The lists are appended to, so scaling the same load twice
            // would double its entries.
            foreach (double[] item in obciazenie.ListaTnacych)
            {
                obciazenie.ListaTnacychObliczeniowych.Add(new double[2] { Math.Round(item[0], 2), wspolczynnik * item[1] });
            }
        }

        /// <summary>
        /// Folds the single-list totals of non-envelope loads into the Nad/Pod pairs, separately
        /// for characteristic, design and fire moments.
        /// </summary>
        private void RozdzielMomenty(int rei)
        {
            // With no envelope loads, the single list is split by sign. Zero goes to Nad, the
            // other side gets a 0 at the same position, and the arrays are stored rather than
            // copied.
            if (!momentyCharakterystyczneNad.Any() && !momentyCharakterystycznePod.Any())
            {
                if (momentyCharakterystyczne.Any())
                {
                    foreach (double[] item in momentyCharakterystyczne)
                    {
                        if (item[1] >= 0)
                        {
                            momentyCharakterystyczneNad.Add(item);
                            momentyCharakterystycznePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyCharakterystycznePod.Add(item);
                            momentyCharakterystyczneNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (momentyCharakterystyczne.Any())
            {
                // With envelope loads present, the total is added to both sides and each side is
                // clamped. Nad 5, Pod -2 and total 3 give Nad 8 and Pod 1, and Pod is then set to
                // 0. The pair and the single list must have equal length.
                for (int i = 0; i < momentyCharakterystyczneNad.Count; i++)
                {
                    momentyCharakterystyczneNad[i][1] += momentyCharakterystyczne[i][1];
                    momentyCharakterystycznePod[i][1] += momentyCharakterystyczne[i][1];
                    if (momentyCharakterystyczneNad[i][1] < 0) momentyCharakterystyczneNad[i][1] = 0;
                    if (momentyCharakterystycznePod[i][1] > 0) momentyCharakterystycznePod[i][1] = 0;
                }
            }

            if (!momentyObliczenioweNad.Any() && !momentyObliczeniowePod.Any())
            {
                if (momentyObliczeniowe.Any())
                {
                    foreach (double[] item in momentyObliczeniowe)
                    {
                        if (item[1] >= 0)
                        {
                            momentyObliczenioweNad.Add(item);
                            momentyObliczeniowePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyObliczeniowePod.Add(item);
                            momentyObliczenioweNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (momentyObliczeniowe.Any())
            {
                for (int i = 0; i < momentyObliczenioweNad.Count; i++)
                {
                    momentyObliczenioweNad[i][1] += momentyObliczeniowe[i][1];
                    momentyObliczeniowePod[i][1] += momentyObliczeniowe[i][1];
                    if (momentyObliczenioweNad[i][1] < 0) momentyObliczenioweNad[i][1] = 0;
                    if (momentyObliczeniowePod[i][1] > 0) momentyObliczeniowePod[i][1] = 0;
                }
            }

            // Below 31, the fire lists are left untouched.
            if (rei <= 30) return;

            if (!momentyOgienNad.Any() && !momentyOgienPod.Any())
            {
                if (momentyObliczeniowe.Any())
                {
                    foreach (double[] item in momentyOgien)
                    {
                        if (item[1] >= 0)
                        {
                            momentyOgienNad.Add(item);
                            momentyOgienPod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyOgienPod.Add(item);
                            momentyOgienNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (momentyOgien.Any())
            {
                for (int i = 0; i < momentyOgienNad.Count; i++)
                {
                    momentyOgienNad[i][1] += momentyOgien[i][1];
                    momentyOgienPod[i][1] += momentyOgien[i][1];
                    if (momentyOgienNad[i][1] < 0) momentyOgienNad[i][1] = 0;
                    if (momentyOgienPod[i][1] > 0) momentyOgienPod[i][1] = 0;
                }
            }
        }

        /// <summary>
        /// Folds shear totals into the pairs the same way, except for the characteristic branch
        /// below.
        /// </summary>
        private void RozdzielTnace()
        {
            if (!tnaceCharakterystyczneNad.Any() && !tnaceCharakterystycznePod.Any())
            {
                if (tnaceCharakterystyczne.Any())
                {
                    foreach (double[] item in tnaceCharakterystyczne)
                    {
                        if (item[1] >= 0)
                        {
                            tnaceCharakterystyczneNad.Add(item);
                            tnaceCharakterystycznePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            tnaceCharakterystycznePod.Add(item);
                            tnaceCharakterystyczneNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (tnaceCharakterystyczne.Any())
            {
                // A total of the same sign as the existing value on its side goes to that side
                // only; otherwise it is added to both sides and both are clamped. Nad 4, Pod 0 and
                // total -3 give Nad 1 and Pod -3. With Pod -1 instead, only Pod changes, to -4.
                for (int z = 0; z < tnaceCharakterystyczneNad.Count; z++)
                {
                    if (tnaceCharakterystyczne[z][1] > 0 && tnaceCharakterystyczneNad[z][1] > 0)
                    {
                        tnaceCharakterystyczneNad[z][1] += tnaceCharakterystyczne[z][1];
                    }
                    else if (tnaceCharakterystyczne[z][1] < 0 && tnaceCharakterystycznePod[z][1] < 0)
                    {
                        tnaceCharakterystycznePod[z][1] += tnaceCharakterystyczne[z][1];
                    }
                    else
                    {
                        tnaceCharakterystyczneNad[z][1] += tnaceCharakterystyczne[z][1];
                        tnaceCharakterystycznePod[z][1] += tnaceCharakterystyczne[z][1];
                    }
                    if (tnaceCharakterystyczneNad[z][1] < 0) tnaceCharakterystyczneNad[z][1] = 0;
                    if (tnaceCharakterystycznePod[z][1] > 0) tnaceCharakterystycznePod[z][1] = 0;
                }
            }

            if (!tnaceObliczenioweNad.Any() && !tnaceObliczeniowePod.Any())
            {
                if (tnaceObliczeniowe.Any())
                {
                    foreach (double[] item in tnaceObliczeniowe)
                    {
                        if (item[1] >= 0)
                        {
                            tnaceObliczenioweNad.Add(item);
                            tnaceObliczeniowePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            tnaceObliczeniowePod.Add(item);
                            tnaceObliczenioweNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (tnaceObliczeniowe.Any())
            {
                // Design shears use the plain add-to-both-and-clamp rule.
                for (int i = 0; i < tnaceObliczenioweNad.Count; i++)
                {
                    tnaceObliczenioweNad[i][1] += tnaceObliczeniowe[i][1];
                    tnaceObliczeniowePod[i][1] += tnaceObliczeniowe[i][1];
                    if (tnaceObliczenioweNad[i][1] < 0) tnaceObliczenioweNad[i][1] = 0;
                    if (tnaceObliczeniowePod[i][1] > 0) tnaceObliczeniowePod[i][1] = 0;
                }
            }
        }

        /// <summary>
        /// Folds deflection totals into the pairs with the same-sign rule used for characteristic
        /// shears.
        /// </summary>
        private void RozdzielUgiecia()
        {
            if (!ugieciaNad.Any() && !ugieciaPod.Any())
            {
                if (Ugiecia.Any())
                {
                    foreach (double[] item in Ugiecia)
                    {
                        if (item[1] >= 0)
                        {
                            ugieciaNad.Add(item);
                            ugieciaPod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            ugieciaPod.Add(item);
                            ugieciaNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else if (Ugiecia.Any())
            {
                for (int z = 0; z < ugieciaNad.Count; z++)
                {
                    if (Ugiecia[z][1] > 0 && ugieciaNad[z][1] > 0)
                    {
                        ugieciaNad[z][1] += Ugiecia[z][1];
                    }
                    else if (Ugiecia[z][1] < 0 && ugieciaPod[z][1] < 0)
                    {
                        ugieciaPod[z][1] += Ugiecia[z][1];
                    }
                    else
                    {
                        ugieciaNad[z][1] += Ugiecia[z][1];
                        ugieciaPod[z][1] += Ugiecia[z][1];
                    }
                    if (ugieciaNad[z][1] < 0) ugieciaNad[z][1] = 0;
                    if (ugieciaPod[z][1] > 0) ugieciaPod[z][1] = 0;
                }
            }
        }

        /// <summary>
        /// Adds one load's moments into the shared lists. Envelope loads go to the sign-split pairs
        /// and all others to the single lists.
        /// </summary>
        public void sumujMomenty(CObciazenia obciazenie, int rei)
        {
            if (obciazenie.nowyrodzaj == RodzajObwiedniMomentow)
            {
                // Once the pair exists, each point's characteristic sign picks the side. A value
                // of exactly 0 goes to Pod here, but to Nad in the first-load branch below.
                if (momentyCharakterystyczneNad.Any() || momentyCharakterystycznePod.Any())
                {
                    for (int z = 0; z < momentyCharakterystyczneNad.Count; z++)
                    {
                        if (obciazenie.ListaMomentow[z][1] > 0)
                        {
                            momentyCharakterystyczneNad[z][1] += obciazenie.ListaMomentow[z][1];
                        }
                        else
                        {
                            momentyCharakterystycznePod[z][1] += obciazenie.ListaMomentow[z][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentow)
                    {
                        if (item[1] >= 0)
                        {
                            momentyCharakterystyczneNad.Add(item);
                            momentyCharakterystycznePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyCharakterystycznePod.Add(item);
                            momentyCharakterystyczneNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }

                // The design and fire values are routed by the sign of the characteristic value at
                // the same index, not by their own sign.
                if (momentyObliczenioweNad.Any() || momentyObliczeniowePod.Any())
                {
                    for (int i = 0; i < momentyObliczenioweNad.Count; i++)
                    {
                        if (obciazenie.ListaMomentow[i][1] > 0)
                        {
                            momentyObliczenioweNad[i][1] += obciazenie.ListaMomentowObliczeniowych[i][1];
                        }
                        else
                        {
                            momentyObliczeniowePod[i][1] += obciazenie.ListaMomentowObliczeniowych[i][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentowObliczeniowych)
                    {
                        if (item[1] >= 0)
                        {
                            momentyObliczenioweNad.Add(item);
                            momentyObliczeniowePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyObliczeniowePod.Add(item);
                            momentyObliczenioweNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }

                // With rei at 30 or below the load's fire list is empty, so the fire pair never
                // gets entries and this branch only adds nothing.
                if (momentyOgienNad.Any() || momentyOgienPod.Any())
                {
                    for (int i = 0; i < momentyOgienNad.Count; i++)
                    {
                        if (obciazenie.ListaMomentow[i][1] > 0)
                        {
                            momentyOgienNad[i][1] += obciazenie.ListaMomentowOgien[i][1];
                        }
                        else
                        {
                            momentyOgienPod[i][1] += obciazenie.ListaMomentowOgien[i][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentowOgien)
                    {
                        if (item[1] >= 0)
                        {
                            momentyOgienNad.Add(item);
                            momentyOgienPod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            momentyOgienPod.Add(item);
                            momentyOgienNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else
            {
                // The first non-envelope load's arrays are stored as they are, so later loads add
                // into that load's own lists too. Later loads are added index by index and must
                // have at least as many points.
                if (momentyCharakterystyczne.Any())
                {
                    for (int i = 0; i < momentyCharakterystyczne.Count; i++)
                    {
                        momentyCharakterystyczne[i][1] += obciazenie.ListaMomentow[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentow)
                    {
                        momentyCharakterystyczne.Add(item);
                    }
                }

                if (momentyObliczeniowe.Any())
                {
                    for (int i = 0; i < momentyObliczeniowe.Count; i++)
                    {
                        momentyObliczeniowe[i][1] += obciazenie.ListaMomentowObliczeniowych[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentowObliczeniowych)
                    {
                        momentyObliczeniowe.Add(item);
                    }
                }

                if (momentyOgien.Any())
                {
                    for (int i = 0; i < momentyOgien.Count; i++)
                    {
                        momentyOgien[i][1] += obciazenie.ListaMomentowOgien[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaMomentowOgien)
                    {
                        momentyOgien.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme for shears, except that design shears are routed by their own sign and there
        /// is no fire list.
        /// </summary>
        public void sumujTnace(CObciazenia obciazenie)
        {
            if (obciazenie.nowyrodzaj == RodzajObwiedniTnacych)
            {
                if (tnaceCharakterystyczneNad.Any() || tnaceCharakterystycznePod.Any())
                {
                    for (int z = 0; z < tnaceCharakterystyczneNad.Count; z++)
                    {
                        if (obciazenie.ListaTnacych[z][1] > 0)
                        {
                            tnaceCharakterystyczneNad[z][1] += obciazenie.ListaTnacych[z][1];
                        }
                        else
                        {
                            tnaceCharakterystycznePod[z][1] += obciazenie.ListaTnacych[z][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaTnacych)
                    {
                        if (item[1] >= 0)
                        {
                            tnaceCharakterystyczneNad.Add(item);
                            tnaceCharakterystycznePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            tnaceCharakterystycznePod.Add(item);
                            tnaceCharakterystyczneNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }

                if (tnaceObliczenioweNad.Any() || tnaceObliczeniowePod.Any())
                {
                    for (int i = 0; i < tnaceObliczenioweNad.Count; i++)
                    {
                        if (obciazenie.ListaTnacychObliczeniowych[i][1] > 0)
                        {
                            tnaceObliczenioweNad[i][1] += obciazenie.ListaTnacychObliczeniowych[i][1];
                        }
                        else
                        {
                            tnaceObliczeniowePod[i][1] += obciazenie.ListaTnacychObliczeniowych[i][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaTnacychObliczeniowych)
                    {
                        if (item[1] >= 0)
                        {
                            tnaceObliczenioweNad.Add(item);
                            tnaceObliczeniowePod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            tnaceObliczeniowePod.Add(item);
                            tnaceObliczenioweNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else
            {
                if (tnaceCharakterystyczne.Any())
                {
                    for (int i = 0; i < tnaceCharakterystyczne.Count; i++)
                    {
                        tnaceCharakterystyczne[i][1] += obciazenie.ListaTnacych[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaTnacych)
                    {
                        tnaceCharakterystyczne.Add(item);
                    }
                }

                if (tnaceObliczeniowe.Any())
                {
                    for (int i = 0; i < tnaceObliczeniowe.Count; i++)
                    {
                        tnaceObliczeniowe[i][1] += obciazenie.ListaTnacychObliczeniowych[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaTnacychObliczeniowych)
                    {
                        tnaceObliczeniowe.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Deflections are summed unscaled, with the same envelope and single-list split as
        /// moments.
        /// </summary>
        public void sumujUgiecia(CObciazenia obciazenie)
        {
            if (obciazenie.nowyrodzaj == RodzajObwiedniUgiec)
            {
                if (ugieciaNad.Any() || ugieciaPod.Any())
                {
                    for (int z = 0; z < ugieciaNad.Count; z++)
                    {
                        if (obciazenie.ListaUgiec[z][1] > 0)
                        {
                            ugieciaNad[z][1] += obciazenie.ListaUgiec[z][1];
                        }
                        else
                        {
                            ugieciaPod[z][1] += obciazenie.ListaUgiec[z][1];
                        }
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaUgiec)
                    {
                        if (item[1] >= 0)
                        {
                            ugieciaNad.Add(item);
                            ugieciaPod.Add(new double[2] { item[0], 0 });
                        }
                        else
                        {
                            ugieciaPod.Add(item);
                            ugieciaNad.Add(new double[2] { item[0], 0 });
                        }
                    }
                }
            }
            else
            {
                if (Ugiecia.Any())
                {
                    for (int i = 0; i < Ugiecia.Count; i++)
                    {
                        Ugiecia[i][1] += obciazenie.ListaUgiec[i][1];
                    }
                }
                else
                {
                    foreach (double[] item in obciazenie.ListaUgiec)
                    {
                        Ugiecia.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the virtual load's moments, shears and deflections point by point into the real
        /// load. Both loads must have been computed over the same span, so that the shear and
        /// deflection lists are at least as long as the moment list that bounds the loop.
        /// </summary>
        public void sumujWAkcji(CObciazenia obciazenie_wprowadzone, CObciazenia obciazenie_virtualne)
        {
            for (int i = 0; i < obciazenie_wprowadzone.ListaMomentow.Count; i++)
            {
                obciazenie_wprowadzone.ListaMomentow[i][1] += obciazenie_virtualne.ListaMomentow[i][1];
                obciazenie_wprowadzone.ListaTnacych[i][1] += obciazenie_virtualne.ListaTnacych[i][1];
                obciazenie_wprowadzone.ListaUgiec[i][1] += obciazenie_virtualne.ListaUgiec[i][1];
            }
            // Support moments of the virtual load are added the same way, index for index.
            for (int i = 0; i < obciazenie_wprowadzone.MomentyNadPodpora.Count; i++)
            {
                obciazenie_wprowadzone.MomentyNadPodpora[i] += obciazenie_virtualne.MomentyNadPodpora[i];
            }
            // Marks the real load as solved so policzStrop's main loop does not compute it again.
            obciazenie_wprowadzone.policzone = true;
            // Sets the real load's end to the virtual load's start position.
            obciazenie_wprowadzone.X2 = obciazenie_virtualne.X1;
        }
    }
}
