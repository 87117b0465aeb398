/*
 * Builds a WPF settings panel with two parallel material sets, one for sheets flagged with
 * wspolpraca true and one for sheets flagged false. It fills combo boxes from the shared singleton
 * lists CBlachaLista, CStalLista, CBetonLista and CKlasaBlachyList, then preselects each control
 * from CUstawienia.Instance. The panel's data flows in a chain: the chosen producer decides which
 * sheet types are listed, and the chosen type decides which thicknesses are listed. Saving copies
 * every control's Text back into CUstawienia.Instance and persists it with Zapisz. The restore
 * buttons reset one set to defaults, save, and refill all controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EC4
{
    public partial class Materialy : UserControl
    {
        /// <summary>
        /// Builds the controls from XAML, then loads list contents and stored values into them.
        /// </summary>
        public Materialy()
        {
            InitializeComponent();

            // This runs after InitializeComponent because the named combo boxes and text boxes
            // only exist once that call has created them.
            WypelnijListy();
        }

        //Wypełnienie list w oknie ustawień
        private void WypelnijListy()
        {
            //-----------wypełnienie list producentów
            Producent.Items.Clear();
            // Lists only producers of sheets with wspolpraca true, and Distinct keeps a producer
            // with several sheet entries from appearing more than once.
            foreach (string producent in CBlachaLista.Instance.Where(x => x.wspolpraca == true).Select(x => x.firma).Distinct())
            {
                Producent.Items.Add(producent.ToString());
            }

            ProducentNiewspolpracujace.Items.Clear();
            // Same as above for sheets with wspolpraca false, so the two producer lists can
            // differ.
            foreach (string producent in CBlachaLista.Instance.Where(x => x.wspolpraca == false).Select(x => x.firma).Distinct())
            {
                ProducentNiewspolpracujace.Items.Add(producent.ToString());
            }

            //Wpisywanie wartości z instancji klasy ustawień
            Producent.Text = CUstawienia.Instance.ProducentWspolpracujace;
            ProducentNiewspolpracujace.Text = CUstawienia.Instance.ProducentNiewspolpracujace;

            // Clearing first matters because WypelnijListy also runs from both restore handlers,
            // and without it every restore would append a second copy of each entry.
            KlasaBetonu.Items.Clear();
            KlasaBetonuNiewspolpracujace.Items.Clear();
            KlasaZbrojeniaGlownego.Items.Clear();
            KlasaZbrojeniaGlownegoNiewspolpracujace.Items.Clear();

            // Both tabs receive the same CStal objects, not strings, so the stored class name is
            // applied through Text only after the items exist.
            foreach (CStal klasaZbrojenia in CStalLista.Instance)
            {
                KlasaZbrojeniaGlownego.Items.Add(klasaZbrojenia);
                KlasaZbrojeniaGlownegoNiewspolpracujace.Items.Add(klasaZbrojenia);
            }

            // Text is assigned after the items are added so that it can match one of them.
            KlasaZbrojeniaGlownegoNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaZbrojeniaGlownego;
            KlasaZbrojeniaGlownego.Text = CUstawienia.Instance.MaterialyWspolpracujace.KlasaZbrojeniaGlownego;

            foreach (CBeton klasaBetonu in CBetonLista.Instance)
            {
                KlasaBetonu.Items.Add(klasaBetonu);
                KlasaBetonuNiewspolpracujace.Items.Add(klasaBetonu);
            }

            KlasaBetonu.Text = CUstawienia.Instance.MaterialyWspolpracujace.KlasaBetonu;
            KlasaBetonuNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaBetonu;

            //----------średnice prętów
            d1.Items.Clear();
            d2.Items.Clear();
            d1Niewspolpracujace.Items.Clear();
            d2Niewspolpracujace.Items.Clear();
            // Adds the even diameters 6, 8, 10, 12, 14, 16, 18, 20 and 22 (the loop stops before
            // 23); the larger sizes 25, 28 and 32 are appended to all four lists afterwards.
            for (int srednica = 6; srednica < 23; srednica += 2)
            {
                d1.Items.Add(srednica);
                d2.Items.Add(srednica);
                d1Niewspolpracujace.Items.Add(srednica);
                d2Niewspolpracujace.Items.Add(srednica);
            }
            d1.Items.Add(25);
            d2.Items.Add(25);
            d1.Items.Add(28);
            d2.Items.Add(28);
            d1.Items.Add(32);
            d2.Items.Add(32);
            d1Niewspolpracujace.Items.Add(25);
            d2Niewspolpracujace.Items.Add(25);
            d1Niewspolpracujace.Items.Add(28);
            d2Niewspolpracujace.Items.Add(28);
            d1Niewspolpracujace.Items.Add(32);
            d2Niewspolpracujace.Items.Add(32);

                // Diameters, covers and unit weights are held in the settings as strings and
                // written straight into the controls.
                d1.Text = CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD1;
                d2.Text = CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD2;
                d1Niewspolpracujace.Text =      CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD1;
                d2Niewspolpracujace.Text =      CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD2;
                c1.Text = CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC1;
                c2.Text = CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC2;
                c1Niewspolpracujace.Text =      CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC1;
                c2Niewspolpracujace.Text =      CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC2;
                CiezarWlasciwyBetonu.Text = CUstawienia.Instance.MaterialyWspolpracujace.CiezarWlasciwy;
                CiezarWlasciwyBetonuNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.CiezarWlasciwy;  
        }
        /// <summary>
        /// Rebuilds the sheet type list for the producer now selected, using only sheets with
        /// wspolpraca true; the type list then drives TypBlachy_TextChanged's thickness list.
        /// </summary>
        private void Producent_TextChanged(object sender, SelectionChangedEventArgs e)
        {
            TypBlachy.Items.Clear();
            // This is a deferred LINQ query, so the foreach and the Count() below each run the
            // filter over CBlachaLista again.
            IEnumerable<string> wybraneBlachyInny = CBlachaLista.Instance.Where(x => x.firma == Convert.ToString(Producent.SelectedValue) && x.wspolpraca == true).Select(x => x.klasa);
            TypBlachy.IsEnabled = true;
            foreach (string typBlachy in wybraneBlachyInny)
            {
                TypBlachy.Items.Add(typBlachy);
            }
            if (wybraneBlachyInny.Count() > 0)
            {
                // The first type is selected as a fallback before the stored type is applied.
                TypBlachy.SelectedIndex = 0;
            }
            // The stored type is set last so that it replaces the index 0 default.
            TypBlachy.Text = CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaTyp;
        }
        /// <summary>
        /// Rebuilds the thickness list for the selected sheet type by taking the type's ids from
        /// CBlachaLista and reading the tnom values of the matching class from CKlasaBlachyList.
        /// </summary>
        private void TypBlachy_TextChanged(object sender, SelectionChangedEventArgs e)
        {
            GruboscBlachy.Items.Clear();
            IEnumerable<int> wybranaBlachaId = CBlachaLista.Instance.Where(x => x.klasa == Convert.ToString(TypBlachy.SelectedValue) && x.wspolpraca == true).Select(x => x.id).Distinct(); //id blach w liście zwraca listę int z indeksami blach o danej klasie 
            if (wybranaBlachaId.Count() > 0)
            {
                GruboscBlachy.IsEnabled = true;
                // Only the first id found is used, so thicknesses come from one class even if
                // several sheets share the selected klasa.
                IEnumerable<double> wybranaBlachaGrubosc = CKlasaBlachyList.Instance.Where(x => x.id_klasy == wybranaBlachaId.First()).Select(x => x.tnom);
                foreach (double grubosc in wybranaBlachaGrubosc)
                {
                    // F2 gives two decimals with the current culture's separator, for example 0.7
                    // becomes "0.70" or "0,70". After this block, the stored thickness gets '.'
                    // when Jezyk is "en-US" and ',' otherwise, so that it can match these items.
                    GruboscBlachy.Items.Add(grubosc.ToString("F2"));
                }
                if (GruboscBlachy.Items.Count > 0)
                {
                    GruboscBlachy.SelectedIndex = 0;
                }
            }
            //dobry żeśmy, bo normy oraz dostawcy posługują się przecinkiem, a nie kropką!!
            if (CUstawienia.Instance.Jezyk == "en-US")
                GruboscBlachy.Text = CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaGrubosc.Replace(',', '.');
            else
                GruboscBlachy.Text = CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaGrubosc.Replace('.', ',');
        }
        /// <summary>
        /// Same as Producent_TextChanged, but for the set with wspolpraca false, and it reads its
        /// stored type from MaterialyNiewspolpracujace.
        /// </summary>
        private void ProducentNiewspolpracujace_TextChanged(object sender, SelectionChangedEventArgs e)
        {
            TypBlachyNiewspolpracujace.Items.Clear();
            IEnumerable<string> wybraneBlachyInny = CBlachaLista.Instance.Where(x => x.firma == Convert.ToString(ProducentNiewspolpracujace.SelectedValue) && x.wspolpraca == false).Select(x => x.klasa);
            TypBlachyNiewspolpracujace.IsEnabled = true;
            foreach (string typBlachy in wybraneBlachyInny)
            {
                TypBlachyNiewspolpracujace.Items.Add(typBlachy);
            }
            if (wybraneBlachyInny.Count() > 0)
            {
                TypBlachyNiewspolpracujace.SelectedIndex = 0;
            }
            TypBlachyNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaTyp;
        }
        /// <summary>
        /// Same as TypBlachy_TextChanged, but for the set with wspolpraca false, with its own
        /// thickness list and stored value.
        /// </summary>
        private void TypBlachyNiewspolpracujace_TextChanged(object sender, SelectionChangedEventArgs e)
        {
            GruboscBlachyNiewspolpracujace.Items.Clear();
            IEnumerable<int> wybranaBlachaId = CBlachaLista.Instance.Where(x => x.klasa == Convert.ToString(TypBlachyNiewspolpracujace.SelectedValue) && x.wspolpraca == false).Select(x => x.id).Distinct(); //id blach w liście zwraca listę int z indeksami blach o danej klasie 
            if (wybranaBlachaId.Count() > 0)
            {
                GruboscBlachyNiewspolpracujace.IsEnabled = true;
                IEnumerable<double> wybranaBlachaGrubosc = CKlasaBlachyList.Instance.Where(x => x.id_klasy == wybranaBlachaId.First()).Select(x => x.tnom);
                foreach (double grubosc in wybranaBlachaGrubosc)
                {
                    GruboscBlachyNiewspolpracujace.Items.Add(grubosc.ToString("F2"));
                }
                if (GruboscBlachyNiewspolpracujace.Items.Count > 0)
                {
                    GruboscBlachyNiewspolpracujace.SelectedIndex = 0;
                }
            }
            // The stored thickness gets the same separator change as the other set before it is
            // matched against the F2 items.
            if (CUstawienia.Instance.Jezyk == "en-US")
                GruboscBlachyNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaGrubosc.Replace(',', '.');
            else
                GruboscBlachyNiewspolpracujace.Text = CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaGrubosc.Replace('.', ',');
        }
        //Kontrola wpisywania tylko wartości całkowitych
        private void TylkoCyfry(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true drops the typed text, so only input that int.TryParse
            // accepts gets through, for example "7" passes while "a" or "-" alone is blocked.
            e.Handled = !isTextAllowed(e.Text);
            base.OnPreviewTextInput(e);
        }
        private static bool isTextAllowed(string text)
        {
            int wartosc;
            // Only the newly typed fragment in e.Text is parsed, not the box's full content.
            return int.TryParse(text, out wartosc);
        }

        //Kontrola wpisywania tylko wartości liczbowych
        private void TylkoCyfryiKropka(object sender, TextCompositionEventArgs e)
        {
            // Filters decimal input in the same way, using isTextAllowediKropka as the test.
            e.Handled = !isTextAllowediKropka(e.Text);
            base.OnPreviewTextInput(e);
        }
        private static bool isTextAllowediKropka(string text)
        {
            float wartosc;
            // A lone separator cannot be parsed as a float, so it is allowed explicitly; under a
            // culture that uses a comma, "," passes and "." is rejected unless float.TryParse
            // accepts it.
            return float.TryParse(text, out wartosc) || text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        //dla zakładki Współpracujące i  Niewspółpracujące
        private void WspolpracujaceZapisz_Click(object sender, RoutedEventArgs e)
        {
            // Copies both tabs into the settings in one handler, including both producer names,
            // which sit directly on CUstawienia.Instance rather than in a material set.
            CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaTyp = TypBlachy.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.BlachaProfilowaGrubosc = GruboscBlachy.Text;
            CUstawienia.Instance.ProducentWspolpracujace = Producent.Text;
            CUstawienia.Instance.ProducentNiewspolpracujace = ProducentNiewspolpracujace.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD1 = d1.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.SrednicaPretowD2 = d2.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC1 = c1.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.OtulinaZbrojeniaC2 = c2.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.KlasaZbrojeniaGlownego = KlasaZbrojeniaGlownego.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.KlasaBetonu = KlasaBetonu.Text;
            CUstawienia.Instance.MaterialyWspolpracujace.CiezarWlasciwy = CiezarWlasciwyBetonu.Text;

            CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaTyp = TypBlachyNiewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.BlachaProfilowaGrubosc = GruboscBlachyNiewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaZbrojeniaGlownego = KlasaZbrojeniaGlownegoNiewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD1 = d1Niewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.SrednicaPretowD2 = d2Niewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC1 = c1Niewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.OtulinaZbrojeniaC2 = c2Niewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaBetonu = KlasaBetonuNiewspolpracujace.Text;
            CUstawienia.Instance.MaterialyNiewspolpracujace.CiezarWlasciwy = CiezarWlasciwyBetonuNiewspolpracujace.Text;

            // Saves once, after all fields of both sets have been assigned.
            CUstawienia.Instance.Zapisz();
        }
       
       
        private void WspolpracujacePrzywroc_Click(object sender, RoutedEventArgs e)
        {
            // Resets only the set with wspolpraca true, saves it, and then refills the controls.
            // The reset must come before WypelnijListy, or the controls would show the old values.
            CUstawienia.Instance.PrzywrocDomyslneMaterialyWspolpracujace();
            CUstawienia.Instance.Zapisz();
            WypelnijListy();
        }

        private void WspolpracujacePrzywrocNiewspolpracujace_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of the handler above for the set with wspolpraca false; WypelnijListy refills
            // both tabs, so any unsaved edits in the other tab are replaced by its stored values.
            CUstawienia.Instance.PrzywrocDomyslneMaterialyNiewspolpracujace();
            CUstawienia.Instance.Zapisz();
            WypelnijListy();
        }

    }
}
