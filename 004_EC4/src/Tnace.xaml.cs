using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;

namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy Tnace.xaml
    /// </summary>
    public partial class Tnace : UserControl
    {
        /// <summary>
        /// Inicjalizacja komponentu
        /// </summary>
        public Tnace()
        {
            InitializeComponent();
        }
#if PRZEKROJ_TNACE // z innej wersji: nikt nie wywołuje; Przekrj i Funkcje nie istnieją (README)
        /// <summary>
        /// Rysowanie wykresu tnacego
        /// </summary>
        /// <param name="nosnoscPionowePlyty">Nosność pionowa płyty</param>
        /// <param name="sumpiontnieLewe">Suma ścin pionowych po lewej stronie</param>
        /// <param name="sumpiontnieWsp">Suma ścin pionowych współczynnik</param>
        /// <param name="sumpionowetnieobliczTylko">Suma do przodu</param>
        /// <param name="sumpionowetnieobliczPoProstu">ściana prosta</param>
        /// <param name="r_pionowe">r-t pionowe</param>
        /// <param name="d_pionowe">dystans pionowy</param>
        /// <param name="PozycjePodnoszenia">lista podnoszeń</param>
        /// <param name="PrzekrojTNO">dane przekroju</param>
        /// <param name="MinMaxMoment">tworzenie stringu</param>
        public Tnace(double nosnoscPionowePlyty, double sumpiontnieLewe, double sumpiontnieWsp, double sumpionowetnieobliczTylko, double sumpionowetnieobliczPoProstu, double r_pionowe, double d_pionowe, List<double> PozycjePodnoszenia, List<List<double>> PrzekrojTNO, List<String> MinMaxMoment)
        {

            InitializeComponent();
            Przekrj Przekroj = new Przekrj();
            Przekroj = Przekroj.ListaPunktow(PrzekrojTNO);
            double sumwsp = (double)Math.Round(sumpiontnieWsp, 2);
            int a = PozycjePodnoszenia.ToArray().Length, i = 0;
            double[] posX = new double[a], posY = new double[a], posYa = new double[a];

            double srodek = Przekroj.Szerokosc / 2;
            double promien = 105;
            posX[0] = Math.Round((PozycjePodnoszenia[0] - (double)promien / 2), 1);
            posY[0] = -nosnoscPionowePlyty * 1.1;
            posX[1] = Math.Round((PozycjePodnoszenia[1] - (double)promien / 2), 1);
            posY[1] = nosnoscPionowePlyty * 1.1;
            while (i < a)
            {
                posYa[i] = posY[i] - 50;
                i++;
            }
            i = 0;
            var xys = new List<DataPoint>()
            {
            };
            var xys2 = new List<DataPoint>()
            {
                    new DataPoint(posX[0],posY[0]),
                    new DataPoint(posX[0]+promien,posY[0]),
                    new DataPoint(posX[0],posYa[0]),
                    new DataPoint(posX[0]+promien, posYa[0]),
                    new DataPoint(posX[1],posY[1]),
                    new DataPoint(posX[1]+promien,posY[1]),
                    new DataPoint(posX[1],posYa[1]),
                    new DataPoint(posX[1]+promien, posYa[1])
            };
            var xys3 = new List<DataPoint>()
            {
                    new DataPoint(0,0),
                    new DataPoint(Przekroj.Szerokosc,0)
            };

            foreach (var odcinek in Przekroj.ListaPrzekrojow)
            {
                if (odcinek.XA == odcinek.XB)
                {
                    xys3.Add(new DataPoint(odcinek.XA, 0));
                    xys.Add(new DataPoint(odcinek.XA, 0));
                    xys3.Add(new DataPoint(odcinek.XA, -nosnoscPionowePlyty));
                    xys.Add(new DataPoint(odcinek.XA, nosnoscPionowePlyty));
                }

            }
            var xysrc1 = new List<DataPoint>()
            {
                    new DataPoint(Przekroj.ListaPrzekrojow[5].XA + r_pionowe,Przekroj.ListaPrzekrojow[5].YA),
                    new DataPoint(Przekroj.ListaPrzekrojow[5].XA + r_pionowe + d_pionowe,(2 * Przekroj.ListaPrzekrojow[5].YA + 6 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[5].XA + r_pionowe + 2*d_pionowe,(3 * Przekroj.ListaPrzekrojow[5].YA + 5 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[5].XA + r_pionowe + 3*d_pionowe,(4 * Przekroj.ListaPrzekrojow[5].YA + 4 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[5].XA + r_pionowe + 4*d_pionowe,Przekroj.Wysokosc/200)
            };
            var xysrc2 = new List<DataPoint>()
            {
                    new DataPoint(Przekroj.ListaPrzekrojow[6].XA - r_pionowe,Przekroj.ListaPrzekrojow[6].YA),
                    new DataPoint(Przekroj.ListaPrzekrojow[6].XA - r_pionowe - d_pionowe,(2 * Przekroj.ListaPrzekrojow[6].YA + 6 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[6].XA - r_pionowe - 2*d_pionowe,(3 * Przekroj.ListaPrzekrojow[6].YA + 5 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[6].XA - r_pionowe - 3*d_pionowe,(4 * Przekroj.ListaPrzekrojow[6].YA + 4 * Przekroj.Wysokosc/100)/8),
                    new DataPoint(Przekroj.ListaPrzekrojow[6].XA - r_pionowe - 4*d_pionowe,Przekroj.Wysokosc/200)
            };

            Funkcje.RysowanieWykresuTnacego(TnacePlot, "x[m]", "T[N]", xys3, xys2, xys, xysrc1, xysrc2, Przekroj.Szerokosc, sumpiontnieLewe, sumwsp, sumpionowetnieobliczPoProstu, sumpionowetnieobliczTylko, nosnoscPionowePlyty);//funkcje rysowania wykresu
        }
#endif

    }
}
