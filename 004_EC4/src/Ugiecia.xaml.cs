using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;

namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy Ugiecia.xaml
    /// </summary>
    public partial class Ugiecia : UserControl
    {
        /// <summary>
        /// Inicjalizacja komponentu
        /// </summary>
        public Ugiecia()
        {
            InitializeComponent();
        }

#if PRZEKROJ_TNACE // z innej wersji: nikt nie wywołuje; Funkcje nie istnieje (README)
        /// <summary>
        /// wykres ugiecia
        /// </summary>
        /// <param name="Ugielocal">Wspolrzedne punktow do narysowania na wykresie</param>
        /// <param name="ugieciatext">tytul wykresu</param>
        /// <param name="xtext">nazwa osi OX</param>
        /// <param name="ytext">nazwa osi OY</param>
        public Ugiecia(List<DataPoint> Ugielocal, string ugieciatext, string xtext, string ytext)
        {
            InitializeComponent();
            Funkcje.rysowanieWykresuUgiecia(Ugieciawykres, xtext, ytext, Ugielocal, ugieciatext);
        }
#endif
    }
}
