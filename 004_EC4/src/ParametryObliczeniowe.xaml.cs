/*
 * Shows and edits two parallel sets of design parameters held by the CUstawienia.Instance
 * singleton: the Wspolpracujace set, bound to plainly named controls, and the Niewspolpracujace
 * set, bound to controls suffixed Not or _not. Wczytaj copies the stored values into the controls
 * and fills both national-annex combo boxes with names in the current culture. Choosing an annex
 * runs a SelectionChanged handler that looks up the annex id, copies the matching CWspolczynniki
 * from CWspolczynnikiLista into the boxes and keeps that object in a field. The save handlers
 * validate the boxes, parse them into the kept object, store it in CUstawienia, call Zapisz and
 * reload through Wczytaj.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Globalization;

namespace EC4
{
    /// <summary>
    /// Interaction logic for ParametryObliczeniowe.xaml
    /// </summary>
    public partial class ParametryObliczeniowe : UserControl
    {
        /// <summary>
        /// InitializeComponent runs first because Wczytaj reads and writes the named controls that
        /// it creates.
        /// </summary>
        public ParametryObliczeniowe()
        {
            InitializeComponent();
            Wczytaj();
        }
        /// <summary>
        /// Hold the coefficient sets last picked by ZalacznikiWspolpraca_SelectionChanged and
        /// ZalacznikiNiewspolpracujace_SelectionChanged. The matching save handlers parse the boxes
        /// into these objects and store them in CUstawienia.
        /// </summary>
        CWspolczynniki wspolczynniki, wspolczynnikiNiewspolpracujace;
        /// <summary>
        /// Also runs after every save or restore, so the controls show what CUstawienia now holds.
        /// Deflections, SGN and the check boxes always come from the parameter sets. The twelve
        /// coefficient boxes of a set get stored values here only when its id is 100; for other ids
        /// they are left to the selection handlers, which read from CWspolczynnikiLista.
        /// </summary>
        private void Wczytaj()
        {//ładowanie okien z parametrami obliczeniowymi + ładowanie listy załączników krajowych
            AllowableDeflectionMontaz.Text = CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneMontazowe;
            AllowableDeflectionUzytk.Text = CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe;
            SGN.Text = CUstawienia.Instance.ParametryWspolpracujace.SGN;
            IncludeNet.IsChecked = CUstawienia.Instance.ParametryWspolpracujace.UwzglednijSiatke;
            IncludeReinforcement.IsChecked = CUstawienia.Instance.ParametryWspolpracujace.UwzglednijZbrojenie;
            AllowableDeflectionMontazNot.Text = CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneMontazowe;
            AllowableDeflectionUzytkNot.Text = CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe;
            SGNNot.Text = CUstawienia.Instance.ParametryNiewspolpracujace.SGN;
            IncludeNetNot.IsChecked = CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijSiatke;
            IncludeReinforcementNot.IsChecked = CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijZbrojenie;
            // Clearing first stops repeated calls from appending the annex names a second time.
            ZalacznikiNiewspolpracujace.Items.Clear();
            ZalacznikiWspolpraca.Items.Clear();

            //Tłumaczenie danych w comboBox-ie załączników narodowych
            foreach (var item in CZalacnzikiKrahoweLista.Instance)
            {
                // Only pl-PL, en-US and fr-FR add names. Under any other culture both combo boxes
                // stay empty and the switch below sets no text.
                if(CultureInfo.CurrentCulture.Name == "pl-PL")
                {
                    ZalacznikiNiewspolpracujace.Items.Add(item.nazwaPL);
                    ZalacznikiWspolpraca.Items.Add(item.nazwaPL);
                }
                else if (CultureInfo.CurrentCulture.Name == "en-US")
                {
                    ZalacznikiNiewspolpracujace.Items.Add(item.nazwaEN);
                    ZalacznikiWspolpraca.Items.Add(item.nazwaEN);
                }
                else if (CultureInfo.CurrentCulture.Name == "fr-FR")
                {
                    ZalacznikiNiewspolpracujace.Items.Add(item.nazwaFR);
                    ZalacznikiWspolpraca.Items.Add(item.nazwaFR);
                }
            }
            // These are subscribed before the Text assignments below, so any selection caused by
            // those assignments reaches the handlers and fills the coefficient boxes and fields.
            ZalacznikiNiewspolpracujace.SelectionChanged += ZalacznikiNiewspolpracujace_SelectionChanged;
            ZalacznikiWspolpraca.SelectionChanged += ZalacznikiWspolpraca_SelectionChanged;

            // First throws InvalidOperationException when no annex has the id saved in the
            // coefficient set, so each stored id must exist in CZalacnzikiKrahoweLista.
            CZalacznikiKrajowe zalacznikNiewspolpracujace = CZalacnzikiKrahoweLista.Instance
                .Where(x => x.id == CUstawienia.Instance.wspolczynnikiNiewspolpracujace.id).Distinct().First();
            CZalacznikiKrajowe zalacznikWspolpracujace = CZalacnzikiKrahoweLista.Instance
                .Where(x => x.id == CUstawienia.Instance.wspolczynnikiWspolpracujace.id).First();

            // Shows the saved annex by its name in the same language used to fill the items, so
            // the text can match one of them.
            switch (CultureInfo.CurrentCulture.Name)
            {
                case "pl-PL":
                    ZalacznikiNiewspolpracujace.Text = zalacznikNiewspolpracujace.nazwaPL;
                    ZalacznikiWspolpraca.Text = zalacznikWspolpracujace.nazwaPL;
                    break;
                case "en-US":
                    ZalacznikiNiewspolpracujace.Text = zalacznikNiewspolpracujace.nazwaEN;
                    ZalacznikiWspolpraca.Text = zalacznikWspolpracujace.nazwaEN;
                    break;
                case "fr-FR":
                    ZalacznikiNiewspolpracujace.Text = zalacznikNiewspolpracujace.nazwaFR;
                    ZalacznikiWspolpraca.Text = zalacznikWspolpracujace.nazwaFR;
                    break;
            }

            // This block runs after the combo box Text assignments. For id 100, the stored values
            // therefore end up in the boxes even if a selection handler has just written list
            // values there.
            if (CUstawienia.Instance.wspolczynnikiWspolpracujace.id == 100)
            {
                Constant_load.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaStale.ToString();
                Wsp_Stale_Ogien.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaStaleOgien.ToString();
                Variable_load.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaZmianne.ToString();
                Variable_load_fire.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaZmienneOgien.ToString();
                Obciazenie_Snieg.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaSnieg.ToString();
                Obciazenie_Snieg_Ogien.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaSniegOgien.ToString();
                Obciazenie_Wiatr.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaWiatr.ToString();
                Obciazenie_Wiatr_Ogien.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikObciazeniaWiatrOgien.ToString();
                yc.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu.ToString();
                ym.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikMaterialowy.ToString();
                ys.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wspolczynnikMaterialowyDoStali.ToString();
                yvs.Text = CUstawienia.Instance.wspolczynnikiWspolpracujace.wsploczynnikDlaRozwarstwienia.ToString();
            }
            // Same rule for the Niewspolpracujace set and its _not boxes.
            if (CUstawienia.Instance.wspolczynnikiNiewspolpracujace.id == 100)
            {
                Constant_load_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaStale.ToString();
                Wsp_Stale_Ogien_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaStaleOgien.ToString();
                Variable_load_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaZmianne.ToString();
                Variable_load_fire_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaZmienneOgien.ToString();
                Obciazenie_Snieg_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaSnieg.ToString();
                Obciazenie_Snieg_Ogien_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaSniegOgien.ToString();
                Obciazenie_Wiatr_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaWiatr.ToString();
                Obciazenie_Wiatr_Ogien_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikObciazeniaWiatrOgien.ToString();
                yc_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wsploczynnikBezpieczenstwaDlaBetonu.ToString();
                ym_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikMaterialowy.ToString();
                ys_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wspolczynnikMaterialowyDoStali.ToString();
                yvs_not.Text = CUstawienia.Instance.wspolczynnikiNiewspolpracujace.wsploczynnikDlaRozwarstwienia.ToString();
            }
        }

        /// <summary>
        /// Maps the chosen display name back to an annex id. It then fills the _not boxes from the
        /// CWspolczynniki with that id and keeps that object in wspolczynnikiNiewspolpracujace for
        /// NiewspolpracujaceZapisz_Click.
        /// </summary>
        private void ZalacznikiNiewspolpracujace_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {//obsługa wyboru z listy "załączniki krajowe - niewspółpracujące"
            // Matching by nazwaPL is the fallback kept for cultures other than the three below.
            // The query is deferred, so it reads SelectedItem only when Count and First enumerate
            // it.
            IEnumerable<int> idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                Convert.ToString(ZalacznikiNiewspolpracujace.SelectedItem) == x.nazwaPL)
                .Select(z => z.id).Distinct();

            //pobranie ID z listy narodowych dokumentów, na podstawie jego nazwy
            if (CultureInfo.CurrentCulture.Name == "pl-PL")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    Convert.ToString(ZalacznikiNiewspolpracujace.SelectedItem) == x.nazwaPL).Select(z => z.id).Distinct();
            }
            else if (CultureInfo.CurrentCulture.Name == "en-US")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    Convert.ToString(ZalacznikiNiewspolpracujace.SelectedItem) == x.nazwaEN).Select(z => z.id).Distinct();
            }
            else if (CultureInfo.CurrentCulture.Name == "fr-FR")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    x.nazwaFR == Convert.ToString(ZalacznikiNiewspolpracujace.SelectedItem)).Select(z => z.id).Distinct();
            }
            // WybranyKraj takes the selected text even when no annex matches it and the method
            // returns below.
            CUstawienia.Instance.WybranyKraj = System.Convert.ToString(ZalacznikiNiewspolpracujace.SelectedItem);
            // When the text matches no annex name, for example when nothing is selected, the boxes
            // and wspolczynnikiNiewspolpracujace keep their previous values.
            if (idZalacznika.Count() <= 0)
                return;

            // If several annexes share a display name, the first id wins. CWspolczynnikiLista must
            // hold an entry for that id, because First throws when none matches.
            int id = idZalacznika.First();
            //pobranie wartości dla wspolczynnikow, które odpowiadają narodowemu dokumentowi
            //z listy załączników krajowych - na podstawie ID (tj.: wybranej wartości w ComboBoxie)
            CWspolczynniki wspolczynnikiKraju = CWspolczynnikiLista.Instance.Where(z => z.id == id).First();
            // Only id 100 makes the coefficient boxes editable. Any other annex shows its list
            // values in disabled boxes.
            if (id == 100)
            {
                Constant_load_not.IsEnabled = true;
                Wsp_Stale_Ogien_not.IsEnabled = true;
                Variable_load_not.IsEnabled = true;
                Variable_load_fire_not.IsEnabled = true;
                Obciazenie_Snieg_not.IsEnabled = true;
                Obciazenie_Snieg_Ogien_not.IsEnabled = true;
                Obciazenie_Wiatr_not.IsEnabled = true;
                Obciazenie_Wiatr_Ogien_not.IsEnabled = true;
                yc_not.IsEnabled = true;
                ym_not.IsEnabled = true;
                ys_not.IsEnabled = true;
                yvs_not.IsEnabled = true;
            }
            else
            {
                Constant_load_not.IsEnabled = false;
                Wsp_Stale_Ogien_not.IsEnabled = false;
                Variable_load_not.IsEnabled = false;
                Variable_load_fire_not.IsEnabled = false;
                Obciazenie_Snieg_not.IsEnabled = false;
                Obciazenie_Snieg_Ogien_not.IsEnabled = false;
                Obciazenie_Wiatr_not.IsEnabled = false;
                Obciazenie_Wiatr_Ogien_not.IsEnabled = false;
                yc_not.IsEnabled = false;
                ym_not.IsEnabled = false;
                ys_not.IsEnabled = false;
                yvs_not.IsEnabled = false;
            }
            // The boxes are filled whether enabled or not, using the current culture's number
            // format, which IsTextWithDot parses back on save. For example, 1.35 shows as "1.35"
            // under en-US.
            Constant_load_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaStale.ToString();
            Wsp_Stale_Ogien_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaStaleOgien.ToString();
            Variable_load_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaZmianne.ToString();
            Variable_load_fire_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaZmienneOgien.ToString();
            Obciazenie_Snieg_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaSnieg.ToString();
            Obciazenie_Snieg_Ogien_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaSniegOgien.ToString();
            Obciazenie_Wiatr_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaWiatr.ToString();
            Obciazenie_Wiatr_Ogien_not.Text = wspolczynnikiKraju.wspolczynnikObciazeniaWiatrOgien.ToString();
            yc_not.Text = wspolczynnikiKraju.wsploczynnikBezpieczenstwaDlaBetonu.ToString();
            ym_not.Text = wspolczynnikiKraju.wspolczynnikMaterialowy.ToString();
            ys_not.Text = wspolczynnikiKraju.wspolczynnikMaterialowyDoStali.ToString();
            yvs_not.Text = wspolczynnikiKraju.wsploczynnikDlaRozwarstwienia.ToString();
            // Keeps the object for NiewspolpracujaceZapisz_Click, which parses the edited boxes
            // into it.
            wspolczynnikiNiewspolpracujace = wspolczynnikiKraju;
        }

        /// <summary>
        /// Mirrors the handler above for the Wspolpracujace set, with the same lookup, but it
        /// drives the unsuffixed boxes and the wspolczynniki field.
        /// </summary>
        private void ZalacznikiWspolpraca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {//obsługa wyboru z listy "załączniki krajowe - współpracujące"
            IEnumerable<int> idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                Convert.ToString(ZalacznikiWspolpraca.SelectedItem) == x.nazwaPL)
                .Select(z => z.id).Distinct();

            //pobranie ID z listy narodowych dokumentów, na podstawie jego nazwy
            if (CultureInfo.CurrentCulture.Name == "pl-PL")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    Convert.ToString(ZalacznikiWspolpraca.SelectedItem) == x.nazwaPL).Select(z => z.id).Distinct();
            }
            else if (CultureInfo.CurrentCulture.Name == "en-US")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    Convert.ToString(ZalacznikiWspolpraca.SelectedItem) == x.nazwaEN).Select(z => z.id).Distinct();
            }
            else if (CultureInfo.CurrentCulture.Name == "fr-FR")
            {
                idZalacznika = CZalacnzikiKrahoweLista.Instance.Where(x =>
                    x.nazwaFR == Convert.ToString(ZalacznikiWspolpraca.SelectedItem)).Select(z => z.id).Distinct();
            }
            // WybranyKraj is written by both handlers, so it holds the selection of whichever
            // combo box changed last.
            CUstawienia.Instance.WybranyKraj = System.Convert.ToString(ZalacznikiWspolpraca.SelectedItem);
            // With no matching name, the boxes and wspolczynniki are left as they were.
            if (idZalacznika.Count() <= 0)
                return;

            // The CWspolczynnikiLista lookup below throws if this id has no coefficient entry.
            int id = idZalacznika.First();
            //pobranie wartości dla wspolczynnikow, które odpowiadają narodowemu dokumentowi
            //z listy załączników krajowych - na podstawie ID (tj.: wybranej wartości w ComboBoxie)
            CWspolczynniki wspolczynnikiKraju = CWspolczynnikiLista.Instance.Where(z => z.id == id).First();
            // As on the other set, id 100 is the only id that unlocks editing.
            if (id == 100)
            {
                Constant_load.IsEnabled = true;
                Wsp_Stale_Ogien.IsEnabled = true;
                Variable_load.IsEnabled = true;
                Variable_load_fire.IsEnabled = true;
                Obciazenie_Snieg.IsEnabled = true;
                Obciazenie_Snieg_Ogien.IsEnabled = true;
                Obciazenie_Wiatr.IsEnabled = true;
                Obciazenie_Wiatr_Ogien.IsEnabled = true;
                yc.IsEnabled = true;
                ym.IsEnabled = true;
                ys.IsEnabled = true;
                yvs.IsEnabled = true;
            }
            else
            {
                Constant_load.IsEnabled = false;
                Wsp_Stale_Ogien.IsEnabled = false;
                Variable_load.IsEnabled = false;
                Variable_load_fire.IsEnabled = false;
                Obciazenie_Snieg.IsEnabled = false;
                Obciazenie_Snieg_Ogien.IsEnabled = false;
                Obciazenie_Wiatr.IsEnabled = false;
                Obciazenie_Wiatr_Ogien.IsEnabled = false;
                yc.IsEnabled = false;
                ym.IsEnabled = false;
                ys.IsEnabled = false;
                yvs.IsEnabled = false;
            }
            Constant_load.Text = wspolczynnikiKraju.wspolczynnikObciazeniaStale.ToString();
            Wsp_Stale_Ogien.Text = wspolczynnikiKraju.wspolczynnikObciazeniaStaleOgien.ToString();
            Variable_load.Text = wspolczynnikiKraju.wspolczynnikObciazeniaZmianne.ToString();
            Variable_load_fire.Text = wspolczynnikiKraju.wspolczynnikObciazeniaZmienneOgien.ToString();
            Obciazenie_Snieg.Text = wspolczynnikiKraju.wspolczynnikObciazeniaSnieg.ToString();
            Obciazenie_Snieg_Ogien.Text = wspolczynnikiKraju.wspolczynnikObciazeniaSniegOgien.ToString();
            Obciazenie_Wiatr.Text = wspolczynnikiKraju.wspolczynnikObciazeniaWiatr.ToString();
            Obciazenie_Wiatr_Ogien.Text = wspolczynnikiKraju.wspolczynnikObciazeniaWiatrOgien.ToString();
            yc.Text = wspolczynnikiKraju.wsploczynnikBezpieczenstwaDlaBetonu.ToString();
            ym.Text = wspolczynnikiKraju.wspolczynnikMaterialowy.ToString();
            ys.Text = wspolczynnikiKraju.wspolczynnikMaterialowyDoStali.ToString();
            yvs.Text = wspolczynnikiKraju.wsploczynnikDlaRozwarstwienia.ToString();
            // ZapiszClick for this set writes the parsed boxes into this object.
            wspolczynniki = wspolczynnikiKraju;
        }




        /// <summary>
        /// Cancels a typed chunk that is not an integer by marking the event handled. Digits get
        /// through, while '.', ',' or '-' typed alone are blocked.
        /// </summary>
        private void DataPrinterTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {                                                   //wprowadzona wartośc musi być liczbą całkowitą
            e.Handled = !IsTextNumeric(e.Text);
            base.OnPreviewTextInput(e);
        }
        /// <summary>
        /// Uses int.TryParse under the current culture: "7" is true and "7.5" is false.
        /// </summary>
        private bool IsTextNumeric(string str)
        {
            int result;
            return int.TryParse(str, out result);
        }
        /// <summary>
        /// Accepts any value double.TryParse reads under the current culture. Decimals are
        /// therefore checked with the same separator that ToString used when the boxes were filled.
        /// </summary>
        private bool IsTextWithDot(string str)
        {
            double result;
            return Double.TryParse(str, out result);
        }
        /// <summary>
        /// Resets the Wspolpracujace parameters to their defaults and persists them with Zapisz. It
        /// then reloads the controls from the new settings.
        /// </summary>
        private void WspolpracujacePrzywroc_Click(object sender, RoutedEventArgs e)
        {//Współczynniki dla betonu współpracującego - przywróć domyślne
            CUstawienia.Instance.PrzywrocDomyslneParametryWspolpracujace();
            CUstawienia.Instance.Zapisz();
            Wczytaj();
        }
        private void WspolpracujaceZapisz_Click(object sender, RoutedEventArgs e)
        {//Współczynniki dla betonu współpracującego - zapisz
            // All twelve coefficient boxes must parse before anything is written, so one bad box
            // leaves the settings untouched. The deflection and SGN boxes are stored as text and
            // are not checked.
            if (!new[] { Constant_load.Text, Wsp_Stale_Ogien.Text, Variable_load.Text, Variable_load_fire.Text, Obciazenie_Snieg.Text, Obciazenie_Snieg_Ogien.Text, Obciazenie_Wiatr.Text, Obciazenie_Wiatr_Ogien.Text, yc.Text, ym.Text, ys.Text, yvs.Text }.All(IsTextWithDot))
            {//współczynnik, który nie jest liczbą, nie zostaje zapisany
                MessageBox.Show(Strings.Niepoprawnie, Strings.Uwaga);
                return;
            }
            CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneMontazowe = AllowableDeflectionMontaz.Text;
            CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe = AllowableDeflectionUzytk.Text;
            CUstawienia.Instance.ParametryWspolpracujace.SGN = SGN.Text;
            // Parses straight into the fields of the object chosen in
            // ZalacznikiWspolpraca_SelectionChanged. The TryParse results are ignored because each
            // box already passed the check above.
            double.TryParse(Wsp_Stale_Ogien.Text, out wspolczynniki.wspolczynnikObciazeniaStaleOgien);
            double.TryParse(Variable_load.Text, out wspolczynniki.wspolczynnikObciazeniaZmianne);
            double.TryParse(Variable_load_fire.Text, out wspolczynniki.wspolczynnikObciazeniaZmienneOgien);
            double.TryParse(Obciazenie_Snieg.Text, out wspolczynniki.wspolczynnikObciazeniaSnieg);
            double.TryParse(Obciazenie_Snieg_Ogien.Text, out wspolczynniki.wspolczynnikObciazeniaSniegOgien);
            double.TryParse(Obciazenie_Wiatr.Text, out wspolczynniki.wspolczynnikObciazeniaWiatr);
            double.TryParse(Obciazenie_Wiatr_Ogien.Text, out wspolczynniki.wspolczynnikObciazeniaWiatrOgien);
            double.TryParse(yc.Text, out wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu);
            double.TryParse(ym.Text, out wspolczynniki.wspolczynnikMaterialowy);
            double.TryParse(ys.Text, out wspolczynniki.wspolczynnikMaterialowyDoStali);
            double.TryParse(yvs.Text, out wspolczynniki.wsploczynnikDlaRozwarstwienia);

            // An indeterminate (null) check box is stored as false.
            CUstawienia.Instance.ParametryWspolpracujace.UwzglednijSiatke = IncludeNet.IsChecked ?? false;
            CUstawienia.Instance.ParametryWspolpracujace.UwzglednijZbrojenie = IncludeReinforcement.IsChecked ?? false;

            double.TryParse(Constant_load.Text, out wspolczynniki.wspolczynnikObciazeniaStale);
            // Stores the edited object as the active set. Zapisz persists it and Wczytaj
            // redisplays the saved state.
            CUstawienia.Instance.wspolczynnikiWspolpracujace = wspolczynniki;
            CUstawienia.Instance.Zapisz();
            Wczytaj();
        }
        /// <summary>
        /// Resets the Niewspolpracujace parameters to their defaults, persists them and reloads the
        /// controls.
        /// </summary>
        private void NiewspolpracujacePrzywroc_Click(object sender, RoutedEventArgs e)
        {//Współczynniki dla betonu niewspółpracującego - przywróć domyślne
            CUstawienia.Instance.PrzywrocDomyslneParametryNiewspolpracujace();
            CUstawienia.Instance.Zapisz();
            Wczytaj();
        }
        private void NiewspolpracujaceZapisz_Click(object sender, RoutedEventArgs e)
        {//Współczynniki dla betonu niewspółpracującego - zapisz
            // Same all-or-nothing check for the _not boxes.
            if (!new[] { Constant_load_not.Text, Wsp_Stale_Ogien_not.Text, Variable_load_not.Text, Variable_load_fire_not.Text, Obciazenie_Snieg_not.Text, Obciazenie_Snieg_Ogien_not.Text, Obciazenie_Wiatr_not.Text, Obciazenie_Wiatr_Ogien_not.Text, yc_not.Text, ym_not.Text, ys_not.Text, yvs_not.Text }.All(IsTextWithDot))
            {//współczynnik, który nie jest liczbą, nie zostaje zapisany
                MessageBox.Show(Strings.Niepoprawnie, Strings.Uwaga);
                return;
            }
            CWspolczynniki wspolczynniki = wspolczynnikiNiewspolpracujace;//obiekt wybrany na zakładce niewspółpracujących, nie współpracujących
            CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneMontazowe = AllowableDeflectionMontazNot.Text;
            CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe = AllowableDeflectionUzytkNot.Text;
            CUstawienia.Instance.ParametryNiewspolpracujace.SGN = SGNNot.Text;
            // Parses into the object kept by ZalacznikiNiewspolpracujace_SelectionChanged. The
            // results are ignored since every box passed the check above.
            double.TryParse(Wsp_Stale_Ogien_not.Text, out wspolczynniki.wspolczynnikObciazeniaStaleOgien);
            double.TryParse(Variable_load_not.Text, out wspolczynniki.wspolczynnikObciazeniaZmianne);
            double.TryParse(Variable_load_fire_not.Text, out wspolczynniki.wspolczynnikObciazeniaZmienneOgien);
            double.TryParse(Obciazenie_Snieg_not.Text, out wspolczynniki.wspolczynnikObciazeniaSnieg);
            double.TryParse(Obciazenie_Snieg_Ogien_not.Text, out wspolczynniki.wspolczynnikObciazeniaSniegOgien);
            double.TryParse(Obciazenie_Wiatr_not.Text, out wspolczynniki.wspolczynnikObciazeniaWiatr);
            double.TryParse(Obciazenie_Wiatr_Ogien_not.Text, out wspolczynniki.wspolczynnikObciazeniaWiatrOgien);
            double.TryParse(yc_not.Text, out wspolczynniki.wsploczynnikBezpieczenstwaDlaBetonu);
            double.TryParse(ym_not.Text, out wspolczynniki.wspolczynnikMaterialowy);
            double.TryParse(ys_not.Text, out wspolczynniki.wspolczynnikMaterialowyDoStali);
            double.TryParse(yvs_not.Text, out wspolczynniki.wsploczynnikDlaRozwarstwienia);

            // An indeterminate (null) check box is stored as false.
            CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijSiatke = IncludeNetNot.IsChecked ?? false;
            CUstawienia.Instance.ParametryNiewspolpracujace.UwzglednijZbrojenie = IncludeReinforcementNot.IsChecked ?? false;

            double.TryParse(Constant_load_not.Text, out wspolczynniki.wspolczynnikObciazeniaStale);
            // Stores the edited object as the active Niewspolpracujace set, then persists it and
            // reloads the controls.
            CUstawienia.Instance.wspolczynnikiNiewspolpracujace = wspolczynniki;
            CUstawienia.Instance.Zapisz();
            Wczytaj();
        }
    }
}
