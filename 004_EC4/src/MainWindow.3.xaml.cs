using EC4.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Welvidex.Infrastructure.Api;
using WPFLocalizeExtension.Engine;
using EC4.Graphs;
using OxyPlot;



namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private Brush convertStringColorToBrush(string colorString)
        {
            BrushConverter converter = new BrushConverter();
            System.Windows.Media.Brush brush = (System.Windows.Media.Brush)converter.ConvertFromString(colorString);

            return brush;
        }

        private void staticGraphButton_Click(object sender, RoutedEventArgs e)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(360))
            {
                try
                {
                    //Oczyszczanie głównego okna programu
                    content.Children.Clear();

                    //Sprawdzenie czy okno na wykres zostało zdefiniowane
                    if ((object)JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL == null)
                    {
                        JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL = new StaticWindow(ACEMBIHLMAHFOKICBPAPMBKHDOLBOBOEGONP);
                    }

                    if (ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL == null)
                    {
                        NBIBKHPIIBBFLEHIFAGDHLKMCAEBBBOCCBHB();
                    }

                    if (ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL != null)
                    {
                        ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL.GruboscPlytyStropowej = Convert.ToInt32(BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.gruboscPlytyStropowej.SelectedItem);

                        JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.fazaMontazowa = Convert.ToBoolean(ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL);

                        //Wykonanie i narsowanie statycznego wykresu
                        JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.DrawGraph();
                    }

                    this.content.Children.Add(JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL);

                    LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15048));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        private void notCooperatingButton_Click(object sender, RoutedEventArgs e)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(364))
            {
                PCJGHNDNAOHPMACAEHGIGPBNCIKCIACIPALO = false;

                CUstawienia.Instance.Wspolpracujace = false;

                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA = new InputData();

                CalculationModeName.Content = Localization.Strings.NotCooperating;

                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Clear();
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Add(1);
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Add(2);
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).SelectedIndex = 0;

                //Przywrócenie domyślnego zachowania przycisku: statycyzny wykres momentów zginających
                BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.staticGraphButton.Click += new RoutedEventHandler(staticGraphButton_Click);

                content.Children.Add(BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA);

                NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.wspolpracujace.IsChecked = false;
                NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.niewspolpracujace.IsChecked = true;

                LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15064));
            }
        }

        private void cooperatingButton_Click(object sender, RoutedEventArgs e)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(368))
            {
                PCJGHNDNAOHPMACAEHGIGPBNCIKCIACIPALO = true;

                CUstawienia.Instance.Wspolpracujace = true;

                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA = new InputData();

                CalculationModeName.Content = Localization.Strings.CooperatingOnly;

                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Clear();
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Add(0);
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Add(1);
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).Items.Add(2);
                ((ComboBox)BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.iloscPretow).SelectedIndex = 0;

                //Przywrócenie domyślnego zachowania przycisku: statycyzny wykres momentów zginających
                BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.staticGraphButton.Click += new RoutedEventHandler(staticGraphButton_Click);

                content.Children.Add(BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA);

                NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.wspolpracujace.IsChecked = true;
                NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD.niewspolpracujace.IsChecked = false;

                LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15078));
            }
        }

        private void inputData_Click(object sender, RoutedEventArgs e)
        {
            //Oczyszczenie głównego okna programu
            content.Children.Clear();

            if (ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL == null)
            {
                NBIBKHPIIBBFLEHIFAGDHLKMCAEBBBOCCBHB();
            }

            BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA.strop = ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL;
            content.Children.Add(BBNILIMLAIKJJDLJNIKNFEAHAIAKFENICNLA);

            LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15092));
        }

        private void firstChoice_Click(object sender, RoutedEventArgs e)
        {
            //Oczyszczenie głównego okna programu
            content.Children.Clear();

            if ((object)NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD == null)
            {
                NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD = new FirstChoiceWindow();
            }

            content.Children.Add(NJBJOJGKEEDCBCNOBMJOEAPKIHIDLLPOEPAD);

            LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15106));
        }

        //Przejście do okna z wynikami
        private void Obliczenia_i_wyniki_Click(object sender, RoutedEventArgs e)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(372))
            {
                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                OxyPlot.Wpf.Plot plotView = new OxyPlot.Wpf.Plot();
                OxyPlot.Wpf.Plot plotView2 = new OxyPlot.Wpf.Plot();
                OxyPlot.Wpf.Plot plotView3 = new OxyPlot.Wpf.Plot();

                plotView.Model = NDGHALJCCCOIFKMOCBFPHAHKLKPHOPICJPNG().Model;
                plotView2.Model = NKJBLIJDDFJEIHJHDNGFFGGEJCKPDKLOCLJM().Model;
                plotView3.Model = IJNFNLMHMMLEBPLGLIAFPCOLGAHANMOKHFEG().Model;

                if ((object)JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL != null)
                {
                    if (JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.schematStatyczny.CanRead)
                    {
                        OOKINBKMEHNICCBEKEOGOMBCKEMDGHBGOKLM = JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.schematStatyczny;
                    }
                    else
                    {
                        OOKINBKMEHNICCBEKEOGOMBCKEMDGHBGOKLM = (MemoryStream)JIEPLHNBILGHHFMHKAKJFDNFAGKHCFDEJHKL.UzyskajSchematStatyczny();
                    }
                }

                string folder = System.IO.Path.GetTempPath();

                string graphName = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15120);
                string graphName2 = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15134);
                string graphName3 = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15152);

                OxyPlot.Wpf.PngExporter.Export(plotView.ActualModel, folder + graphName, 1024, 700, null, 150);
                OxyPlot.Wpf.PngExporter.Export(plotView2.ActualModel, folder + graphName2, 1024, 700, null, 150);
                OxyPlot.Wpf.PngExporter.Export(plotView3.ActualModel, folder + graphName3, 1024, 700, null, 150);

                LFAGFCHCGCGHHBALBNOIEPELLBPDFDDMPMIF = new NotaObliczeniowa(ACFPCHMKFOMHAFLCGFGFMICNIHLHHBFAKPHL, JMPAHGMDNBGMIHJIDGJNOCOPIHKLOOPFGADJ, HCINNELMGCMLPICAFBIMDACCLDELFLIDGICK);

                content.Children.Add(LFAGFCHCGCGHHBALBNOIEPELLBPDFDDMPMIF);

                LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15170));
            }
        }

        private void obliczeniaObwiedniaET_Click(object sender, RoutedEventArgs e)
        {
            content.Children.Clear();

            if ((object)AJABFPGKHGDFBNHJGEJMHFJMOIPBEGDAENHM == null)
            {
                AJABFPGKHGDFBNHJGEJMHFJMOIPBEGDAENHM = new Wymiarowanie();
            }

            content.Children.Add(AJABFPGKHGDFBNHJGEJMHFJMOIPBEGDAENHM);

            LIMPIPIOCHJEDKGKDFLFFEBLOABNPMNKKBKO(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15182));
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string title = (assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute).Title;
            string version = assembly.GetName().Version.ToString();
            BIMCommonUtils.About.AboutDialog Dialog = new BIMCommonUtils.About.AboutDialog(string.Format(CultureInfo.CurrentCulture, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(15210), title.Remove(title.Length - 4)), version.Substring(0, 6), CultureInfo.CurrentUICulture.Name, false);
            Dialog.Owner = this;
            Dialog.ShowDialog();
        }
    }
}
