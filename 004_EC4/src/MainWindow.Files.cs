/*
 * Moves a calculation between a file and the window: the CZapisz singleton's Dane object sits
 * between the form fields and the file on disk. Opening loads the file into Dane, picks a mode and
 * refills the input fields and the span and load lists of StaticGraphWindow. Saving first calls
 * CollectInputs, which copies the same fields and lists back into Dane, and writes the file only
 * if that copy succeeds. plikBazy holds the last opened or saved path, so Save can write to it
 * again without asking.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;

namespace EC4
{
    public partial class MainWindow
    {
        /// <summary>
        /// Otwarcie obliczeń z pliku.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenMenuItem_Click(object b, RoutedEventArgs e)
        {
            // Default extension and filter come from StringTable; the same pattern is used by both
            // save handlers.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = EC4CS.Security.StringTable.Get(15658);
            dialog.Filter = EC4CS.Security.StringTable.Get(15672);
            bool? result = dialog.ShowDialog();
            if (!result.Value)
            {
                return;
            }

            // The file is loaded into the shared Dane first, and every later step reads from it.
            // The path is stored so a later Save writes back to this same file.
            CZapisz.Instance().Wczytaj(dialog.FileName);
            plikBazy = dialog.FileName;

            //Dane wejsciowe
            if (this.inputData == null)
            {
                this.inputData = new InputData();
            }

            // Drops the previously held _strop reference before the loaded data is applied.
            _strop = null;

            // The saved mode string decides which first-choice button gets a simulated click; this
            // happens before any input field is filled.
            if (CZapisz.Instance().Dane.Tryb == EC4CS.Security.StringTable.Get(15716))
            {
                this.FirstChoiceWindow.wspolpracujace.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
            else
            {
                this.FirstChoiceWindow.niewspolpracujace.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }

            // Each text field is filled straight from its string in Dane, with no parsing, so any
            // text in the file is shown as it is.
            this.inputData.REI.Text = CZapisz.Instance().Dane.REI;
            this.inputData.blachaProducent.Text = CZapisz.Instance().Dane.Producent;
            this.inputData.blachaCombo.SelectedItem = CZapisz.Instance().Dane.Blacha;
            this.inputData.blachaGrubosc.Text = CZapisz.Instance().Dane.GruboscBlachy;
            this.inputData.gruboscPlytyStropowej.Text = CZapisz.Instance().Dane.GruboscPlyty;
            this.inputData.beton.Text = CZapisz.Instance().Dane.Beton;
            this.inputData.stal.Text = CZapisz.Instance().Dane.Zbrojenie;
            this.inputData.srednicaPretaNadPodpora.Text = CZapisz.Instance().Dane.d2;
            this.inputData.srednicaPretowWFaldzie.Text = CZapisz.Instance().Dane.d1;
            this.inputData.otulinaDolna.Text = CZapisz.Instance().Dane.c1;
            this.inputData.otulinaGorna.Text = CZapisz.Instance().Dane.c2;
            this.inputData.iloscPretow.Text = CZapisz.Instance().Dane.liczbaPretow;

            // The graph window must exist before its span and load lists are cleared and refilled.
            if (this.StaticGraphWindow == null)
            {
                CreateStaticGraphWindow();
            }

            this.StaticGraphWindow.przesla.Clear();
            for (int i = 0; i < CZapisz.Instance().Dane.DlugoscPrzesel.Count; i++)
            {
                CPrzeslo przeslo = new CPrzeslo(EC4CS.Security.StringTable.Get(15722) + (i + 1).ToString(), Convert.ToDouble(CZapisz.Instance().Dane.DlugoscPrzesel[i]));
                this.StaticGraphWindow.przesla.Add(przeslo);
            }
            // Calculation is allowed only when at least one span was loaded.
            this.StaticGraphWindow.CalculateButton.IsEnabled = this.StaticGraphWindow.przesla.Count > 0;

            this.StaticGraphWindow.obciazenia.Clear();
            // Each saved load is a list of strings read by position: 0 Q1, 1 Q2, 2 X1, 3 X2, 4
            // span index, 5 passed to the constructor, 6 rozpietosc, 7 skupione, 8 na_calosci.
            for (int i = 0; i < CZapisz.Instance().Dane.ListaObciazen.Count; i++)
            {
                // The numeric constructor arguments are placeholders; the real values are set
                // field by field below.
                CObciazenia obciazenie = new CObciazenia(0, 0, 0, 0, 0, CZapisz.Instance().Dane.ListaObciazen[i][5], false, "", 1, false, false);
                int numerPrzesla;
                // A stored span index of 0 or more gets a 1-based number for the label; a negative
                // index marks a load not tied to a span. For example "2" gives numerPrzesla 3,
                // while NR_przesla keeps 2.
                if (Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]) >= 0)
                {
                    numerPrzesla = Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]) + 1;
                }
                else
                {
                    numerPrzesla = -99;
                }

                obciazenie.rozpietosc = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][6]);
                obciazenie.NR_przesla = Convert.ToInt32(CZapisz.Instance().Dane.ListaObciazen[i][4]);
                obciazenie.Q1 = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][0]);
                obciazenie.Q2 = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][1]);
                obciazenie.X2 = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][3]);
                obciazenie.X1 = Convert.ToDouble(CZapisz.Instance().Dane.ListaObciazen[i][2]);
                // Loads with no span get an empty label; the others get a StringTable prefix plus
                // the 1-based number.
                if (numerPrzesla < 0)
                {
                    obciazenie.NR_label = string.Empty;
                }
                else
                {
                    obciazenie.NR_label = EC4CS.Security.StringTable.Get(15728) + numerPrzesla.ToString();
                }

                // Loaded loads are marked as not yet calculated.
                obciazenie.policzone = false;
                obciazenie.skupione = Convert.ToBoolean(CZapisz.Instance().Dane.ListaObciazen[i][7]);
                obciazenie.na_calosci = Convert.ToBoolean(CZapisz.Instance().Dane.ListaObciazen[i][8]);
                this.StaticGraphWindow.obciazenia.Add(obciazenie);
            }

            // A simulated click on the static-graph button runs its handler after both lists have
            // been rebuilt.
            this.inputData.staticGraphButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CollectInputs()
        {
            // Any exception while reading the UI is shown as a message box and turned into false,
            // so callers skip writing the file.
            try
            {
                //Dane wejsciowe
                if (this.inputData == null)
                {
                    this.inputData = new InputData();
                }

                // The mode flag is stored as one of two StringTable strings.
                if (this.wspolpracujace)
                {
                    CZapisz.Instance().Dane.Tryb = EC4CS.Security.StringTable.Get(15734);
                }
                else
                {
                    CZapisz.Instance().Dane.Tryb = EC4CS.Security.StringTable.Get(15740);
                }

                CZapisz.Instance().Dane.REI = this.inputData.REI.Text;
                CZapisz.Instance().Dane.Producent = this.inputData.blachaProducent.Text;
                CZapisz.Instance().Dane.Blacha = this.inputData.blachaCombo.Text;
                CZapisz.Instance().Dane.GruboscBlachy = this.inputData.blachaGrubosc.Text;
                CZapisz.Instance().Dane.GruboscPlyty = this.inputData.gruboscPlytyStropowej.Text;
                // Concrete is read from SelectedValue, not Text; with nothing selected ToString
                // throws and the method returns false.
                CZapisz.Instance().Dane.Beton = this.inputData.beton.SelectedValue.ToString();
                CZapisz.Instance().Dane.Zbrojenie = this.inputData.stal.Text;
                CZapisz.Instance().Dane.d2 = this.inputData.srednicaPretaNadPodpora.Text;
                CZapisz.Instance().Dane.d1 = this.inputData.srednicaPretowWFaldzie.Text;
                CZapisz.Instance().Dane.c1 = this.inputData.otulinaDolna.Text;
                CZapisz.Instance().Dane.c2 = this.inputData.otulinaGorna.Text;
                CZapisz.Instance().Dane.liczbaPretow = this.inputData.iloscPretow.Text;

                if (this.StaticGraphWindow == null)
                {
                    CreateStaticGraphWindow();
                }

                // The span count is stored as text, next to the per-span lengths below.
                CZapisz.Instance().Dane.IloscPrzesel = this.StaticGraphWindow.przesla.Count.ToString();

                // The lists are created or cleared, never appended to, so entries from an earlier
                // load or save do not build up.
                if (CZapisz.Instance().Dane.DlugoscPrzesel == null)
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel = new List<string>();
                }
                else
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel.Clear();
                }

                for (int i = 0; i < this.StaticGraphWindow.przesla.Count; i++)
                {
                    CZapisz.Instance().Dane.DlugoscPrzesel.Add(this.StaticGraphWindow.przesla[i].Rozpietosc.ToString());
                }

                //ListaObciazen
                if (CZapisz.Instance().Dane.ListaObciazen == null)
                {
                    CZapisz.Instance().Dane.ListaObciazen = new List<List<string>>();
                }
                else
                {
                    CZapisz.Instance().Dane.ListaObciazen.Clear();
                }

                // Each load is copied into a new CObciazenia, with the seventh constructor
                // argument fixed to false. The string list from Zapisz() on that copy is what gets
                // stored.
                for (int i = 0; i < this.StaticGraphWindow.obciazenia.Count; i++)
                {
                    CObciazenia zrodlo = this.StaticGraphWindow.obciazenia[i];
                    CObciazenia obc = new CObciazenia(zrodlo.Q1, zrodlo.Q2, zrodlo.X1, zrodlo.X2, zrodlo.NR_przesla, zrodlo.nowyrodzaj, false, zrodlo.NR_label, zrodlo.rozpietosc, zrodlo.skupione, zrodlo.na_calosci);
                    List<string> dane = obc.Zapisz();
                    CZapisz.Instance().Dane.ListaObciazen.Add(dane);
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Zapisanie obliczeń do pliku.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveMenuItem_Click(object b, RoutedEventArgs e)
        {
            // With a known path, Save writes there without a dialog. It returns even if
            // CollectInputs failed, so no dialog appears in that case either.
            if (this.plikBazy.Length != 0)
            {
                if (CollectInputs())
                    CZapisz.Instance().Zapisz(this.plikBazy);
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = EC4CS.Security.StringTable.Get(15746);
            dialog.Filter = EC4CS.Security.StringTable.Get(15760);
            bool? result = dialog.ShowDialog();
            // CollectInputs runs only after the user confirms the dialog, so cancelling leaves
            // Dane untouched. The path is remembered only after a write.
            if (result.Value && CollectInputs())
            {
                CZapisz.Instance().Zapisz(dialog.FileName);
                plikBazy = dialog.FileName;
            }
        }

        /// <summary>
        /// Zapisanie do pliku okreslonego przez użytkownika.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveAsMenuItem_Click(object b, RoutedEventArgs e)
        {
            // Save As always asks for a path, even when plikBazy is already set.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = EC4CS.Security.StringTable.Get(15804);
            dialog.Filter = EC4CS.Security.StringTable.Get(15818);
            bool? result = dialog.ShowDialog();
            if (!result.Value)
            {
                return;
            }

            // A failed copy of the inputs stops the write, and plikBazy keeps its old value.
            if (!CollectInputs())
            {
                return;
            }

            // Only a successful write makes the chosen file the target of later Save calls.
            CZapisz.Instance().Zapisz(dialog.FileName);
            plikBazy = dialog.FileName;
        }
    }
}
