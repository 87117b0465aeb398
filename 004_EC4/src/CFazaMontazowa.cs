/*
 * Sizes the temporary props under a composite slab's steel sheeting for the construction stage,
 * and derives the slab weight that results. The constructor only stores the sheet class, the
 * sheet, the spans, the slab thickness, the concrete weight, the safety factors and the
 * elastic-support coefficients. The single calculation method walks every span and tries 0 to 19
 * props until the strength and deflection checks pass. It writes the chosen prop count into each
 * span object and the largest passing permanent load into the shared settings singleton, so
 * callers read results from the return value and from both of those objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Forms;

namespace EC4
{
    class CFazaMontazowa
    {
        public CKlasaBlachy klasaBlachy;
        public List<CPrzeslo> przesla;
        public CBlacha blacha;
        double gruboscPlyty;
        double ciezarBetonu;
        CWspolczynniki wspolczynniki;
        /// <summary>
        /// Indexed 0, 1 or 2 by prop count, with 2 used for three or more props, so it needs an
        /// entry for each index the search reaches.
        /// </summary>
        List<CWspolczynnikiWinklera> wspolczynnikiWinklera;

        public CFazaMontazowa(CKlasaBlachy klasaBlachy, CBlacha blacha, List<CPrzeslo> przesla, double gruboscPlyty, double ciezarBetonu, CWspolczynniki wspolczynniki, List<CWspolczynnikiWinklera> WspolczynnikiWinklera)
        {
            this.klasaBlachy = klasaBlachy;
            this.przesla = przesla;
            this.gruboscPlyty = gruboscPlyty;
            this.blacha = blacha;
            this.ciezarBetonu = ciezarBetonu;
            this.wspolczynniki = wspolczynniki;
            wspolczynnikiWinklera = WspolczynnikiWinklera;
        }

        public double ObliczCiezarPlytyFazaMontazowa()
        {
            List<double> balance = new List<double>();
            int modul_sprezystosci = 210;
            // Intermediate support resistance taken 40% of the way from rwrd60 to rwrd160; with 10
            // and 20 it gives 14.
            double rwrd_podpora_posrednia = klasaBlachy.rwrd60 + 0.4 * (klasaBlachy.rwrd160 - klasaBlachy.rwrd60);
            double rozpietosc = 0; // [m]
            double ugiecie_ciezar_plyty = 0;
            double ciezar_plyty = klasaBlachy.gp / 100.0 + (gruboscPlyty - blacha.ezred / 10.0) / 100.0 * ciezarBetonu;
            double obciazenie_montazowe, obciazenie_stale = 0;
            double ciezar_maksymalny = 0;
            double teta;
            double wytezenie_moment_ujemny, wytezenie_podpora_skrajna, wytezenie_podpora_posrednia, wytezenie_ugiecie;
            double u_max_montazowe, u_max_stale_i_montazowe;
            int ilosc_podpor, nr_przesla, p;

            // Obciążenie montażowe (obciążenie od worka z cementem, człowieka)
            obciazenie_montazowe = 0.1 * (gruboscPlyty - blacha.ezred / 10.0) / 100.0 * ciezarBetonu; // [kN/m]
            // Construction load is 10% of the concrete weight above the sheet, clamped to
            // 0.75..1.5; a 12 cm slab with ezred 30 mm and concrete 25 gives 0.225, which is
            // raised to 0.75.
            if (obciazenie_montazowe > 1.5)
                obciazenie_montazowe = 1.5;
            else if (obciazenie_montazowe < 0.75)
                obciazenie_montazowe = 0.75;

            // Multiplies both deflection formulas; at 1 it leaves them unchanged.
            teta = 1;

            for (nr_przesla = 0; nr_przesla < przesla.Count; nr_przesla++)
            {
                for (ilosc_podpor = 0; ilosc_podpor < 20; ilosc_podpor++)
                {
                    if (ilosc_podpor >= 3)
                        p = 2;
                    else
                        p = ilosc_podpor;
                    // The props split the span evenly, so 6 m with 2 props gives 2 m.
                    rozpietosc = przesla[nr_przesla].rozpietosc / (double)(ilosc_podpor + 1);

                    // Ciężar płyty z uwzględnieniem ugięcia blachy
                    ugiecie_ciezar_plyty = (wspolczynnikiWinklera[p].u_fin_s * teta * ciezar_plyty + wspolczynnikiWinklera[p].u_fin_z * teta * obciazenie_montazowe) * Math.Pow(rozpietosc * 1000.0, 4.0) / (modul_sprezystosci * klasaBlachy.ipe * Math.Pow(10.0, 7.0));
                    // Adds to the slab weight the concrete that fills 70% of the computed sheet
                    // deflection, converted from mm to m.
                    obciazenie_stale = ciezar_plyty + 0.7 * ugiecie_ciezar_plyty / 1000.0 * ciezarBetonu;

#region Warunek nośności wytrzymałościowej

                    // A failed positive-moment check skips the remaining checks and moves on to
                    // one more prop.
                    if (!((wspolczynnikiWinklera[p].md_plus_s * obciazenie_stale * wspolczynniki.wspolczynnikObciazeniaStale + wspolczynnikiWinklera[p].md_plus_z * obciazenie_montazowe * wspolczynniki.wspolczynnikObciazeniaZmianne) * Math.Pow(rozpietosc, 2.0) / (klasaBlachy.mcrdPlus / wspolczynniki.wspolczynnikMaterialowy) <= 1.0))
                        continue;

                    wytezenie_moment_ujemny = (wspolczynnikiWinklera[p].md_minus_s * obciazenie_stale * wspolczynniki.wspolczynnikObciazeniaStale + wspolczynnikiWinklera[p].md_minus_z * obciazenie_montazowe * wspolczynniki.wspolczynnikObciazeniaZmianne) * Math.Pow(rozpietosc, 2.0) / (klasaBlachy.mcrdMinus / wspolczynniki.wspolczynnikMaterialowy);
                    wytezenie_podpora_skrajna = (wspolczynnikiWinklera[p].fa_s * obciazenie_stale * wspolczynniki.wspolczynnikObciazeniaStale + wspolczynnikiWinklera[p].fa_z * obciazenie_montazowe * wspolczynniki.wspolczynnikObciazeniaZmianne) * rozpietosc / (klasaBlachy.rwrd50 / wspolczynniki.wspolczynnikMaterialowy);
                    wytezenie_podpora_posrednia = (wspolczynnikiWinklera[p].fb_s * obciazenie_stale * wspolczynniki.wspolczynnikObciazeniaStale + wspolczynnikiWinklera[p].fb_z * obciazenie_montazowe * wspolczynniki.wspolczynnikObciazeniaZmianne) * rozpietosc / (rwrd_podpora_posrednia / wspolczynniki.wspolczynnikMaterialowy);

#endregion
#region Warunek ugięć

                    u_max_stale_i_montazowe = (wspolczynnikiWinklera[p].u_fin_s * teta * obciazenie_stale + wspolczynnikiWinklera[p].u_fin_z * teta * obciazenie_montazowe) * Math.Pow(rozpietosc * 1000.0, 4.0) / (modul_sprezystosci * klasaBlachy.ipe * Math.Pow(10.0, 7.0));
                    // int.Parse throws if the allowed-deflection setting is not an integer; a 3 m
                    // span with 180 gives 16.67, which is compared with the mm deflection above.
                    if (CUstawienia.Instance.Wspolpracujace)
                        u_max_montazowe = rozpietosc / (int.Parse(CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneMontazowe) / 1000.0);
                    else
                        u_max_montazowe = rozpietosc / (int.Parse(CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneMontazowe) / 1000.0);
                    wytezenie_ugiecie = u_max_stale_i_montazowe / u_max_montazowe;

#endregion

                    // Each ratio must stay within 1, and negative moment plus intermediate support
                    // may together reach 1.25.
                    if (wytezenie_moment_ujemny <= 1.0
                        && wytezenie_podpora_skrajna <= 1.0
                        && wytezenie_moment_ujemny + wytezenie_podpora_posrednia <= 1.25
                        && wytezenie_podpora_posrednia <= 1.0
                        && wytezenie_ugiecie <= 1.0)
                    {
                        balance.Add(obciazenie_stale);
                        // Set only on success; a span that fails all 20 tries adds nothing to
                        // balance and keeps its previous prop count.
                        przesla[nr_przesla].iloscPodporMontazowych = ilosc_podpor;
                        break;
                    }
                }
            }

            // When no span passes, the result stays 0, and that 0 is still stored in the settings.
            if (balance.Count > 0)
                ciezar_maksymalny = balance.Max();
            CUstawienia.Instance.CiezarPlytyFazaMontazowa = ciezar_maksymalny;
            return ciezar_maksymalny;
        }
    }

}
