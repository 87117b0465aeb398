/*
 * Calculates and checks a concrete slab cast on steel sheeting. It covers span and support bending
 * resistance, anti-shrinkage mesh choice, and shear resistance at end and intermediate supports.
 * It also covers longitudinal resistance along the span, second moments of area, natural
 * frequency, material quantities and a table-driven fire-case bending resistance read from CBaza.
 * Many methods branch on the global CUstawienia.Instance.Wspolpracujace switch between
 * sheet-acting and sheet-not-acting formulas. Results pass between methods through fields, so the
 * order matters: in-span bending first, then support bending, then intermediate shear, materials
 * and the fire case. Longitudinal resistance must run before the ratio search, and the moment of
 * inertia before the frequency.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EC4{
    /// <summary>
    /// Inputs live in private fields and results in public ones. siatka, wysokoscUzytecznaBlachy
    /// and the support lists are written by one method and read by later ones, so calling a reader
    /// before its producer sees null, zero or stale values.
    /// </summary>
    public class CWymiarowanie
    {
        #region METODY
        /// <summary>
        /// Leaves every field at its default, so the list fields stay null and the methods that
        /// clear or index them cannot run on an object built this way.
        /// </summary>
        public CWymiarowanie()
        {
          
        }

        /// <summary>
        /// The integer sizes are widened into double fields, so later divisions such as
        /// otulinaDolna / 10 are floating point rather than integer division.
        /// </summary>
        public CWymiarowanie(double ciezarWlasnyPlyty, int rei, int liczbaPretowWZebrze, int srednicaPretowWZebrze, int srednicaPretowNadPodpora, int wysokoscPlyty, int otulinaDolna, int otulinaGorna, CBeton beton, CBlacha blacha, CKlasaBlachy klasaBlachy, CStal stal, List<CSiatka> siatki, CWspolczynniki wspolczynniki, List<CPrzeslo> przesla, List<List<double>> ListaMaksymalnychMomentowNadObliczeniowych)
        {
            this.ciezarWlasnyPlyty = ciezarWlasnyPlyty;
            this.rei = rei;
            this.liczbaPretowWZebrze = liczbaPretowWZebrze;
            this.srednicaPretowWZebrze = srednicaPretowWZebrze;
            this.srednicaPretowNadPodpora = srednicaPretowNadPodpora;
            this.wysokoscPlyty = wysokoscPlyty;
            this.otulinaDolna = otulinaDolna;
            this.otulinaGorna = otulinaGorna;
            this.beton = beton;
            this.blacha = blacha;
            this.klasaBlachy = klasaBlachy;
            this.stal = stal;
            this.siatki = siatki;
            this.wspolczynniki = wspolczynniki;
            this.przesla = przesla;
            this.ListaMaksymalnychMomentowNadObliczeniowych = ListaMaksymalnychMomentowNadObliczeniowych;
            // The three support lists are rebuilt by PoliczNosnoscNaZginanieNadPodpora, while
            // m_MFiRdMinus is only ever added to, by PoliczD5.
            listaNosnosciNaZginanieNadPodpora = new List<double>();
            listaPolPrzekrojuZbrojeniaNadPodpora = new List<double>();
            listaRozstawowNadPodpora = new List<double>();
            m_MFiRdMinus = new List<double>();
        }

        /// <summary>
        /// metoda do liczenia nośnosci na zginanie w przesle
        /// </summary>
        public double PoliczNosnoscNaZginanieWPrzesle()
        {/* deklaracje */
            double Asp, xt, ds, hc, nosnosc;
            /* procedura */
            Asp = PoliczPolePrzekrojuZbrojeniaPrzeslowego();
            xt = PoliczXt(Asp);
            ds = PoliczWysokoscUzytecznaZbrojenia();
            hc = PoliczGruboscBetonuNadBlacha();
            // Kept in a field because PoliczNosnoscNaZginanieNadPodpora reads it; if that method
            // runs first, the field is 0 and its minimum area Hb becomes 0.
            wysokoscUzytecznaBlachy = PoliczWysokoscUzytecznaBlachy();

            // When the block depth xt reaches or passes hc, the concrete depth above the sheet,
            // the method returns 0 instead of a resistance; xt 0.05 with hc 0.06 passes, xt 0.06
            // does not.
            if (!(xt < hc))
            {
                return 0;
            }

            if (!CUstawienia.Instance.Wspolpracujace) // dla niewspólpracujacej
            {
                // Only the bar force acts here, at lever arm ds - xt/2, measured from the middle
                // of the compression block.
                nosnosc = stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali * Asp / 10 * (ds - 0.5d * xt);
            }
            else // dla współpracującej
            {
                // The sheet force fypd * ap / 10 is added at its own lever arm; both tension parts
                // share the same block depth xt, which PoliczXt computed from their sum.
                nosnosc = blacha.fypd * klasaBlachy.ap / 10d * (wysokoscUzytecznaBlachy - 0.5d * xt) + stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali * Asp / 10 * (ds - 0.5d * xt);
            }
            return nosnosc;
        }

        /// <summary>
        /// metoda do doboru siatki przeciwskurczowej
        /// </summary>
        public void PoliczSiatke()
        {/* deklaracje */
            double HF, Hb;
            int i;

            // Both candidates scale the concrete depth above the sheet. For example, wysokoscPlyty
            // 12 and hp 60 give 60, so HF = 78; with fctm 2.9 and fyk 500, Hb = 1.508 * 60 =
            // 90.48, and the requirement rounds to 90.
            Hb = 260d * beton.fctm / stal.fyk * (wysokoscPlyty * 10 - blacha.hp);
            HF = 1.3 * (wysokoscPlyty * 10 - blacha.hp);

            siatkaPrzeciwskorczowa = Math.Max(Hb, HF);
            siatkaPrzeciwskorczowa = Math.Round(siatkaPrzeciwskorczowa, 0);

            // The last mesh is the fallback when none exceeds the requirement; with an empty list
            // siatka keeps its previous value, null on a fresh object.
            if (siatki.Count > 0)
            {
                siatka = siatki[siatki.Count - 1];
            }

            for (i = 0; i < siatki.Count; i++)
            {
                // The first mesh strictly above the requirement wins, so list order decides; with
                // a requirement of 90, a mesh of exactly 90 is skipped.
                if (siatki[i].value > siatkaPrzeciwskorczowa)
                {
                    siatka = siatki[i];
                    return;
                }
            }
        }

        /// <summary>
        /// metoda do liczenia nośności na zginanie nad podporą
        /// </summary>
        public bool PoliczNosnoscNaZginanieNadPodpora(List<double> ListaMaksymalnychMomentow)
        {
            /* deklaracje */
            double Hb, z;
            int i;
            double F;
            bool uwzglednijSiatke;

            // Hb, the minimum support area, is the larger of the tensile-strength term and 1.3
            // times the sheet effective depth.
            double Hs2 = 260d * beton.fctm / stal.fyk * wysokoscUzytecznaBlachy * 10;
            double imax2 = 1.3d * wysokoscUzytecznaBlachy * 10;

            Hb = Math.Max(Hs2, imax2);

            // Chosen here because the capacity and the lever arm zk need the mesh value and
            // diameter.
            PoliczSiatke();

            // Clearing first makes each call produce exactly one entry per interior support, index
            // 0 to przesla.Count - 2, instead of appending.
            listaNosnosciNaZginanieNadPodpora.Clear();
            listaPolPrzekrojuZbrojeniaNadPodpora.Clear();
            listaRozstawowNadPodpora.Clear();

            F = 0;
            for (i = 0; i <= przesla.Count - 2; i++)
            {
                // The start spacing is 1.2 times the slab height, capped at 35. Height 12 gives
                // 14.4; the area line floors it to 14, so a 10 bar gives 78.54 / 14 = 5.61.
                listaRozstawowNadPodpora.Add(Math.Min(1.2 * wysokoscPlyty, 35));
                listaPolPrzekrojuZbrojeniaNadPodpora.Add(1);
                listaNosnosciNaZginanieNadPodpora.Add(1);
                do
                {
                    // Support i sits between span i and span i + 1, so it uses moment i + 1; the
                    // absolute value lets a moment of either sign compare with the positive
                    // capacity.
                    F = Math.Abs(ListaMaksymalnychMomentow[i + 1]);
                    listaPolPrzekrojuZbrojeniaNadPodpora[i] = Math.PI * srednicaPretowNadPodpora * srednicaPretowNadPodpora / 4 / Math.Floor(listaRozstawowNadPodpora[i]);
                    // Below the minimum, the area is raised to Hb and the spacing is
                    // back-computed. The next pass floors that spacing again, so the area can end
                    // above Hb.
                    if (listaPolPrzekrojuZbrojeniaNadPodpora[i] < Hb)
                    {
                        listaPolPrzekrojuZbrojeniaNadPodpora[i] = Hb;
                        listaRozstawowNadPodpora[i] = Math.PI * srednicaPretowNadPodpora * srednicaPretowNadPodpora / (listaPolPrzekrojuZbrojeniaNadPodpora[i] * 4);
                    }

                    z = 0;
                    uwzglednijSiatke = CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.ParametryWspolpracujace.UwzglednijSiatke : CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijSiatke;

                    if (uwzglednijSiatke)
                    {
                        // The tension force is the bar area plus, when the setting asks for it,
                        // the mesh value / 100, at design steel stress, scaled by the pitch bs.
                        z = (listaPolPrzekrojuZbrojeniaNadPodpora[i] + siatka.value / 100d) * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * blacha.bs / 10000d;
                    }
                    else
                    {
                        z = listaPolPrzekrojuZbrojeniaNadPodpora[i] * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * blacha.bs / 10000d;
                    }

                    // Dividing by 0.85 fcd turns the force into the compression area z. The next
                    // line solves ctg_fi·xc² + (bb/10)·xc = z for the positive root, which is a
                    // trapezoid of base bb/10 widening by 2·ctg_fi per unit depth.
                    z = z * 10 / (0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu));
                    double xc = (-1 * blacha.bb / 10d + Math.Sqrt(Math.Pow(blacha.bb / 10d, 2) + 4 * z * blacha.ctg_fi)) / (2 * blacha.ctg_fi);
                    double zb = Convert.ToDouble(blacha.bb) / 10 + 2 * xc * blacha.ctg_fi;
                    double Hk = otulinaGorna + 0.5d * srednicaPretowNadPodpora;
                    double zk = otulinaGorna + srednicaPretowNadPodpora + 1.5d * siatka.diameter;
                    // zs is the trapezoid centroid measured from its narrow side, h/3·(b1 +
                    // 2b2)/(b1 + b2). zg and wg run from it to the bar axis and to the mesh, which
                    // sits a bar diameter plus 1.5 mesh diameters inside the cover.
                    double zs = xc / 3 * (blacha.bb / 10d + 2 * zb) / (blacha.bb / 10d + zb);
                    double zg = wysokoscPlyty - zs - Hk / 10;
                    double wg = wysokoscPlyty - zs - zk / 10;

                    if (uwzglednijSiatke)
                    {
                        listaNosnosciNaZginanieNadPodpora[i] = listaPolPrzekrojuZbrojeniaNadPodpora[i] * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * zg / 1000 + siatka.value / 100d * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * wg / 1000;
                    }
                    else
                    {
                        listaNosnosciNaZginanieNadPodpora[i] = listaPolPrzekrojuZbrojeniaNadPodpora[i] * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * zg / 1000;
                    }

                    // SGN is parsed as a whole-number percentage of the capacity that must reach
                    // F, and a non-numeric setting makes int.Parse throw. Each shortfall narrows
                    // the spacing by 1.
                    if (listaNosnosciNaZginanieNadPodpora[i] * int.Parse(CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.ParametryWspolpracujace.SGN : CUstawienia.Instance.ParametryNiewspolpracujace.SGN) / 100d < F)
                    {
                        listaRozstawowNadPodpora[i] = listaRozstawowNadPodpora[i] - 1;
                    }
                }
                while (listaNosnosciNaZginanieNadPodpora[i] * int.Parse(CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.ParametryWspolpracujace.SGN : CUstawienia.Instance.ParametryNiewspolpracujace.SGN) / 100d < F && listaRozstawowNadPodpora[i] > 5);

                // The loop ends when capacity suffices or spacing reaches 5, so true only means
                // each capacity came out positive; on false the lists stop at the failing support.
                if (listaNosnosciNaZginanieNadPodpora[i] <= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// wzór 7.26 do weryfikacji nośności na zginanie w przesle
        /// </summary>
        /// <param name="Asp">pole przekroju zbrojenia przeslowego</param>
        private double PoliczXt(double Asp)
        {double Xt;
            // xt is the rectangular compression block depth over a width of 1000 that balances the
            // bar force, plus the sheet force when the sheet acts.
            if (CUstawienia.Instance.Wspolpracujace)//dla podkladowej blachy
            {
                Xt = (blacha.fypd * klasaBlachy.ap / 10d + stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali * (Asp / 10)) / (0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu) * 1000 * 1);
            }
            else
            {
                Xt = stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali * (Asp / 10) / (0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu) * 1000 * 1);
            }
            return Xt;
        }

        /// <summary>
        /// wysokość użyteczna zbrojenia przęsłowego [m]
        /// </summary>
        private double PoliczWysokoscUzytecznaZbrojenia()
        {
            // Height is scaled by 10, less the bottom cover and half of count times diameter. For
            // example, height 12, cover 20 and one 12 bar give (120 - 20 - 6) / 1000 = 0.094.
            return (wysokoscPlyty * 10 - otulinaDolna - liczbaPretowWZebrze * srednicaPretowWZebrze / 2) / 1000;
        }

        /// <summary>
        /// grubość betonu nad blachą [m]
        /// </summary>
        private double PoliczGruboscBetonuNadBlacha()
        {
            return (wysokoscPlyty * 10 - blacha.hp) / 1000d;
        }

        /// <summary>
        /// wysokość użyteczna blachy [m]
        /// </summary>
        private double PoliczWysokoscUzytecznaBlachy()
        {
            return (wysokoscPlyty * 10 - blacha.e) / Math.Pow(10, 3);
        }

        /// <summary>
        /// pole przekroju zbrojenia przęsłowego w żebrach
        /// </summary>
        private double PoliczPolePrzekrojuZbrojeniaPrzeslowego()
        {
            // Bar area per rib spread over the pitch: one 12 bar with bs 150 gives 113.1 / 150 *
            // 10 = 7.54. The result is 0 when the rib has no bars.
            return Math.PI * Math.Pow(srednicaPretowWZebrze, 2) / 4 * liczbaPretowWZebrze / blacha.bs * 10;
        }

        /// <summary>
        /// liczenie nośności na ścinanie przy podporach skrajnych
        /// </summary>
        public double NosnoscNaScinaniePrzyPodporachSkrajnych()
        {
            /* deklaracje */
            double sigmaCp, k1, CRdc, Z, ro, S, k, roL;
            bool uwzglednijZbrojenie;

            /* procedura */
            sigmaCp = 0;
            // sigmaCp stays 0, so every k1 * sigmaCp term below adds nothing.
            k1 = 0.15;
            CRdc = 0.18 / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu;
            Z = 0;
            ro = 0;
            S = PoliczPolePrzekrojuZbrojeniaPrzeslowego();

            // Z is the effective depth taken as the area-weighted centroid of the tension steel;
            // the setting and the sheet switch decide which steel counts.
            uwzglednijZbrojenie = CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.ParametryWspolpracujace.UwzglednijZbrojenie : CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijZbrojenie;

            if (uwzglednijZbrojenie)
            {
                if (CUstawienia.Instance.Wspolpracujace) // dla współpracującej
                {
                    Z = 10 * (klasaBlachy.ap * (wysokoscPlyty - blacha.e / 10d) + S * (wysokoscPlyty - otulinaDolna / 10 - liczbaPretowWZebrze * srednicaPretowWZebrze / 20)) / (klasaBlachy.ap + S);
                    ro = (klasaBlachy.ap + S) * blacha.bs / 1000d / (blacha.b0 / 10d * Z / 10);
                }
                else
                {
                    // S cancels, so Z is the bar depth; it becomes NaN if S is 0.
                    Z = 10 * (S * (wysokoscPlyty - otulinaDolna / 10 - liczbaPretowWZebrze * srednicaPretowWZebrze / 20)) / S;
                    ro = S * blacha.bs / 1000d / (blacha.b0 / 10d * Z / 10);
                }
            }
            else
            {
                // ap cancels too, leaving the sheet centroid depth. Without the sheet ro is 0, so
                // the ratio term vanishes and the k-only term decides.
                Z = 10 * (klasaBlachy.ap * (wysokoscPlyty - blacha.e / 10d) / klasaBlachy.ap);

                if (CUstawienia.Instance.Wspolpracujace)
                {
                    ro = klasaBlachy.ap * blacha.bs / 1000d / (blacha.b0 / 10d * Z / 10);
                }
                else
                {
                    ro = 0;
                }
            }

            // k = 1 + √(200/Z), capped at 2: Z 100 gives 2.41, which is capped to 2, while Z 400
            // gives 1.71. The ratio is capped at 0.02.
            k = Math.Min(1 + Math.Sqrt(200 / Z), 2);
            roL = Math.Min(ro, 0.02);

            // Returns the larger of the ratio-based and the k-only resistance, each times rib
            // width b0 and Z, spread over the pitch by dividing by bs / 10.
            return Math.Max((CRdc * k * Math.Pow(100 * roL * beton.fck, 1.0 / 3) + k1 * sigmaCp) * blacha.b0 * Z / 1000 * 100 / (blacha.bs / 10d), (0.035 * Math.Pow(k, 1.5) * Math.Sqrt(beton.fck) + k1 * sigmaCp) * blacha.b0 * Z / 1000 * 100 / (blacha.bs / 10d));
        }

        /// <summary>
        /// liczenie nośności na ścinanie w podporach pośrednich
        /// </summary>
        public double[] NosnoscNaScinanieWPodporachPosrednich()
        {
            /* deklaracje */
            double[] ListaScinanieWPosrednich;
            double sigmaCp, k1, CRdc, Z, p, roL, k, n;
            int i;

            // One entry per interior support. A single span gives an empty array; zero spans gives
            // length -1, which throws.
            ListaScinanieWPosrednich = new double[przesla.Count - 1];

            sigmaCp = 0;
            k1 = 0.15;
            CRdc = 0.18 / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu;
            // n is the mesh value only when the mesh setting is on. siatka must already be chosen,
            // as the support bending method does.
            n = siatka.value;

            if (!(CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.ParametryWspolpracujace.UwzglednijSiatke : CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijSiatke))
            {
                n = 0;
            }

            for (i = 0; i < przesla.Count - 1; i++)
            {
                // Z weights the top bar depth and the mesh depth by their areas; k, the ratio and
                // the result then follow the end-support steps.
                Z = 10 * (listaPolPrzekrojuZbrojeniaNadPodpora[i] * (wysokoscPlyty - otulinaGorna / 10 - 0.5 * srednicaPretowNadPodpora / 10) + n / 100 * (wysokoscPlyty - otulinaGorna / 10 - srednicaPretowNadPodpora / 10 - siatka.diameter / 10d - 0.5 * siatka.diameter / 10d)) / (listaPolPrzekrojuZbrojeniaNadPodpora[i] + n / 100);
                k = Math.Min(1 + Math.Sqrt(200 / Z), 2);
                p = (listaPolPrzekrojuZbrojeniaNadPodpora[i] + n / 100) * blacha.bs / 1000d / (blacha.b0 / 10d * Z / 10);
                roL = Math.Min(p, 0.02);

                ListaScinanieWPosrednich[i] = Math.Max((CRdc * k * Math.Pow(100 * roL * beton.fck, 1.0 / 3) + k1 * sigmaCp) * blacha.b0 * Z / 1000 * 100 / (blacha.bs / 10d), (0.035 * Math.Pow(k, 1.5) * Math.Sqrt(beton.fck) + k1 * sigmaCp) * blacha.b0 * Z / 1000 * 100 / (blacha.bs / 10d));
            }

            return ListaScinanieWPosrednich;
        }

        /// <summary>
        /// nośność obliczeniowa na ścinanie podłużne wzdłuż rozpiętości
        /// </summary>
        public double[] NosnoscObliczeniowaNaScinaniePodluzne()
        {
            /* deklaracje */
            List<double> ListaRozpietosciObliczeniowych;
            int i;
            double x, krok, S, Nc, xpl, eta, zs, zr, Mpr;

            /* procedura */
            ListaRozpietosciObliczeniowych = new List<double>();

            // Without the sheet nothing is computed and the field is returned as it is: null
            // unless an earlier call filled it.
            if (!CUstawienia.Instance.Wspolpracujace)
            {
                return nosnoscObliczeniowaPodluzna;
            }

            for (i = 0; i < przesla.Count; i++)
            {
                ListaRozpietosciObliczeniowych.Add(przesla[i].rozpietosc);
            }

            // One entry per 0.01 of the longest span, so index i stands for x = i/100; span 3.2
            // gives 320 entries, x 0 to 3.19. Max throws when there are no spans.
            nosnoscObliczeniowaPodluzna = new double[Convert.ToInt32(Math.Ceiling(ListaRozpietosciObliczeniowych.Max() * 100))];

            x = 0;
            krok = 0.01;
            S = PoliczPolePrzekrojuZbrojeniaPrzeslowego();

            for (i = 0; i < nosnoscObliczeniowaPodluzna.Count(); i++)
            {
                // Nc grows linearly with x, using turd times 1.25 over the delamination factor.
                Nc = 1d * Math.Round(x, 2) * (blacha.turd * 1.25 / wspolczynniki.wsploczynnikDlaRozwarstwienia) * 1000;
                xpl = (Nc + S / 10 * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali)) / (0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu) * 1000 * 1);
                // eta is Nc as a share of the full sheet yield force. The cap on Mpr binds while
                // eta is below 0.2: eta 0.1 gives 1.125·mpa, which is cut to mpa.
                eta = Nc / (klasaBlachy.ap / 10d * blacha.fypd);
                zs = PoliczWysokoscUzytecznaBlachy() - xpl / 2 - (1 - eta) * ((blacha.ep - blacha.e) / 1000d);
                zr = PoliczWysokoscUzytecznaZbrojenia() - xpl / 2;
                Mpr = 1.25 * (1 - eta) * klasaBlachy.mpa;
                if (Mpr > klasaBlachy.mpa)
                {
                    Mpr = klasaBlachy.mpa;
                }

                // Sums the sheet force at arm zs, the reduced sheet moment and the bar force at
                // arm zr, both arms taken from the block centroid xpl/2.
                nosnoscObliczeniowaPodluzna[i] = Nc * zs + Mpr + S / 10 * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) * zr;

                x += krok;
                // Rounding each step keeps x on exact hundredths, so repeated addition of 0.01
                // does not drift.
                x = Math.Round(x, 2);
            }

            return nosnoscObliczeniowaPodluzna;
        }

        /// <summary>
        /// Znajdujemy największy stosunek M/VRd w każdym przęśle
        /// Zapisujemy to w jednej tablicy
        /// </summary>
        public List<double[]> ZnajdzNajwiekszyIlorazPrzyRozwarstwieniu(List<double[]> listaMomentowPod,List<double[]> listaMomentowNad)
        {
            List<double[]> maxM_Vrd = new List<double[]>();
           najwiekszyIlorazPrzyRozwarstwieniu = new List<double[]>();
            List<double> RozpietosciPrz = new List<double>();

            if (!CUstawienia.Instance.Wspolpracujace)
            {
                return najwiekszyIlorazPrzyRozwarstwieniu;
            }

            foreach (CPrzeslo Przeslo in przesla)
            {
                RozpietosciPrz.Add(Przeslo.rozpietosc);
            }

            var sortowaneListyDwuwymiarowe = new List<List<double[]>>();

            int iter = -1;

            // Each element whose position, index 0, is 0 starts a new span group, so the list must
            // begin with one; otherwise index -1 throws.
            foreach (var element in listaMomentowPod)
            {
                if (element[0] == 0)
                {
                    sortowaneListyDwuwymiarowe.Add(new List<double[]>());
                    iter++;
                }

                sortowaneListyDwuwymiarowe[iter].Add(element);
            }

            for (int i = 0; i < RozpietosciPrz.Count; i++)
            {
                // maxIloraz holds the position, ratio, moment and resistance of the worst point.
                double[] maxIloraz = new double[4];
                double Temp_M_V = 0;

                // liczynik climbs to the middle and back, so each point uses the resistance at its
                // distance from the nearer end; with 5 points the midpoint is 2 and indexes run 0,
                // 1, 2, 1, 0.
                var liczbaIteracji = Convert.ToInt32(sortowaneListyDwuwymiarowe[i].Count / 2.0);
                int liczynik = 0;

                for (int j = 0; j < sortowaneListyDwuwymiarowe[i].Count; j++)
                {
                    if (j == 0)
                    {
                        Temp_M_V = sortowaneListyDwuwymiarowe[i][j][1] / nosnoscObliczeniowaPodluzna[liczynik];

                        maxIloraz[0] = sortowaneListyDwuwymiarowe[i][j][0];
                        maxIloraz[1] = Temp_M_V;
                        maxIloraz[2] = sortowaneListyDwuwymiarowe[i][j][1];
                        maxIloraz[3] = nosnoscObliczeniowaPodluzna[liczynik];
                    }
                    else if (j > liczbaIteracji)
                    {
                        liczynik--;
                        Temp_M_V = sortowaneListyDwuwymiarowe[i][j][1] / nosnoscObliczeniowaPodluzna[liczynik];
                    }
                    else
                    {
                        liczynik++;
                        Temp_M_V = sortowaneListyDwuwymiarowe[i][j][1] / nosnoscObliczeniowaPodluzna[liczynik];
                    }

                    // Only a strictly larger ratio replaces the stored point, so ties keep the
                    // earliest.
                    if (Temp_M_V > maxIloraz[1])
                    {
                        maxIloraz[1] = Temp_M_V;
                        maxIloraz[0] = sortowaneListyDwuwymiarowe[i][j][0];
                        maxIloraz[2] = sortowaneListyDwuwymiarowe[i][j][1];
                        maxIloraz[3] = nosnoscObliczeniowaPodluzna[liczynik];
                    }
                }
                maxM_Vrd.Add(maxIloraz);
            }

            for (int i = 0; i < maxM_Vrd.Count; i++)
            {
                najwiekszyIlorazPrzyRozwarstwieniu.Add(maxM_Vrd[i]);
            }

            return najwiekszyIlorazPrzyRozwarstwieniu;
        }

        /// <summary>
        /// metoda do liczenia momentu bezwladnosci plyty stropowej
        /// </summary>
        public void PoliczMomentBezwladnosciPlytyStropowej()
        {/* deklaraje */
            double Es;
            double hc;
            double S;
            double dp;
            double ds;
            double xe, xc;
            /* procedura */
            Es = 210;
            hc = PoliczGruboscBetonuNadBlacha();
            S = PoliczPolePrzekrojuZbrojeniaPrzeslowego();
            dp = PoliczWysokoscUzytecznaBlachy();
            ds = PoliczWysokoscUzytecznaZbrojenia();

            if (!CUstawienia.Instance.Wspolpracujace) // dla blachy niewspolpracującej
            {
                // xe is the uncracked neutral axis, first moment over area of the flange above the
                // sheet, the b0-wide rib and the scaled steel.
                xe = ((blacha.bs / 10 - blacha.b0 / 10d) / 2 * Math.Pow(hc * 100, 2) + blacha.b0 / 20d * Math.Pow(wysokoscPlyty, 2) + 2 * Es / beton.ecm * S * ds * 100 * blacha.bs / 1000d) / ((blacha.bs / 10 - blacha.b0 / 10d) * hc * 100 + blacha.b0 / 10d * wysokoscPlyty + 2 * Es / beton.ecm * S * blacha.bs / 1000d);
                // I1 divides the concrete terms by 2 Es / ecm instead of scaling the steel, then
                // spreads the total over bs / 10.
                I1 = ((blacha.bs / 10 * Math.Pow(xe, 3) / 3 + (blacha.bs / 10 - blacha.b0 / 10d) * Math.Pow(hc * 100 - xe, 3) / 3 + blacha.b0 / 10d * Math.Pow(wysokoscPlyty - xe, 3) / 3) / (2 * Es / beton.ecm) + S * blacha.bs / 1000d * Math.Pow(ds * 100 - xe, 2)) * 100 / (blacha.bs / 10);
                // xc is the positive root of the cracked-section quadratic; I2 is the cracked
                // second moment about it.
                xc = -1 * (2 * Es / beton.ecm * S) / 100 + Math.Sqrt(Math.Pow(2 * Es / beton.ecm * S / 100, 2) + 2 * (Es / beton.ecm * S * ds * 100 / 50));
                I2 = 100 * Math.Pow(xc, 3) / (6 * Es / beton.ecm) + S * Math.Pow(ds * 100 - xc, 2);
            }
            else
            {
                // With the sheet, area ap at depth dp and its own inertia ip join the bars in each
                // step.
                xe = ((blacha.bs / 10 - blacha.b0 / 10d) / 2 * Math.Pow(hc * 100, 2) + blacha.b0 / 20d * Math.Pow(wysokoscPlyty, 2) + 2 * Es / beton.ecm * klasaBlachy.ap * dp * 100 * blacha.bs / 1000d + 2 * Es / beton.ecm * S * ds * 100 * blacha.bs / 1000d) / ((blacha.bs / 10 - blacha.b0 / 10d) * hc * 100 + blacha.b0 / 10d * wysokoscPlyty + 2 * Es / beton.ecm * klasaBlachy.ap * blacha.bs / 1000d + 2 * Es / beton.ecm * S * blacha.bs / 1000d);
                I1 = ((blacha.bs / 10 * Math.Pow(xe, 3) / 3 + (blacha.bs / 10 - blacha.b0 / 10d) * Math.Pow(hc * 100 - xe, 3) / 3 + blacha.b0 / 10d * Math.Pow(wysokoscPlyty - xe, 3) / 3) / (2 * Es / beton.ecm) + klasaBlachy.ip * blacha.bs / 1000d + klasaBlachy.ap * blacha.bs / 1000d * Math.Pow(dp * 100 - xe, 2) + S * blacha.bs / 1000d * Math.Pow(ds * 100 - xe, 2)) * 100 / (blacha.bs / 10);
                xc = -1 * (2 * Es / beton.ecm * (klasaBlachy.ap + S)) / 100 + Math.Sqrt(Math.Pow(2 * Es / beton.ecm * (klasaBlachy.ap + S) / 100, 2) + 2 * (Es / beton.ecm * (klasaBlachy.ap * dp * 100 + S * ds * 100) / 50));
                I2 = 100 * Math.Pow(xc, 3) / (6 * Es / beton.ecm) + (klasaBlachy.ip + klasaBlachy.ap * Math.Pow(dp * 100 - xc, 2)) + S * Math.Pow(ds * 100 - xc, 2);
            }
        }

        /// <summary>
        /// Metoda do liczenia czestotliwości drgań własnych
        /// </summary>
        public double PoliczCzestotliowscDrganWlasnych()
        {/* deklaracje */
            double Ls;
            double m;
            double fsL;
            double sd;
            int i;

            /* procedura */
            Ls = 0;
            for (i = 0; i < przesla.Count; i++)
            {
                m = 0;
                sd = 0;
                foreach (CObciazenia obc in przesla[i].obciazenia)
                {
                    // A permanent load counts when distributed or when its NR_label is non-empty;
                    // variable loads count at half weight. Each uses the larger of Q1 and Q2.
                    if (obc.rodzaj == Strings.Stale && (obc.NR_label != "" || !obc.skupione))
                    {
                        m += Math.Max(obc.Q1, obc.Q2);
                    }

                    if (obc.rodzaj == Strings.Zmienne)
                    {
                        sd += Math.Max(obc.Q1, obc.Q2);
                    }
                }

                // Keeping the largest L⁴ times load picks the span with the lowest frequency. For
                // example, span 4 with self-weight 3, permanent 1 and variable 2 gives 256 · 5 =
                // 1280.
                fsL = Math.Pow(przesla[i].rozpietosc, 4) * (sd * .5 + ciezarWlasnyPlyty + m);
                if (fsL > Ls)
                {
                    Ls = fsL;
                }
            }

            // Uses I1 from the inertia method; with no spans Ls stays 0 and the result is not
            // finite.
            czestotliwoscDrganWlasnych = Math.PI / 2 * Math.Sqrt(1000d * blacha.ea * 1000d * I1 / Math.Pow(100, 4) / Ls) / 10;
            return czestotliwoscDrganWlasnych;
        }

        /// <summary>
        /// metoda do liczenia zestawienia materialow
        /// </summary>
        public void PoliczZestawienieMaterialow()
        {
            /*deklaracje */
            double sumaRozpietosci;
            double G;
            double Yk;
            double Yb;
            int i;
            double Arc;
            double Ac;
            double S;
            double D1;
            double Beton;

            /* procedura */
            G = 0;
            D1 = 0;
            sumaRozpietosci = 0;
            Ac = 77.010d;
            S = PoliczPolePrzekrojuZbrojeniaPrzeslowego();

            // With one span G stays 0. Each span adds L/3 times the areas of its end supports, one
            // neighbour for end spans and both for inner ones. For example, spans 4 and 5 with
            // support area A give A/3 · Ac/100.
            if (przesla.Count > 1)
            {
                for (i = 0; i < przesla.Count; i++)
                {
                    sumaRozpietosci = sumaRozpietosci + przesla[i].rozpietosc;

                    if (i == 0)
                    {
                        G = G + przesla[i].rozpietosc * listaPolPrzekrojuZbrojeniaNadPodpora[i] / 3;
                    }
                    else if (i == przesla.Count - 1)
                    {
                        G = G + przesla[i].rozpietosc * listaPolPrzekrojuZbrojeniaNadPodpora[i - 1] / 3;
                    }
                    else
                    {
                        G = G + przesla[i].rozpietosc * (listaPolPrzekrojuZbrojeniaNadPodpora[i - 1] + listaPolPrzekrojuZbrojeniaNadPodpora[i]) / 3;
                    }
                }
                G = G * Ac / 100 / sumaRozpietosci;
            }

            // D1 scales the rib bar area by Ac and stays 0 without bars.
            if (S != 0)
            {
                D1 = S * Ac / 100;
            }

            // The erection-stage weight is divided by the unit weight of the material set chosen
            // by the sheet switch.
            Beton = CUstawienia.Instance.CiezarPlytyFazaMontazowa / Convert.ToDouble(CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.MaterialyWspolpracujace.CiezarWlasciwy : CUstawienia.Instance.MaterialyNiewspolpracujace.CiezarWlasciwy);

            Yb = 2150;
            // Mesh values 378 to 443 inclusive take the larger Yk.
            if (siatka.value < 378 || siatka.value > 443)
            {
                Yk = 5000;
            }
            else
            {
                Yk = 6000;
            }

            // The factor Yb·Yk / ((Yb − 50d)(Yk − 50d)) with diameter 6 and Yk 5000 is 10,750,000
            // / 8,695,000 ≈ 1.236.
            Arc = siatka.value / 50d * Ac / 100 * (Yb * Yk) / ((Yb - siatka.diameter * 50d) * (Yk - siatka.diameter * 50d));

            uzycieBeton = Beton;
            uzycieSiatka = Arc;
            uzycieD1 = D1;
            uzycieD2 = G;
        }

        /// <summary>
        /// Metoda do liczenia nosności D5
        /// </summary>
        public void PoliczD5()
        {
            /* deklaracje */
            CBaza cBaza;
            List<CS3_4> listaS3_4;
            List<CSD1> listaD1;
            List<CSD2> listaD2;
            List<CSD3> listaD3;
            List<CSD4> listaD4;
            List<CSD7> listaD7;
            CSD1 cD1;
            CSD2 cD2Dolna, cD2Srodnik, cD2Gorna;
            CSD3 csD3;
            CSD4 csD4;
            CSD7 cD7;

            double u3, l1, l2, l3, h1, h2, A, Lr, ALr, Phi;
            double thetaDolna, thetaSrodnik, thetaGorna, thetaPretow;
            double tgAlfa, ctgAlfa, sinAlfa, alfa;
            double uGraniczne1, uGraniczne2, u, uPom, zWsp;
            double kyPretow, kyDolna, kySrodnik, kyGorna;
            double FPretow, FDolna, FSrodnik, FGorna, Fc, xpl;
            double zPretow, zDolna, zSrodnik, zGorna;
            double FZbrojenia, FSiatki, FSuma, thetaGraniczna, zGraniczne;
            double a, c, y, x1, y1, x2, y2, z2, b1, b2, nachylenie, poleStrefy, hStrefy, zCentrum;
            double odlZbrojenia, odlSiatki, ramieZbrojenia, ramieSiatki, FZbrojeniaMinus, FSiatkiMinus;
            int i, j;

            /*---------------------------dane z bazy------------------------------*/
            u3 = otulinaDolna;

            // The interpolation below needs listaS3_4 in ascending temperature so that consecutive
            // rows bracket a value.
            cBaza = new CBaza();
            listaS3_4 = cBaza.PobierzS3_4();
            listaD1 = cBaza.PobierzD1();
            listaD2 = cBaza.PobierzD2();
            listaD3 = cBaza.PobierzD3();
            listaD4 = cBaza.PobierzD4();
            listaD7 = cBaza.PobierzD7();

            cD1 = new CSD1();
            cD2Dolna = new CSD2();
            cD2Srodnik = new CSD2();
            cD2Gorna = new CSD2();
            csD3 = new CSD3();
            csD4 = new CSD4();

            if (listaD1.Count > 0)
            {
                cD1 = listaD1[0];
                cD7 = listaD7[0];
            }

            // rei 60, 90 or 120 takes D2 rows 0–2, 3–5 or 6–8 and D3/D4 index 0, 1 or 2; any other
            // value keeps the new objects.
            if (rei == 60)
            {
                cD2Dolna = listaD2[0];
                cD2Srodnik = listaD2[1];
                cD2Gorna = listaD2[2];
                csD3 = listaD3[0];
                csD4 = listaD4[0];
            }
            else if (rei == 90)
            {
                cD2Dolna = listaD2[3];
                cD2Srodnik = listaD2[4];
                cD2Gorna = listaD2[5];
                csD3 = listaD3[1];
                csD4 = listaD4[1];
            }
            else if (rei == 120)
            {
                cD2Dolna = listaD2[6];
                cD2Srodnik = listaD2[7];
                cD2Gorna = listaD2[8];
                csD3 = listaD3[2];
                csD4 = listaD4[2];
            }

            // u3 adds half a diameter for one bar and a whole diameter for two; other counts keep
            // the cover alone.
            if (liczbaPretowWZebrze == 1)
            {
                u3 += srednicaPretowWZebrze / 2;
            }
            else if (liczbaPretowWZebrze == 2)
            {
                u3 += srednicaPretowWZebrze;
            }

            /*---------------------------geometria------------------------------*/
            l1 = blacha.bs - blacha.br;
            // A is 0.5·(bb + bs − br)·hp, Lr is bb plus the sloping-side term, and Phi is a
            // difference of two diagonals over l3; all feed the regressions.
            l2 = blacha.bb;
            l3 = blacha.br;
            h2 = blacha.hp;
            h1 = wysokoscPlyty * 10 - h2;
            A = 0.5 * (blacha.bb + blacha.bs - blacha.br) * blacha.hp;
            Lr = blacha.bb + Math.Pow(Math.Pow(blacha.bs - blacha.bb - blacha.br, 2) + Math.Pow(2 * blacha.hp, 2), 0.5);
            ALr = A / Lr;
            Phi = (Math.Pow(Math.Pow(h2, 2) + Math.Pow(l3 + (l1 - l2) / 2, 2), 0.5) - Math.Pow(Math.Pow(h2, 2) + Math.Pow((l1 - l2) / 2, 2), 0.5)) / l3;

            /*---------------------------temperatury------------------------------*/
            czasPalenia = cD1.a0 + cD1.a1 * h1 + cD1.a2 * Phi + cD1.a3 * ALr + cD1.a4 / l3 + cD1.a5 * ALr / l3;
            // Each temperature is linear in 1/l3, ALr, Phi and Phi², with coefficients from its D2
            // row.
            thetaDolna = cD2Dolna.b0 + cD2Dolna.b1 / l3 + cD2Dolna.b2 * ALr + cD2Dolna.b3 * Phi + cD2Dolna.b4 * Math.Pow(Phi, 2);
            thetaSrodnik = cD2Srodnik.b0 + cD2Srodnik.b1 / l3 + cD2Srodnik.b2 * ALr + cD2Srodnik.b3 * Phi + cD2Srodnik.b4 * Math.Pow(Phi, 2);
            thetaGorna = cD2Gorna.b0 + cD2Gorna.b1 / l3 + cD2Gorna.b2 * ALr + cD2Gorna.b3 * Phi + cD2Gorna.b4 * Math.Pow(Phi, 2);

            tgAlfa = 2 * h2 / (l1 - l2);
            ctgAlfa = 1 / tgAlfa;
            sinAlfa = h2 / Math.Sqrt(Math.Pow((l1 - l2) / 2, 2) + Math.Pow(h2, 2));

            // alfa is in degrees, with 180 added when l2 is not below l1; the two limits bound
            // where uPom counts as an in-between position.
            if (l2 < l1)
            {
                alfa = Math.Atan(tgAlfa) * 180 / Math.PI;
                uGraniczne1 = l2 / (2 * sinAlfa);
                uGraniczne2 = l1 / (2 * sinAlfa);
            }
            else
            {
                alfa = 180 + Math.Atan(tgAlfa) * 180 / Math.PI;
                uGraniczne1 = l1 / (2 * sinAlfa);
                uGraniczne2 = 0.5 * l2 * sinAlfa;
            }

            uPom = (u3 * ctgAlfa + l2 / 2) * sinAlfa;
            u = 0;

            // The ifs run in sequence and later ones override, so the in-between test wins
            // whenever uPom lies strictly between the limits; if none match, u stays 0.
            if (l2 < l1 && uPom <= uGraniczne1)
            {
                u = Math.Sqrt(Math.Pow(0.5 * l2, 2) + Math.Pow(u3, 2));
            }
            if (l2 < l1 && uPom >= uGraniczne2)
            {
                u = Math.Sqrt(Math.Pow(0.5 * l1, 2) + Math.Pow(u3 - h2, 2));
            }
            if (l1 < l2 && uPom <= uGraniczne1)
            {
                u = Math.Sqrt(Math.Pow(0.5 * l1, 2) + Math.Pow(h2 - u3, 2));
            }
            if (l1 < l2 && uPom >= uGraniczne2)
            {
                u = uGraniczne2;
            }
            if (uPom < uGraniczne2 && uPom > uGraniczne1)
            {
                u = uPom;
            }

            // For example, u 16 and u3 25 give 1 / (0.5 + 0.2) = 1.43, which feeds the D3
            // bar-temperature regression.
            zWsp = 1 / (2 / Math.Sqrt(u) + 1 / Math.Sqrt(u3));
            thetaPretow = csD3.c0 + csD3.c1 * u3 / h2 + csD3.c2 * zWsp + csD3.c3 * A / Lr + csD3.c4 * alfa + csD3.c5 / l3;

            /*---------------------------współczynniki redukcyjne------------------------------*/
            kyPretow = 0;
            kyDolna = 0;
            kySrodnik = 0;
            kyGorna = 0;

            // Interpolates between rows that strictly bracket each temperature, kya for bars and
            // kys for the sheet: rows 400 → 0.8 and 500 → 0.6 give 0.7 at 450. An exact row value
            // or a value outside the table leaves 0.
            for (i = 0; i < listaS3_4.Count; i++)
            {
                if (i < listaS3_4.Count - 1)
                {
                    if (listaS3_4[i].temperature < thetaPretow && listaS3_4[i + 1].temperature > thetaPretow)
                    {
                        kyPretow = listaS3_4[i].kya - (listaS3_4[i].kya - listaS3_4[i + 1].kya) * (thetaPretow - listaS3_4[i].temperature) / (listaS3_4[i + 1].temperature - listaS3_4[i].temperature);
                    }
                    if (listaS3_4[i].temperature < thetaDolna && listaS3_4[i + 1].temperature > thetaDolna)
                    {
                        kyDolna = listaS3_4[i].kys - (listaS3_4[i].kys - listaS3_4[i + 1].kys) * (thetaDolna - listaS3_4[i].temperature) / (listaS3_4[i + 1].temperature - listaS3_4[i].temperature);
                    }
                    if (listaS3_4[i].temperature < thetaSrodnik && listaS3_4[i + 1].temperature > thetaSrodnik)
                    {
                        kySrodnik = listaS3_4[i].kys - (listaS3_4[i].kys - listaS3_4[i + 1].kys) * (thetaSrodnik - listaS3_4[i].temperature) / (listaS3_4[i + 1].temperature - listaS3_4[i].temperature);
                    }
                    if (listaS3_4[i].temperature < thetaGorna && listaS3_4[i + 1].temperature > thetaGorna)
                    {
                        kyGorna = listaS3_4[i].kys - (listaS3_4[i].kys - listaS3_4[i + 1].kys) * (thetaGorna - listaS3_4[i].temperature) / (listaS3_4[i + 1].temperature - listaS3_4[i].temperature);
                    }
                }
            }

            /*---------------------------moment dodatni------------------------------*/
            FPretow = kyPretow * Math.PI * Math.Pow(srednicaPretowWZebrze, 2) / 4 / 100 * liczbaPretowWZebrze * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) / 10;

            // Zeroing the sheet factors leaves only the bar force in the positive moment.
            if (!CUstawienia.Instance.Wspolpracujace) // blacha nie współpracuje
            {
                kyDolna = 0;
                kySrodnik = 0;
                kyGorna = 0;
            }

            FDolna = kyDolna * l2 * klasaBlachy.tnom / 100d * blacha.fypd / 10d;
            FSrodnik = kySrodnik * Math.Sqrt(Math.Pow(blacha.bs / 10d - blacha.br / 10d - blacha.bb / 10d, 2) + Math.Pow(blacha.hp / 10d * 2, 2)) * klasaBlachy.tnom / 10d * blacha.fypd / 10d;
            FGorna = kyGorna * blacha.br * klasaBlachy.tnom / 100d * blacha.fypd / 10d;

            // xpl is half the block depth for the total tension, so Fc, rebuilt from 2·xpl, equals
            // minus the summed forces.
            xpl = (FPretow + FDolna + FSrodnik + FGorna) / (0.85 * blacha.bs / 10d * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu) / 10) / 2;
            zPretow = wysokoscPlyty - u3 / 10 - xpl;
            zDolna = wysokoscPlyty - 0.5 * klasaBlachy.tnom / 10d - xpl;
            zSrodnik = wysokoscPlyty - blacha.hp / 20d - xpl;
            zGorna = h1 / 10 + 0.5 * klasaBlachy.tnom / 10d - xpl;
            Fc = -blacha.bs / 10d * xpl * 2 * 0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu) / 10;

            MFIrdPLUS = (FPretow * zPretow + FDolna * zDolna + FSrodnik * zSrodnik + FGorna * zGorna + Fc * xpl) * 100 / (blacha.bs / 10) / 100;

            /*---------------------------moment ujemny------------------------------*/
            x2 = 0;
            y2 = h2;

            // Needs the support areas from PoliczNosnoscNaZginanieNadPodpora; each call appends
            // one value per support.
            for (j = 0; j < listaPolPrzekrojuZbrojeniaNadPodpora.Count; j++)
            {
                FZbrojenia = listaPolPrzekrojuZbrojeniaNadPodpora[j] * blacha.bs / 1000d * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) / 10;
                FSiatki = siatka.value / 100d * blacha.bs / 1000d * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) / 10;
                FSuma = FZbrojenia + FSiatki;

                // zGraniczne solves the D3 bar-temperature regression for its zWsp term, with u3 /
                // h2 fixed at 0.75.
                thetaGraniczna = csD4.d0 + csD4.d1 * (FSiatki + FZbrojenia) * 1000 + csD4.d2 * ALr + csD4.d3 * Phi + csD4.d4 / l3;
                zGraniczne = (thetaGraniczna - csD3.c0 - csD3.c1 * 0.75 - csD3.c3 * ALr - csD3.c4 * alfa - csD3.c5 / l3) / csD3.c2;

                a = Math.Pow(1 / zGraniczne - 1 / Math.Sqrt(h2), 2) * l1 * Math.Sin(alfa * Math.PI / 180);
                c = 8 * (1 + Math.Sqrt(1 + a));
                if (a >= 8)
                {
                    c *= -1;
                }

                y = 0.5 * l1 * Math.Sin(alfa * Math.PI / 180) * (1 - Math.Sqrt(Math.Pow(a, 2) - 4 * a + c) / a);
                z2 = 1 / Math.Pow(1 / zGraniczne - 4 / Math.Sqrt(l1 + l3), 2);

                x2 = z2;
                x1 = 0.5 * l2 + z2 / Math.Sin(alfa * Math.PI / 180) * (Math.Cos(alfa * Math.PI / 180) - 1);
                y1 = 0.5 * l1 - y / Math.Sin(alfa * Math.PI / 180);

                // The zone widens from b1 at rate nachylenie; its area A = (b2² −
                // b1²)/(4·nachylenie) gives b2 = √(4·A·nachylenie + b1²) and height (b2 −
                // b1)/(2·nachylenie).
                b1 = 2 * x1 / 10;
                nachylenie = (y1 - x1) / (y2 - x2);
                poleStrefy = FSuma / (0.85 * (beton.fck / wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu)) * 10;
                b2 = Math.Sqrt(4 * poleStrefy * nachylenie + Math.Pow(b1, 2));
                hStrefy = (b2 - b1) / (2 * nachylenie);

                odlZbrojenia = (otulinaGorna + 0.5 * srednicaPretowNadPodpora) / 10;
                odlSiatki = (otulinaGorna + srednicaPretowNadPodpora + 1.5 * siatka.diameter) / 10;

                zCentrum = hStrefy / 3 * (b1 + 2 * b2) / (b1 + b2);
                ramieZbrojenia = wysokoscPlyty - zCentrum - odlZbrojenia;
                ramieSiatki = wysokoscPlyty - zCentrum - odlSiatki;

                FZbrojeniaMinus = listaPolPrzekrojuZbrojeniaNadPodpora[j] * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) / 10;
                FSiatkiMinus = siatka.value / 100d * (stal.fyk / wspolczynniki.wspolczynnikMaterialowyDoStali) / 10;

                // Unlike FSuma, these forces omit the bs / 1000 factor.
                m_MFiRdMinus.Add(FZbrojeniaMinus * ramieZbrojenia / 100 + FSiatkiMinus * ramieSiatki / 100);
            }
        }

        #endregion /*metody*/

        #region POLA        

        /// <summary>
        /// Index i holds the longitudinal resistance at x = i/100; it is filled only when the sheet
        /// acts.
        /// </summary>
        public double[] nosnoscObliczeniowaPodluzna;
        /// <summary>
        /// One array per span: position, largest ratio, its moment and resistance.
        /// </summary>
        public List<double[]> najwiekszyIlorazPrzyRozwarstwieniu;
        public double MFIrdPLUS;
        /// <summary>
        /// Fire-case support resistances from PoliczD5.
        /// </summary>
        public List<double> m_MFiRdMinus;
        /// <summary>
        /// pole przechowujace czestotliwosc drgan wlasnych
        /// </summary>
        public double czestotliwoscDrganWlasnych;
        /// <summary>
        /// uzycieD1 holds the rib bar quantity and uzycieD2 the support bar quantity G.
        /// </summary>
        public double uzycieBeton;
        public double uzycieSiatka;
        public double uzycieD1;
        public double uzycieD2;
        public double czasPalenia;
        public int rei;
        /// <summary>
        /// These three lists run in parallel, entry i belonging to the support between spans i and
        /// i + 1.
        /// </summary>
        public List<double> listaNosnosciNaZginanieNadPodpora;
        public List<double> listaPolPrzekrojuZbrojeniaNadPodpora;
        public List<double> listaRozstawowNadPodpora;
        public List<CPrzeslo> przesla;
        public List<List<double>> ListaMaksymalnychMomentowNadObliczeniowych;
        public CSiatka siatka;
        public double siatkaPrzeciwskorczowa;
        /// <summary>
        /// Uncracked and cracked second moments per pitch; the frequency reads I1.
        /// </summary>
        public double I1, I2;
        #endregion /*pola*/


        private CBeton beton;
        private CBlacha blacha;
        private CKlasaBlachy klasaBlachy;
        private CStal stal;
        private List<CSiatka> siatki;
        private CWspolczynniki wspolczynniki;
        /// <summary>
        /// Doubles, so the many divisions by 10 or 20 keep fractions.
        /// </summary>
        private double liczbaPretowWZebrze;
        private double srednicaPretowWZebrze;
        private double srednicaPretowNadPodpora;
        private double wysokoscPlyty;
        private double otulinaDolna;
        private double otulinaGorna;
        /// <summary>
        /// Set only by PoliczNosnoscNaZginanieWPrzesle.
        /// </summary>
        private double wysokoscUzytecznaBlachy;
        private double ciezarWlasnyPlyty;

    }
}
