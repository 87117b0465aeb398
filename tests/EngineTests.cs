using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EC4;
using Xunit;

namespace EC4.Tests
{
    // The slab engine of 004_EC4 over the shipped EC4.sqlite3 (T158 deck 1.0 mm, B35, B500SP, Polish annex).
    public class EngineTests
    {
        static EngineTests()
        {
            CBaza.WczytajListyMaterialow();
        }

        static CStrop Strop(int gruboscCm, params double[] rozpietosci)
        {
            CBaza baza = new CBaza();
            CStrop strop = new CStrop();
            strop.Beton = CBetonLista.Instance.First(b => b.klasa == "B35");
            strop.Blacha = CBlachaLista.Instance.First(b => b.klasa == "T158");
            strop.KlasaBlachy = CKlasaBlachyList.Instance.First(k => k.id_klasy == strop.Blacha.id);
            strop.Stal = CStalLista.Instance.First(s => s.klasa == "B500SP");
            strop.Wspolczynniki = CWspolczynnikiLista.Instance[0];
            strop.Siatki = baza.PobierzSiatke();
            strop.WspolczynnikiWinklera = baza.PobierzWspolczynnikiWinklera();
            strop.GruboscPlytyStropowej = gruboscCm;
            strop.CiezarBetonu = 25;
            strop.srednicaPretaWFaldzie = 12;
            strop.srednicaPretaNadPodpora = 10;
            strop.iloscPretow = 1;
            strop.otulinaDolna = 20;
            strop.otulinaGorna = 20;
            for (int i = 0; i < rozpietosci.Length; i++)
                strop.przesla.Add(new CPrzeslo((i + 1).ToString(), rozpietosci[i]));
            strop.InicjujObiekty();
            return strop;
        }

        // Uniform load q on every span, one load per span as the main window adds them.
        static List<CObciazenia> ObciazRownomiernie(CStrop strop, double q)
        {
            List<CObciazenia> obciazenia = new List<CObciazenia>();
            for (int i = 0; i < strop.przesla.Count; i++)
            {
                CObciazenia o = new CObciazenia(q, q, 0, strop.przesla[i].rozpietosc, i, "rodzaj_stale", false, "1", strop.przesla[i].rozpietosc);
                strop.statyka.Nowe_PoliczStatyke(o);
                obciazenia.Add(o);
            }
            return obciazenia;
        }

        static double EI(CStrop strop) // kNm2 per metre: E = 210 GPa, I in cm4/m
        {
            return 2.1 * (strop.statyka.I1 + strop.statyka.I2) / 2;
        }

        // policzStrop's steps one by one: policzStrop itself names MessageBox, which Mono cannot load.
        static void Wywolaj(CStrop strop, string metoda, params object[] argumenty)
        {
            typeof(CStrop).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strop, argumenty);
        }

        [Fact]
        public void TwoEqualSpansUnderUniformLoadGiveSupportMomentQL2Over8AndTheTwoSpanDeflection()
        {
            const double q = 10, L = 6;
            CStrop strop = Strop(20, L, L);
            List<CObciazenia> obciazenia = ObciazRownomiernie(strop, q);

            double podpora = obciazenia.Sum(o => o.MomentyNadPodpora[1]);
            Assert.Equal(-q * L * L / 8, podpora, 6);
            Assert.Equal(0, obciazenia.Sum(o => o.MomentyNadPodpora[0]), 9);

            int punkty = obciazenia[0].ListaUgiec.Count;
            double ugiecie = Enumerable.Range(0, punkty / 2).Max(k => Math.Abs(obciazenia.Sum(o => o.ListaUgiec[k][1])));
            double reczne = 0.0054165 * q * Math.Pow(L, 4) / EI(strop) * 1000; // mm, max of a two-span beam
            Assert.Equal(reczne, ugiecie, reczne * 0.002);
        }

        [Fact]
        public void OneSpanHasNoSupportMomentAndTheSimpleBeamValues()
        {
            const double q = 8, L = 4;
            CStrop strop = Strop(20, L);
            CObciazenia o = ObciazRownomiernie(strop, q)[0];

            Assert.All(o.MomentyNadPodpora, m => Assert.Equal(0, m, 9));
            Assert.Equal(q * L * L / 8, o.ListaMomentow.Max(p => p[1]), 3);
            Assert.Equal(5 * q * Math.Pow(L, 4) / (384 * EI(strop)) * 1000, o.ListaUgiec.Max(p => Math.Abs(p[1])), 3);
        }

        // A load on the left half and its mirror on the right half add up to the whole span loaded.
        [Fact]
        public void LoadEndingBeforeTheSupportDeflectsAsHalfOfTheUniformLoad()
        {
            const double q = 10, L = 4;
            CStrop strop = Strop(20, L);
            CObciazenia o = new CObciazenia(q, q, 0, L / 2, 0, "rodzaj_stale", false, "1", L);
            strop.statyka.Nowe_PoliczStatyke(o);

            int punkty = o.ListaUgiec.Count;
            for (int k = 0; k < punkty; k++)
            {
                double x = o.ListaUgiec[k][0];
                double calosc = q * x * (L * L * L - 2 * L * x * x + x * x * x) / (24 * EI(strop)) * 1000;
                Assert.Equal(calosc, Math.Abs(o.ListaUgiec[k][1] + o.ListaUgiec[punkty - 1 - k][1]), 3);
            }
        }

        [Fact]
        public void PointLoadAtMidspanOfTwoSpansGivesSupportMoment3PLOver32()
        {
            const double P = 20, L = 5;
            CStrop strop = Strop(20, L, L);
            CObciazenia o = new CObciazenia(P, P, L / 2, L / 2, 0, "rodzaj_zmienne", false, "1", L, true);
            strop.statyka.Nowe_PoliczStatykeSkupione(o);

            Assert.Equal(-3 * P * L / 32, o.MomentyNadPodpora[1], 6);
        }

        [Fact]
        public void ConstructionStagePropsTheLongSpanOnly()
        {
            CStrop strop = Strop(20, 2, 6);
            double ciezar = strop.CiezarPlty();

            Assert.Equal(0, strop.przesla[0].iloscPodporMontazowych);
            Assert.Equal(2, strop.przesla[1].iloscPodporMontazowych);
            // deck 0.11 kN/m2 + concrete (20 cm - 3.3 cm voids) x 25 kN/m3, plus the ponding of the deck's deflection
            Assert.InRange(ciezar, 0.11 + 0.167 * 25, 0.11 + 0.167 * 25 + 0.2);
            Assert.Equal(ciezar, CUstawienia.Instance.CiezarPlytyFazaMontazowa);
        }

        [Fact]
        public void SaggingResistanceIsThePlasticMomentOfDeckAndBars()
        {
            CStrop strop = Strop(20, 4);
            double Np = 350 * 13.7 / 10;                      // kN/m, deck fyp x Ap
            double Ns = 500 / 1.15 * Math.PI * 144 / 4 / 200 * 10 / 10; // kN/m, one 12 mm bar per 200 mm rib
            double x = (Np + Ns) / (0.85 * 28 / 1.4 * 1000);  // m, plastic depth of concrete
            double reczne = Np * (0.2 - 0.0322 - x / 2) + Ns * (0.2 - 0.020 - 0.006 - x / 2);

            Assert.Equal(reczne, strop.wymiarowanie.PoliczNosnoscNaZginanieWPrzesle(), 3);
        }

        [Fact]
        public void NonCompositeSlabCountsTheBarsAlone()
        {
            CStrop strop = Strop(20, 4);
            double Ns = 500 / 1.15 * Math.PI * 144 / 4 / 200 * 10 / 10;
            double x = Ns / (0.85 * 28 / 1.4 * 1000);
            CUstawienia.Instance.Wspolpracujace = false;
            try
            {
                Assert.Equal(Ns * (0.2 - 0.020 - 0.006 - x / 2), strop.wymiarowanie.PoliczNosnoscNaZginanieWPrzesle(), 3);
            }
            finally
            {
                CUstawienia.Instance.Wspolpracujace = true;
            }
        }

        // A second check on the same object starts again from the first spacing, as a new object does.
        [Fact]
        public void SupportBarsAreDesignedAfreshWhenTheCheckRunsAgain()
        {
            CStrop strop = Strop(20, 4, 4), nowy = Strop(20, 4, 4);
            strop.wymiarowanie.PoliczNosnoscNaZginanieWPrzesle();
            nowy.wymiarowanie.PoliczNosnoscNaZginanieWPrzesle();
            strop.wymiarowanie.PoliczNosnoscNaZginanieNadPodpora(new List<double> { 0, -40, 0 });
            strop.wymiarowanie.PoliczNosnoscNaZginanieNadPodpora(new List<double> { 0, -5, 0 });
            nowy.wymiarowanie.PoliczNosnoscNaZginanieNadPodpora(new List<double> { 0, -5, 0 });

            Assert.Equal(nowy.wymiarowanie.listaRozstawowNadPodpora, strop.wymiarowanie.listaRozstawowNadPodpora);
            Assert.Equal(nowy.wymiarowanie.listaPolPrzekrojuZbrojeniaNadPodpora, strop.wymiarowanie.listaPolPrzekrojuZbrojeniaNadPodpora);
        }

        // The mass of the slab sums every permanent load and every variable load of the span, whatever their order.
        [Fact]
        public void VibrationFrequencyCountsEveryLoadOfTheSpan()
        {
            CStrop dwa = Strop(20, 4), jeden = Strop(20, 4);
            dwa.przesla[0].obciazenia.Add(new CObciazenia(3, 3, 0, 4, 0, "rodzaj_stale", false, "1", 4));
            dwa.przesla[0].obciazenia.Add(new CObciazenia(2, 2, 0, 4, 0, "rodzaj_stale", false, "2", 4));
            dwa.przesla[0].obciazenia.Add(new CObciazenia(4, 4, 0, 4, 0, "rodzaj_zmienne", false, "3", 4));
            dwa.przesla[0].obciazenia.Add(new CObciazenia(1, 1, 0, 4, 0, "rodzaj_zmienne", false, "4", 4));
            jeden.przesla[0].obciazenia.Add(new CObciazenia(5, 5, 0, 4, 0, "rodzaj_stale", false, "1", 4));
            jeden.przesla[0].obciazenia.Add(new CObciazenia(5, 5, 0, 4, 0, "rodzaj_zmienne", false, "2", 4));
            dwa.wymiarowanie.PoliczMomentBezwladnosciPlytyStropowej();
            jeden.wymiarowanie.PoliczMomentBezwladnosciPlytyStropowej();

            Assert.Equal(jeden.wymiarowanie.PoliczCzestotliowscDrganWlasnych(), dwa.wymiarowanie.PoliczCzestotliowscDrganWlasnych(), 9);
        }

        [Fact]
        public void FireResistanceForInsulationFollowsAnnexDTableD1()
        {
            CStrop strop = Strop(20, 4);
            strop.rei = 60;
            strop.InicjujObiekty();
            strop.wymiarowanie.PoliczD5();

            // T158: l1 = 120, l2 = 60, l3 = 80, h2 = 60 mm; h1 = 200 - 60 mm
            double A = 0.5 * (60 + 120) * 60, Lr = 60 + 2 * Math.Sqrt(60 * 60 + 30 * 30);
            double Phi = (Math.Sqrt(60 * 60 + 110 * 110) - Math.Sqrt(60 * 60 + 30 * 30)) / 80;
            double ti = -28.8 + 1.55 * 140 - 12.6 * Phi + 0.33 * A / Lr - 735 / 80.0 + 48.0 * A / Lr / 80;
            Assert.Equal(ti, strop.wymiarowanie.czasPalenia, 6);
            Assert.True(strop.wymiarowanie.MFIrdPLUS > 0);
        }

        [Fact]
        public void SaggingResistanceIsZeroWhenTheCompressionZoneReachesTheDeck()
        {
            CStrop strop = Strop(10, 4);
            Assert.Equal(0, strop.wymiarowanie.PoliczNosnoscNaZginanieWPrzesle());
        }

        [Fact]
        public void ShippedDatabaseHoldsWhatTheProgramNames()
        {
            CBaza baza = new CBaza();
            Assert.Equal(28, CBetonLista.Instance.First(b => b.klasa == "B35").fck);
            Assert.Equal(200, CBlachaLista.Instance.First(b => b.klasa == "T158").bs);
            Assert.Equal(500, CStalLista.Instance.First(s => s.klasa == "B500SP").fyk);
            Assert.Equal(1.35, CWspolczynnikiLista.Instance[0].wspolczynnikObciazeniaStale);
            Assert.Equal(CZalacnzikiKrahoweLista.Instance.Select(z => z.id), CWspolczynnikiLista.Instance.Select(w => w.id));
            Assert.Equal(3, baza.PobierzWspolczynnikiWinklera().Count);
            Assert.Equal(9, baza.PobierzD2().Count);
            Assert.Equal(new[] { 30, 60, 90, 120 }, baza.PobierzOdpornoscOgniowa().Select(r => r.time));

            Assert.Equal("B35", CUstawienia.Instance.MaterialyWspolpracujace.KlasaBetonu);
            Assert.Equal("180", CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneMontazowe);
            Assert.True(CUstawienia.Instance.ParametryWspolpracujace.UwzglednijSiatke);
        }

        [Fact]
        public void ProjectFileKeepsSpansAndLoads()
        {
            string plik = System.IO.Path.GetTempFileName();
            try
            {
                CZapisz zapis = CZapisz.Instance();
                zapis.Dane.Beton = "B35";
                zapis.Dane.DlugoscPrzesel = new List<string> { "4", "5.5" };
                zapis.Dane.ListaObciazen = new List<List<string>> { new CObciazenia(2, 3, 0, 4, 1, "rodzaj_snieg", false, "1", 4).Zapisz() };
                zapis.Zapisz(plik);
                zapis.Dane = null;
                zapis.Wczytaj(plik);

                Assert.Equal("B35", zapis.Dane.Beton);
                Assert.Equal(new[] { "4", "5.5" }, zapis.Dane.DlugoscPrzesel);
                Assert.Equal("rodzaj_snieg", zapis.Dane.ListaObciazen[0][5]);
            }
            finally
            {
                System.IO.File.Delete(plik);
            }
        }

        [Fact]
        public void EveryLoadKindGetsItsDesignFactor()
        {
            CStrop strop = Strop(20, 4);
            MethodInfo policzObliczeniowe = typeof(CStrop).GetMethod("PoliczWartosciObliczeniowe", BindingFlags.NonPublic | BindingFlags.Instance);
            CWspolczynniki w = strop.Wspolczynniki;
            var oczekiwane = new Dictionary<string, double[]>
            {
                { "rodzaj_ciezar_plyty", new[] { w.wspolczynnikObciazeniaStale, w.wspolczynnikObciazeniaStaleOgien } },
                { "rodzaj_stale", new[] { w.wspolczynnikObciazeniaStale, w.wspolczynnikObciazeniaStaleOgien } },
                { "rodzaj_zmienne", new[] { w.wspolczynnikObciazeniaZmianne, w.wspolczynnikObciazeniaZmienneOgien } },
                { "rodzaj_snieg", new[] { w.wspolczynnikObciazeniaSnieg, w.wspolczynnikObciazeniaSniegOgien } },
                { "rodzaj_wiatr", new[] { w.wspolczynnikObciazeniaWiatr, w.wspolczynnikObciazeniaWiatrOgien } },
            };
            foreach (var rodzaj in oczekiwane)
            {
                CObciazenia o = new CObciazenia(5, 5, 0, 4, 0, rodzaj.Key, false, "1", 4);
                strop.statyka.Nowe_PoliczStatyke(o);
                policzObliczeniowe.Invoke(strop, new object[] { o, 60 });
                int k = o.ListaMomentow.Count / 2;
                Assert.Equal(rodzaj.Value[0] * o.ListaMomentow[k][1], o.ListaMomentowObliczeniowych[k][1], 9);
                Assert.Equal(rodzaj.Value[1] * o.ListaMomentow[k][1], o.ListaMomentowOgien[k][1], 9);
            }
        }

        // Fire design moments of permanent loads are the design moments scaled by the ratio of their factors, one maximum a span;
        // the short span beside the long one has no sagging moment.
        [Fact]
        public void FireSpanMaximaHoldOneEntryASpan()
        {
            const int rei = 60;
            CStrop strop = Strop(20, 6, 1.5);
            foreach (CObciazenia o in ObciazRownomiernie(strop, 10))
            {
                Wywolaj(strop, "PoliczWartosciObliczeniowe", o, rei);
                strop.sumujMomenty(o, rei);
                strop.sumujTnace(o);
                strop.sumujUgiecia(o);
            }
            Wywolaj(strop, "RozdzielMomenty", rei);
            Wywolaj(strop, "RozdzielTnace");
            Wywolaj(strop, "RozdzielUgiecia");
            Wywolaj(strop, "WyznaczMaksymalneWartosci", rei);

            double skala = strop.Wspolczynniki.wspolczynnikObciazeniaStaleOgien / strop.Wspolczynniki.wspolczynnikObciazeniaStale;
            Assert.Equal(0, strop.maksymalneMomentyWPrzesle[1][1]);
            Assert.Equal(strop.maksymalneMomentyWPrzesle.Select(m => Math.Round(m[1] * skala, 9)), strop.maksymalneMomentyWPrzesleOgien.Select(m => Math.Round(m[1], 9)));
        }

        [Fact]
        public void LoadKindLabelChosenInTheWindowStoresTheCodeTheEngineCompares()
        {
            CObciazenia o = new CObciazenia();
            for (int i = 0; i < 4; i++)
            {
                o.rodzaj = o.ListaTypow[i];
                Assert.Equal(new[] { "rodzaj_stale", "rodzaj_zmienne", "rodzaj_snieg", "rodzaj_wiatr" }[i], o.nowyrodzaj);
                Assert.Equal(o.ListaTypow[i], o.rodzaj);
            }
            CObciazenia ciezarWlasny = new CObciazenia(3, 3, 0, 4, 0, "rodzaj_ciezar_plyty");
            Assert.DoesNotContain(ciezarWlasny.rodzaj, o.ListaTypow.Take(4));
        }
    }
}
