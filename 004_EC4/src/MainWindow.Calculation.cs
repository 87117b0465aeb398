/*
 * Recalculates the slab and builds its results view. It walks the spans and supports of _strop
 * and, for each check, formats a line of text in one shared StringBuilder. That line is added as a
 * Run to a panel of a new Wymiarowanie view and also appended to raport. A ratio above 100 in any
 * check paints its Run red and clears wynikPoprawny, which sets the green or red IsCorrect label
 * at the end. The sections run in a fixed order, so raport gets its entries in that order, and
 * some skipped sections still add an empty entry. The new view then replaces the window content,
 * and the result buttons are enabled.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Txt = EC4CS.Security.StringTable;


namespace EC4
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles the calculate action. Every check below compares two values rounded to 2
        /// decimals and reports demand as a whole-number percentage of capacity.
        /// </summary>
        private void OnCalculatePressed(object sender, RoutedEventArgs e)
        {
            // ratio is shared by all sections and keeps its last value between iterations, which
            // is why the support loops add their own p guards before marking a line red.
            Double ratio, nosnoscNaScinanie, tnaceLewe, tnacePrawe, maksTnace, ugiecieDopuszczalne, ugiecie, momentNadPodpora;
            Double[] nosnosciNadPodporami;
            Int32 ugiecieGraniczne;
            String wynik;
            Int32 p, k;
            Run run;

            // Everything below reads _strop and its wymiarowanie after this call.
            PrzeliczStrop();
            // Starts as passing; any check over 100 percent sets it false, and nothing sets it
            // back to true later in this method.
            wynikPoprawny = true;
            ratio = 0.0;
            // A new view each time, so the Inlines added below start empty instead of piling onto
            // the results of an earlier press.
            WymiarowanieWindow = new Wymiarowanie();
            // Starting at null is harmless, because string concatenation treats null as empty.
            wynik = null;
            raport.Clear();
            StringBuilder sb = new StringBuilder("");

            var wymiarowanie = _strop.wymiarowanie;

            // podpory montażowe
            for (p = 0; p < _strop.przesla.Count; p++)
            {
                // Each span's line starts with a newline and its 1-based number; the separator
                // below is appended only between spans, not after the last.
                sb.Append(String.Concat(Environment.NewLine, (p + 1).ToString(), Txt.Get(13152), _strop.przesla[p].iloscPodporMontazowych));
                if (p < _strop.przesla.Count - 1)
                {
                    sb.Append(Txt.Get(13160));
                }
            }
            WymiarowanieWindow.PodporyMontazowe.Text = sb.ToString();
            raport.Add(sb.ToString());

            // zginanie w przęśle
            for (p = 0; p < _strop.przesla.Count; p++)
            {
                sb.Clear();
                // One capacity value, nosnoscNaZginanieWPrzesle, is used for every span, since it
                // is not indexed by p.
                sb.Append(String.Concat((p + 1).ToString(), Txt.Get(13168), Math.Round(_strop.nosnoscNaZginanieWPrzesle, 2).ToString(Txt.Get(13194)), Txt.Get(13202)));
                // The pass/fail wording compares against the span's
                // momentMaksymalnyPodWPrzesleObliczeniowe, while the printed demand and the ratio
                // use element [1] of maksymalneMomentyWPrzesle[p].
                if (Math.Round(_strop.nosnoscNaZginanieWPrzesle, 2) > Math.Round(_strop.przesla[p].momentMaksymalnyPodWPrzesleObliczeniowe, 2))
                {
                    sb.Append(Txt.Get(13218));
                }
                else
                {
                    sb.Append(Txt.Get(13228));
                }
                sb.Append(String.Concat(Txt.Get(13238), Math.Round(_strop.maksymalneMomentyWPrzesle[p][1], 2).ToString(Txt.Get(13254)), Txt.Get(13262)));
                // Both values are rounded before dividing, and the result is rounded to a whole
                // percent. For example, 12.345 over 15.0 becomes 12.35 / 15 * 100 = 82.33, shown
                // as 82. Abs keeps a negative moment from giving a negative percentage.
                ratio = Math.Abs(Math.Round(Math.Round(_strop.maksymalneMomentyWPrzesle[p][1], 2) / Math.Round(_strop.nosnoscNaZginanieWPrzesle, 2) * 100d));
                sb.Append(String.Concat(Txt.Get(13278), ratio.ToString(), Txt.Get(13286)));
                if (p < _strop.przesla.Count - 1)
                {
                    sb.Append(Txt.Get(13294));
                }

                run = new Run(sb.ToString());
                // Exactly 100 is not marked red, although the wording above picks the else text
                // when the rounded values are equal.
                if (ratio > 100d)
                {
                    run.Foreground = Brushes.Red;
                    wynikPoprawny = false;
                }
                WymiarowanieWindow.nosnoscObliczeniowaPlytyNaZginanieWPrzesle.Inlines.Add(run);
                wynik = wynik + sb.ToString();
            }
            // All span lines go into raport as a single concatenated entry.
            raport.Add(wynik);
            wynik = "";

            // zginanie nad podporami
            k = 0;
            // There is one more support than spans. With 3 spans, p runs 0..3: supports 0 and 3
            // are the ends, and 1 and 2 are inner supports.
            for (p = 0; p < _strop.przesla.Count + 1; p++)
            {
                // maksymalneMomentyNadPodporami is indexed by support number p, including the end
                // supports.
                momentNadPodpora = _strop.maksymalneMomentyNadPodporami[p];
                sb.Clear();
                sb.Append((p + 1).ToString() + Txt.Get(13302));
                // End supports only get a fixed text and do not advance k or recompute ratio.
                if (p == 0 || p == _strop.przesla.Count)
                {
                    sb.Append(Txt.Get(13310));
                }
                else
                {
                    // The wymiarowanie lists hold entries only for inner supports, so k counts
                    // inner supports. With 3 spans, support p=1 uses k=0 and p=2 uses k=1.
                    sb.Append(String.Concat(Txt.Get(13318), Math.Round(wymiarowanie.listaNosnosciNaZginanieNadPodpora[k], 2).ToString(Txt.Get(13334)), Txt.Get(13342)));
                    if (Math.Round(wymiarowanie.listaNosnosciNaZginanieNadPodpora[k], 2) > Math.Round(momentNadPodpora, 2))
                    {
                        sb.Append(Txt.Get(13358));
                    }
                    else
                    {
                        sb.Append(Txt.Get(13368));
                    }
                    // The moment over a support is printed as an absolute value. The ratio below
                    // also takes Abs, so its sign does not affect the check.
                    sb.Append(String.Concat(Txt.Get(13378), Math.Abs(Math.Round(momentNadPodpora, 2)).ToString(Txt.Get(13394)), Txt.Get(13402)));
                    // Reinforcement area, bar diameter and spacing for the same inner support are
                    // shown next to the capacity. The spacing is floored, so 187.9 prints as 187.
                    sb.Append(String.Concat(Txt.Get(13418), Math.Round(wymiarowanie.listaPolPrzekrojuZbrojeniaNadPodpora[k], 2).ToString(Txt.Get(13440)), Txt.Get(13448)));
                    sb.Append(String.Concat(Txt.Get(13464), _strop.srednicaPretaNadPodpora.ToString(), Txt.Get(13478)));
                    sb.Append(String.Concat(Txt.Get(13492), Math.Floor(wymiarowanie.listaRozstawowNadPodpora[k]), Txt.Get(13504)));
                    ratio = Math.Abs(Math.Round(Math.Round(momentNadPodpora, 2) / Math.Round(wymiarowanie.listaNosnosciNaZginanieNadPodpora[k], 2) * 100d));
                    sb.Append(String.Concat(Txt.Get(13518), ratio.ToString(), Txt.Get(13526)));
                    k++;
                }
                if (p < _strop.przesla.Count)
                {
                    sb.Append(Txt.Get(13534));
                }

                run = new Run(sb.ToString());
                // The p guards matter: at end supports ratio still holds an earlier value. At p=0
                // that is the last span ratio, and at the last support it is the previous inner
                // support's ratio. Without the guards those values could wrongly mark an end line
                // red.
                if (ratio > 100d && p < _strop.przesla.Count && p > 0)
                {
                    run.Foreground = Brushes.Red;
                    wynikPoprawny = false;
                }
                WymiarowanieWindow.nosnoscObliczeniowaPlytyNaZginanieNadPodpora.Inlines.Add(run);
                wynik = wynik + sb.ToString();
            }
            raport.Add(wynik);
            wynik = "";

            // ścinanie podłużne
            if (CUstawienia.Instance.Wspolpracujace)
            {
                WymiarowanieWindow.scinanieShow.Visibility = Visibility.Visible;
                for (p = 0; p < _strop.przesla.Count; p++)
                {
                    sb.Clear();
                    sb.Append((p + 1).ToString() + Txt.Get(13542));
                    // Each entry of najwiekszyIlorazPrzyRozwarstwieniu[p] is an array. Elements
                    // [0] and [3] are printed on the first line, the pass text compares [3]
                    // against [2], and the ratio is [2] over [3].
                    sb.Append(String.Concat(Environment.NewLine, Txt.Get(13550), Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][0], 2).ToString(Txt.Get(13566)), Txt.Get(13574), Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][3], 2).ToString(Txt.Get(13598)), Txt.Get(13606)));
                    if (Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][3], 2) > Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][2], 2))
                    {
                        sb.Append(Txt.Get(13622));
                    }
                    else
                    {
                        sb.Append(Txt.Get(13632));
                    }
                    sb.Append(String.Concat(Txt.Get(13642), Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][2], 2).ToString(Txt.Get(13658)), Txt.Get(13666)));
                    // For example, [2] = 0.45 and [3] = 0.60 give 0.45 / 0.60 * 100 = 75.
                    ratio = Math.Abs(Math.Round(Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][2], 2) / Math.Round(wymiarowanie.najwiekszyIlorazPrzyRozwarstwieniu[p][3], 2) * 100d));
                    sb.Append(String.Concat(Txt.Get(13682), ratio.ToString(), Txt.Get(13690)));
                    if (p < _strop.przesla.Count - 1)
                    {
                        sb.Append(Txt.Get(13698));
                    }

                    run = new Run(sb.ToString());
                    if (ratio > 100d)
                    {
                        run.Foreground = Brushes.Red;
                        wynikPoprawny = false;
                    }
                    WymiarowanieWindow.nosnoscObliczeniowaPlytyNaScinaniePodluzne.Inlines.Add(run);
                    wynik = wynik + sb.ToString();
                }
                raport.Add(wynik);
                wynik = "";
            }
            else
            {
                // Hidden alone still reserves layout space in WPF, so the height is also set to 0
                // to collapse the panel.
                WymiarowanieWindow.scinanieShow.Visibility = Visibility.Hidden;
                WymiarowanieWindow.scinanieShow.Height = 0d;
                // An empty entry keeps the later raport entries in the same order as when this
                // section is filled.
                raport.Add("");
            }

            // ścinanie pionowe
            nosnoscNaScinanie = wymiarowanie.NosnoscNaScinaniePrzyPodporachSkrajnych();
            nosnosciNadPodporami = wymiarowanie.NosnoscNaScinanieWPodporachPosrednich();
            sb.Append("");
            k = 0;
            for (p = 0; p < _strop.przesla.Count + 1; p++)
            {
                sb.Clear();
                // Both sides are reset on each support so that the max below never picks up a
                // value left over from the previous support.
                tnacePrawe = 0d;
                tnaceLewe = 0d;
                sb.Append((p + 1).ToString() + Txt.Get(13706));
                if (p == 0 || p == _strop.przesla.Count)
                {
                    // maksymalneTnace holds two values per span, so support p sits between entries
                    // 2p-1 and 2p. With 3 spans, the first support uses [0] and the last uses [5].
                    if (p == 0)
                    {
                        tnaceLewe = Math.Round(_strop.maksymalneTnace[0], 2);
                    }
                    else
                    {
                        tnacePrawe = Math.Round(_strop.maksymalneTnace[2 * p - 1], 2);
                    }
                    // Only one side is set at an end support, so the other side's 0 leaves the max
                    // equal to that side's absolute value.
                    maksTnace = Math.Max(Math.Abs(tnaceLewe), Math.Abs(tnacePrawe));
                    sb.Append(String.Concat(Txt.Get(13714), Math.Round(nosnoscNaScinanie, 2).ToString(Txt.Get(13732)), Txt.Get(13740)));
                    if (Math.Round(nosnoscNaScinanie, 2) > maksTnace)
                    {
                        sb.Append(Txt.Get(13754));
                    }
                    else
                    {
                        sb.Append(Txt.Get(13764));
                    }
                    sb.Append(String.Concat(Txt.Get(13774), maksTnace.ToString(Txt.Get(13788)), Txt.Get(13796)));
                    // Floor is used here instead of Round, so 99.7 percent shows as 99.
                    ratio = Math.Abs(Math.Floor(maksTnace / Math.Round(nosnoscNaScinanie, 2) * 100d));
                    sb.Append(String.Concat(Txt.Get(13812), ratio.ToString(), Txt.Get(13820)));
                }
                else
                {
                    // Inner supports take the larger absolute value of the two sides. With 3
                    // spans, p=1 uses [1] and [2], and p=2 uses [3] and [4].
                    tnaceLewe = Math.Round(Math.Abs(_strop.maksymalneTnace[2 * p - 1]), 2);
                    tnacePrawe = Math.Round(Math.Abs(_strop.maksymalneTnace[2 * p]), 2);
                    maksTnace = Math.Max(Math.Abs(tnaceLewe), Math.Abs(tnacePrawe));
                    sb.Append(String.Concat(Txt.Get(13828), Math.Round(nosnosciNadPodporami[k], 2).ToString(Txt.Get(13846)), Txt.Get(13854)));
                    if (Math.Round(nosnosciNadPodporami[k], 2) > maksTnace)
                    {
                        sb.Append(Txt.Get(13868));
                    }
                    else
                    {
                        sb.Append(Txt.Get(13878));
                    }
                    sb.Append(String.Concat(Txt.Get(13888), maksTnace.ToString(Txt.Get(13902)), Txt.Get(13910)));
                    ratio = Math.Abs(Math.Round(maksTnace / Math.Round(nosnosciNadPodporami[k], 2) * 100d));
                    sb.Append(String.Concat(Txt.Get(13926), ratio.ToString(), Txt.Get(13934)));
                    k++;
                }
                if (p < _strop.przesla.Count)
                {
                    sb.Append(Txt.Get(13942));
                }

                run = new Run(sb.ToString());
                if (ratio > 100d)
                {
                    run.Foreground = Brushes.Red;
                    wynikPoprawny = false;
                }
                WymiarowanieWindow.nosnoscObliczeniowaPlytyNaScinaniePionowe.Inlines.Add(run);
                wynik = wynik + sb.ToString();
            }
            raport.Add(wynik);
            wynik = "";

            // ugięcie płyty zespolonej
            for (p = 0; p < _strop.przesla.Count; p++)
            {
                sb.Clear();
                if (CUstawienia.Instance.Wspolpracujace)
                {
                    // The limit comes from the settings group that matches the Wspolpracujace
                    // mode.
                    ugiecieGraniczne = Convert.ToInt32(CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe);
                }
                else
                {
                    ugiecieGraniczne = Convert.ToInt32(CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe);
                }
                // The allowed value is the span divided by the limit over 1000. A span of 5 with a
                // limit of 250 gives 5 / 0.25 = 20.
                ugiecieDopuszczalne = Math.Round(_strop.przesla[p].rozpietosc / (ugiecieGraniczne / 1000d), 2);
                // Element [1] of maksymalneUgiecia[p] is the value checked. It is taken as
                // absolute, so a sign does not change the result.
                ugiecie = Math.Abs(Math.Round(_strop.maksymalneUgiecia[p][1], 2));
                sb.Append((p + 1).ToString() + Txt.Get(13950));
                sb.Append(String.Concat(Txt.Get(13958), ugiecieDopuszczalne.ToString(Txt.Get(13976)), Txt.Get(13984)));
                if (ugiecieDopuszczalne > ugiecie)
                {
                    sb.Append(Txt.Get(13994));
                }
                else
                {
                    sb.Append(Txt.Get(14004));
                }
                sb.Append(String.Concat(Txt.Get(14014), ugiecie.ToString(Txt.Get(14032)), Txt.Get(14040)));
                // For example, 16 over an allowed 20 gives 80, which passes; 22 over 20 gives 110
                // and marks the span red.
                ratio = Math.Abs(Math.Round(ugiecie / ugiecieDopuszczalne * 100d));
                sb.Append(String.Concat(Txt.Get(14050), ratio.ToString(), Txt.Get(14058)));
                if (p < _strop.przesla.Count - 1)
                {
                    sb.Append(Txt.Get(14066));
                }

                run = new Run(sb.ToString());
                if (ratio > 100d)
                {
                    run.Foreground = Brushes.Red;
                    wynikPoprawny = false;
                }
                WymiarowanieWindow.UgieciePlytyZespolonej.Inlines.Add(run);
                wynik = wynik + sb.ToString();
            }
            raport.Add(wynik);
            wynik = "";
            sb.Clear();

            // zbrojenie przeciwskurczowe
            run = new Run(String.Concat(Environment.NewLine, Txt.Get(14074), wymiarowanie.siatka.name, Txt.Get(14080)));
            WymiarowanieWindow.ZbrojeniePrzeciwkurczowe.Inlines.Add(run);
            sb.Append(String.Concat(Txt.Get(14088), wymiarowanie.siatka.value, Txt.Get(14108)));
            // The check compares the value provided by siatka against siatkaPrzeciwskorczowa as
            // the required amount.
            if (wymiarowanie.siatka.value > wymiarowanie.siatkaPrzeciwskorczowa)
            {
                sb.Append(Txt.Get(14122));
            }
            else
            {
                sb.Append(Txt.Get(14132));
            }
            sb.Append(String.Concat(Txt.Get(14142), wymiarowanie.siatkaPrzeciwskorczowa, Txt.Get(14164)));
            // The ratio is required over provided, floored. For example, 1.9 over 2.0 gives 95.
            ratio = Math.Abs(Math.Floor(wymiarowanie.siatkaPrzeciwskorczowa / wymiarowanie.siatka.value * 100d));
            sb.Append(String.Concat(Txt.Get(14176), ratio.ToString(), Txt.Get(14184)));

            run = new Run(sb.ToString());
            if (ratio > 100d)
            {
                run.Foreground = Brushes.Red;
                wynikPoprawny = false;
            }
            WymiarowanieWindow.ZbrojeniePrzeciwkurczowe.Inlines.Add(run);
            wynik = wynik + sb.ToString();
            // This section adds a single raport entry.
            raport.Add(wynik);
            wynik = "";
            sb.Clear();

            // drgania
            sb.Append(String.Concat(Txt.Get(14192), wymiarowanie.czestotliwoscDrganWlasnych.ToString(Txt.Get(14204)), Txt.Get(14212)));
            WymiarowanieWindow.Drgania.Text = sb.ToString();
            raport.Add(sb.ToString());
            sb.Clear();

            // odporność ogniowa
            if (_strop.rei <= 30)
            {
                WymiarowanieWindow.OgienWyswietlanie.Visibility = Visibility.Hidden;
                WymiarowanieWindow.OgienWyswietlanie.Height = 0d;
            }
            else
            {
                WymiarowanieWindow.OgienWyswietlanie.Visibility = Visibility.Visible;

                for (p = 0; p < _strop.przesla.Count; p++)
                {
                    sb.Clear();
                    // One value, MFIrdPLUS, is the capacity for every span, and element [1] of
                    // maksymalneMomentyWPrzesleOgien[p] is the demand.
                    sb.Append(String.Concat((p + 1).ToString(), Txt.Get(14222), Math.Round(wymiarowanie.MFIrdPLUS, 2).ToString(Txt.Get(14248)), Txt.Get(14256)));
                    if (Math.Round(wymiarowanie.MFIrdPLUS, 2) > Math.Round(_strop.maksymalneMomentyWPrzesleOgien[p][1], 2))
                    {
                        sb.Append(Txt.Get(14272));
                    }
                    else
                    {
                        sb.Append(Txt.Get(14282));
                    }
                    sb.Append(String.Concat(Txt.Get(14292), Math.Round(_strop.maksymalneMomentyWPrzesleOgien[p][1], 2).ToString(Txt.Get(14308)), Txt.Get(14316)));
                    ratio = Math.Abs(Math.Round(Math.Round(_strop.maksymalneMomentyWPrzesleOgien[p][1], 2) / Math.Round(wymiarowanie.MFIrdPLUS, 2) * 100d));
                    sb.Append(String.Concat(Txt.Get(14332), ratio.ToString(), Txt.Get(14340)));
                    if (p < _strop.przesla.Count - 1)
                    {
                        sb.Append(Txt.Get(14348));
                    }

                    run = new Run(sb.ToString());
                    if (ratio > 100d)
                    {
                        run.Foreground = Brushes.Red;
                        wynikPoprawny = false;
                    }
                    WymiarowanieWindow.NosnoscWPrzesleOgien.Inlines.Add(run);
                    wynik = wynik + sb.ToString();
                }
                // When rei is above 30, this is the first of three raport entries for this
                // section; the third is added after the block.
                raport.Add(wynik);
                wynik = "";

                // k again counts only inner supports and resets here, so m_MFiRdMinus and the
                // reused lists are indexed from 0.
                k = 0;
                for (p = 0; p < _strop.przesla.Count + 1; p++)
                {
                    sb.Clear();
                    sb.Append((p + 1).ToString() + Txt.Get(14356));
                    if (p == 0 || p == _strop.przesla.Count)
                    {
                        sb.Append(Txt.Get(14364));
                    }
                    else
                    {
                        // Capacity is indexed by k and the moment by support number p, as in the
                        // bending check over supports above.
                        sb.Append(String.Concat(Txt.Get(14372), Math.Round(wymiarowanie.m_MFiRdMinus[k], 2).ToString(Txt.Get(14396)), Txt.Get(14404)));
                        if (Math.Round(wymiarowanie.m_MFiRdMinus[k], 2) > Math.Round(_strop.maksymalneMomentyNadPodporamiOgien[p], 2))
                        {
                            sb.Append(Txt.Get(14420));
                        }
                        else
                        {
                            sb.Append(Txt.Get(14430));
                        }
                        sb.Append(String.Concat(Txt.Get(14440), Math.Abs(Math.Round(_strop.maksymalneMomentyNadPodporamiOgien[p], 2)).ToString(Txt.Get(14462)), Txt.Get(14470)));
                        // The reinforcement area, diameter and spacing shown are the same values
                        // used in the bending check over supports above.
                        sb.Append(String.Concat(Txt.Get(14486), Math.Round(wymiarowanie.listaPolPrzekrojuZbrojeniaNadPodpora[k], 2).ToString(Txt.Get(14508)), Txt.Get(14516)));
                        sb.Append(String.Concat(Txt.Get(14532), _strop.srednicaPretaNadPodpora.ToString(), Txt.Get(14546)));
                        sb.Append(String.Concat(Txt.Get(14560), Math.Floor(wymiarowanie.listaRozstawowNadPodpora[k]), Txt.Get(14572)));
                        ratio = Math.Abs(Math.Round(Math.Round(_strop.maksymalneMomentyNadPodporamiOgien[p], 2) / Math.Round(wymiarowanie.m_MFiRdMinus[k], 2) * 100d));
                        sb.Append(String.Concat(Txt.Get(14586), ratio.ToString(), Txt.Get(14594)));
                        k++;
                    }
                    if (p < _strop.przesla.Count)
                    {
                        sb.Append(Txt.Get(14602));
                    }

                    run = new Run(sb.ToString());
                    // The p guards play the same role as before: at p=0, ratio still holds the
                    // last span ratio from the loop above.
                    if (ratio > 100d && p < _strop.przesla.Count && p > 0)
                    {
                        run.Foreground = Brushes.Red;
                        wynikPoprawny = false;
                    }
                    WymiarowanieWindow.NosnoscNadPodporaOgien.Inlines.Add(run);
                    wynik = wynik + sb.ToString();
                }
                raport.Add(wynik);
                wynik = "";
                sb.Clear();

                // czasPalenia is compared with rei as a number. This line has no percentage, only
                // the two values.
                sb.Append(String.Concat(Txt.Get(14610), Math.Round(wymiarowanie.czasPalenia, 2).ToString(Txt.Get(14624)), Txt.Get(14632)));
                if (Math.Round(wymiarowanie.czasPalenia, 2) > Math.Round(Convert.ToDouble(_strop.rei), 2))
                {
                    sb.Append(Txt.Get(14644));
                }
                else
                {
                    sb.Append(Txt.Get(14654));
                }
                sb.Append(Math.Round(Convert.ToDouble(_strop.rei), 2).ToString(Txt.Get(14664)) + Txt.Get(14672));

                run = new Run(sb.ToString());
                // The red test uses less-than, so equal values get the else wording from above but
                // are not marked red.
                if (Math.Round(wymiarowanie.czasPalenia, 2) < Math.Round(Convert.ToDouble(_strop.rei), 2))
                {
                    run.Foreground = Brushes.Red;
                    wynikPoprawny = false;
                }
                WymiarowanieWindow.OdpornoscOgniowa_I.Inlines.Add(run);
                wynik = wynik + sb.ToString();
            }
            // This line runs on both branches. When rei is 30 or less, wynik is still empty here,
            // so raport gets one empty entry instead of three.
            raport.Add(wynik);
            wynik = "";

            // zużycie materiałów
            WymiarowanieWindow.ZuzycieBetonType.Text = _strop.Beton.klasa.ToString();
            raport.Add(_strop.Beton.klasa.ToString());
            WymiarowanieWindow.ZuzycieBetonVal.Text = wymiarowanie.uzycieBeton.ToString(Txt.Get(14684)) + Txt.Get(14692);
            raport.Add(wymiarowanie.uzycieBeton.ToString(Txt.Get(14708)) + Txt.Get(14716));
            WymiarowanieWindow.ZuzycieSiatkiType.Text = wymiarowanie.siatka.name.ToString();
            raport.Add(wymiarowanie.siatka.name.ToString());
            WymiarowanieWindow.ZuzycieSiatkiVal.Text = wymiarowanie.uzycieSiatka.ToString(Txt.Get(14732)) + Txt.Get(14740);
            raport.Add(wymiarowanie.uzycieSiatka.ToString(Txt.Get(14756)) + Txt.Get(14764));

            // More than one span means there are inner supports, so the bar over the supports and
            // its usage are shown. Otherwise fixed texts from Txt fill the row and its raport
            // entries.
            if (_strop.przesla.Count() > 1)
            {
                WymiarowanieWindow.ZuzycieGorneType.Text = String.Concat(Txt.Get(14780), _strop.srednicaPretaNadPodpora.ToString(), Txt.Get(14794));
                WymiarowanieWindow.ZuzycieGorneVal.Text = wymiarowanie.uzycieD2.ToString(Txt.Get(14804)) + Txt.Get(14812);
                raport.Add(String.Concat(Txt.Get(14828), _strop.srednicaPretaNadPodpora.ToString(), Txt.Get(14842)));
                raport.Add(wymiarowanie.uzycieD2.ToString(Txt.Get(14852)) + Txt.Get(14860));
            }
            else
            {
                WymiarowanieWindow.ZuzycieGorneType.Text = Txt.Get(14876);
                WymiarowanieWindow.ZuzycieGorneVal.Text = Txt.Get(14882);
                raport.Add(Txt.Get(14888));
                raport.Add(Txt.Get(14894));
            }

            // The bottom bar row is filled only when _strop has at least one bar. Otherwise fixed
            // texts are used.
            if (_strop.iloscPretow > 0)
            {
                WymiarowanieWindow.ZuzycieDolneType.Text = String.Concat(Txt.Get(14900), _strop.srednicaPretaWFaldzie.ToString(), Txt.Get(14914));
                WymiarowanieWindow.ZuzycieDolneVal.Text = wymiarowanie.uzycieD1.ToString(Txt.Get(14924)) + Txt.Get(14932);
                raport.Add(String.Concat(Txt.Get(14948), _strop.srednicaPretaWFaldzie.ToString(), Txt.Get(14962)));
                raport.Add(wymiarowanie.uzycieD1.ToString(Txt.Get(14972)) + Txt.Get(14980));
            }
            else
            {
                WymiarowanieWindow.ZuzycieDolneType.Text = Txt.Get(14996);
                WymiarowanieWindow.ZuzycieDolneVal.Text = Txt.Get(15002);
                raport.Add(Txt.Get(15008));
                raport.Add(Txt.Get(15014));
            }

            // Reflects every check above. A single red line in any section leaves this false.
            if (wynikPoprawny)
            {
                IsCorrect.Foreground = Brushes.Green;
                IsCorrect.Content = Strings.Poprawnie;
            }
            else
            {
                IsCorrect.Foreground = Brushes.Red;
                IsCorrect.Content = Strings.Niepoprawnie;
            }

            // The new results view replaces whatever the content panel held before.
            content.Children.Clear();
            content.Children.Add(WymiarowanieWindow);

            // These buttons are enabled only here, once a calculation has produced results.
            dimensionsButton.IsEnabled = true;
            calculationNoteButton.IsEnabled = true;
            momentsGraphButton.IsEnabled = true;
            cuttingGraphButton.IsEnabled = true;
            deflectionGraphButton.IsEnabled = true;
            HighlightButton(Txt.Get(15020));
        }
    }
}
