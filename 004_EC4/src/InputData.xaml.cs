/*
 * A WPF user control that collects slab input data: concrete and steel classes, fire class REI,
 * bar count, profiled sheet maker, type and gauge, bar diameters, covers and slab thickness. The
 * constructor fills the combo boxes from singleton lists and copies the default values for the
 * current cooperation mode out of CUstawienia. Selection handlers chain together: choosing a maker
 * refills sheet types, and choosing a type refills gauges and recomputes allowed slab thicknesses,
 * as does a REI change. Most handlers then reload the cross-section picture, whose file name comes
 * from the sheet index, bar count, span count and an optional suffix.
 */
using System.Linq;
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows;

namespace EC4
{
    /// <summary>
    /// Interaction logic for InputData.xaml
    /// </summary>
    public partial class InputData : UserControl
    {
        public CStrop strop;

        public InputData()
        {
            InitializeComponent();
            // Items are added before any Text is set, so that the default values assigned further
            // down can match existing entries.
            for (int i = 0; i < CBetonLista.Instance.Count; i++)
            {
                beton.Items.Add(CBetonLista.Instance[i]);
            }
            for (int i = 0; i < CStalLista.Instance.Count; i++)
            {
                stal.Items.Add(CStalLista.Instance[i]);
            }
            // Sheet type and gauge stay disabled until a maker and type are chosen; fold diameter
            // and bottom cover wait for a positive bar count.
            blachaCombo.IsEnabled = false;
            blachaGrubosc.IsEnabled = false;
            srednicaPretowWFaldzie.IsEnabled = false;
            otulinaDolna.IsEnabled = false;
            // przypisanie gornego REI
            REI.Items.Add("30");
            REI.Items.Add("60");
            REI.Items.Add("90");
            REI.Items.Add("120");
            REI.SelectedIndex = 0;
            iloscPretow.Items.Add("0");
            iloscPretow.Items.Add("1");
            iloscPretow.Items.Add("2");
            iloscPretow.SelectedValue = "1";
            // Makers are listed once each, and only those with sheets whose cooperation flag
            // equals the current setting.
            foreach (string x in CBlachaLista.Instance.Where(b => b.wspolpraca == CUstawienia.Instance.Wspolpracujace).Select(b => b.firma).Distinct())
            {
                blachaProducent.Items.Add(x.ToString());
            }
            //przypisanie srednic zbrojenia
            for (int i = 6; i < 23; i = i + 2)
            {
                srednicaPretaNadPodpora.Items.Add(i);
                srednicaPretowWFaldzie.Items.Add(i);
            }
            srednicaPretaNadPodpora.Items.Add(25);
            srednicaPretowWFaldzie.Items.Add(25);
            srednicaPretaNadPodpora.Items.Add(28);
            srednicaPretowWFaldzie.Items.Add(28);
            srednicaPretaNadPodpora.Items.Add(32);
            srednicaPretowWFaldzie.Items.Add(32);

            double nowe;
            // The cooperation setting decides which of the two stored material sets supplies the
            // defaults.
            if (CUstawienia.Instance.Wspolpracujace)
            {
                beton.Text = CUstawienia.Instance.MaterialyWspolpracujace.KlasaBetonu;
                stal.Text = CUstawienia.Instance.MaterialyWspolpracujace.KlasaZbrojeniaGlownego;
                blachaProducent.Text = CUstawienia.Instance.ProducentWspolpracujace;
                srednicaPretaNadPodpora.Text = CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD1;
                srednicaPretowWFaldzie.Text = CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD2;
                // przypisanie gruboscci otuliny
                otulinaDolna.Text = CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC1;
                otulinaGorna.Text = CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC2;
                // A comma is turned into a dot before parsing with the invariant culture, so
                // "0,75" and "0.75" both read as 0.75; it is then shown with two decimals. If
                // parsing fails, the gauge text is left as it was.
                if (double.TryParse(CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaGrubosc.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out nowe))
                {
                    blachaGrubosc.Text = nowe.ToString("f2");
                }
                blachaCombo.Text = CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaTyp;
            }
            else
            {
                beton.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaBetonu;
                stal.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaZbrojeniaGlownego;
                blachaProducent.Text = CUstawienia.Instance.ProducentNiewspolpracujace;
                srednicaPretaNadPodpora.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD1;
                srednicaPretowWFaldzie.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD2;
                // przypisanie gruboscci otuliny
                otulinaDolna.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC1;
                otulinaGorna.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC2;
                if (double.TryParse(CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaGrubosc.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out nowe))
                {
                    blachaGrubosc.Text = nowe.ToString("f2");
                }
                blachaCombo.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaTyp;
            }
        }

        /// <summary>
        /// Metoda wyznacza dostępne grubości płyty stropowej dla wybranej blachy i klasy REI.
        /// </summary>
        private void APrzypisanieInnychDanych()
        {
            try
            {
                // Uses the first sheet whose class equals the selected type; with no match the
                // thickness list is emptied.
                CBlacha b = CBlachaLista.Instance.Where(b1 => b1.klasa == Convert.ToString(blachaCombo.SelectedValue)).FirstOrDefault();
                if (b == null)
                {
                    gruboscPlytyStropowej.Items.Clear();
                    return;
                }
                // Maps REI 30, 60, 90 and 120 to 60, 80, 100 and 120; any other value keeps 60.
                int grubOgniowa = 60;
                double roznica = b.bs - b.br;
                double bb = b.bb;
                double br = b.br;
                double hp = b.hp;
                if (REI.Text == "")
                    REI.SelectedIndex = 0;
                if (Convert.ToInt16(REI.SelectedValue) == 60)
                    grubOgniowa = 80;
                else if (Convert.ToInt16(REI.SelectedValue) == 90)
                    grubOgniowa = 100;
                else if (Convert.ToInt16(REI.SelectedValue) == 120)
                    grubOgniowa = 120;
                else if (Convert.ToInt16(REI.SelectedValue) == 30)
                    grubOgniowa = 60;

                // Since roznica + br equals bs, the ratio is (bs - br + bb) / bs. Example: hp 60,
                // bs 150, br 100, bb 120 gives a ratio of 1.133; at REI 30, ceil(60 + 60 - 34) =
                // 86, and nadFalda becomes max(26, 50) = 50.
                double grubosc = Math.Ceiling(hp + grubOgniowa - 0.5 * hp * ((roznica + bb) / (roznica + br)));
                double nadFalda = Math.Max(grubosc - hp, 50d);
                // With a tall rib relative to the layer above it, the second formula is used.
                // Example: hp 80, same ratio, REI 30 gives 95 first; 80/50 = 1.6 exceeds 1.5, so
                // ceil(80 + 60 / 1.85) = 113.
                if (hp / nadFalda > 1.5)
                {
                    grubosc = Math.Ceiling(hp + grubOgniowa / (1d + 0.75 * ((roznica + bb) / (roznica + br))));
                    nadFalda = Math.Max(grubosc - hp, 50d);
                }
                // Divided by ten and rounded up; since nadFalda is at least 50, the minimum is
                // never below (hp + 50) / 10. For the 113 example, max(11.3, 13) gives 13, so
                // choices run 13 to 30.
                int minimalnaGrubosc = Convert.ToInt32(Math.Ceiling(Math.Max(grubosc / 10d, (nadFalda + hp) / 10d)));
                gruboscPlytyStropowej.Items.Clear();
                for (int i = minimalnaGrubosc; i <= 30; i++)
                {
                    gruboscPlytyStropowej.Items.Add(i);
                }
                gruboscPlytyStropowej.SelectedIndex = 0;
            }
            catch { }
        }

        private void AZmienREI(object sender, SelectionChangedEventArgs e)
        {
            APrzypisanieInnychDanych();
        }

        private void AZmienProducenta(object sender, SelectionChangedEventArgs e)
        {
            blachaCombo.Items.Clear();
            // The query is lazy and is evaluated twice, once by the loop and once by Count.
            var blacha = (from b in CBlachaLista.Instance where (b.firma == Convert.ToString(blachaProducent.SelectedValue) && (b.wspolpraca == CUstawienia.Instance.Wspolpracujace)) select b.klasa);
            blachaCombo.IsEnabled = true;
            foreach (var text in blacha)
                blachaCombo.Items.Add(text);
            if (blacha.Count() > 0)
                blachaCombo.SelectedIndex = 0;
        }

        private void AZmienBlache(object sender, SelectionChangedEventArgs e)
        {
            blachaGrubosc.Items.Clear();
            // Only the first distinct id is used to look up nominal gauges in CKlasaBlachyList.
            var wybranaBlachaId = (from b5 in CBlachaLista.Instance where (b5.klasa == Convert.ToString(blachaCombo.SelectedValue)) select b5.id).Distinct();
            if (wybranaBlachaId.Count() > 0)
            {
                blachaGrubosc.IsEnabled = true;
                var blyTylkoLista = (from b in CKlasaBlachyList.Instance where (b.id_klasy == wybranaBlachaId.First()) select b.tnom);
                foreach (double bla in blyTylkoLista)
                {
                    blachaGrubosc.Items.Add(bla.ToString("f2"));
                }
                if (blachaGrubosc.Items.Count > 0)
                    blachaGrubosc.SelectedIndex = 0;
                // Slab thickness depends on the sheet geometry, so it is recomputed after each
                // type change.
                APrzypisanieInnychDanych();
            }
            // The picture is reloaded even when no sheet type matched.
            APokazPrzekroj();
        }

        private void AZmienIloscPretow(object sender, SelectionChangedEventArgs e)
        {
            // A null or "0" selection converts to zero and disables the fold diameter and bottom
            // cover.
            if (Convert.ToInt16(iloscPretow.SelectedValue) > 0)
            {
                srednicaPretowWFaldzie.IsEnabled = true;
                otulinaDolna.IsEnabled = true;
            }
            else
            {
                srednicaPretowWFaldzie.IsEnabled = false;
                otulinaDolna.IsEnabled = false;
            }
            APokazPrzekroj();
        }

        private void APokazPrzekroj(string b = null)
        {
            // A null suffix adds nothing, so the default picture is for example "2_2_w.png", while
            // suffix "a" gives "2_2_wa.png".
            string sciezka = AppDomain.CurrentDomain.BaseDirectory + "/Images/" + ANazwaPrzekroju() + b + ".png";
            if (sciezka.Length == 0)
                return;
            try
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(sciezka, UriKind.Absolute);
                bitmap.EndInit();
                Przekroj.Source = bitmap;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        private string ANazwaPrzekroju()
        {
            string przesla;
            if (CUstawienia.Instance.IloscPrzesel > 1)
                przesla = "w";
            else
                przesla = "j";
            int numerBlachy;
            // In non-cooperating mode the sheet part is fixed at 99; otherwise it is the one-based
            // position of the selected type.
            if (CUstawienia.Instance.Wspolpracujace)
                numerBlachy = blachaCombo.SelectedIndex + 1;
            else
                numerBlachy = 99;
            int pretow = Convert.ToInt32(iloscPretow.SelectedItem);
            // An unselected type (index -1) gives 0, which is raised to 1.
            if (numerBlachy < 1)
                numerBlachy = 1;
            if (pretow < 0)
                pretow = 0;
            // Non-cooperating pictures have no zero-bar variant, so zero becomes one, giving for
            // example "99_1_j".
            if (!CUstawienia.Instance.Wspolpracujace && pretow == 0)
                pretow = 1;
            return numerBlachy.ToString() + "_" + pretow.ToString() + "_" + przesla;
        }

        private void AGraj(object b, RoutedEventArgs e)
        {

        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // The "a" view is only shown for more than one span.
            if (CUstawienia.Instance.IloscPrzesel > 1)
                APokazPrzekroj("a");
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Like the previous handler, but for the "b" view.
            if (CUstawienia.Instance.IloscPrzesel > 1)
                APokazPrzekroj("b");
        }

        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            // Unlike the handler above, this shows the "b" view regardless of span count.
            APokazPrzekroj("b");
        }

        private void Przelicz_PrzekrojStropuA(object sender, RoutedEventArgs e)
        {
            APokazPrzekroj("a");
        }

        private void Przelicz_PrzekrojStropuC(object sender, RoutedEventArgs e)
        {
            APokazPrzekroj("c");
        }

        private void Przelicz_PrzekrojStropuD(object sender, RoutedEventArgs e)
        {
            APokazPrzekroj("d");
        }

        private void AKlikPrzycisku(object sender, RoutedEventArgs e)
        {
            APokazPrzekroj();
        }

        private void AZmianaWidocznosci(object sender, DependencyPropertyChangedEventArgs e)
        {
            APokazPrzekroj();
        }

        private void pozycjaText(object b, TextCompositionEventArgs e)
        {
            // Marking the event handled blocks text that does not parse as an integer, such as
            // letters or a lone minus sign.
            e.Handled = !CheckIntegerValue(e.Text);
            base.OnPreviewTextInput(e);
        }

        private bool CheckIntegerValue(string b)
        {
            int c;
            // True only when the whole string is an integer in the current culture.
            return int.TryParse(b, out c);
        }
    }
}
