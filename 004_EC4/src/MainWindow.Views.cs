/*
 * Handlers of the main window's navigation buttons. Each one clears the content panel, builds or
 * reuses a view, places it there and calls HighlightButton with a string-table entry for its menu
 * button. The views share state through window fields: the slab result _strop, the InputData
 * control, the static scheme MS and the reused child windows. The mode buttons create inputData
 * and tick the radio buttons on FirstChoiceWindow. They must therefore run after firstChoice_Click
 * has created FirstChoiceWindow, and before inputData_Click, which uses inputData.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using WPFLocalizeExtension.Engine;
using OxyPlot;



namespace EC4
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// WPF's BrushConverter accepts colour names or hex text such as "#FF0000". Text it cannot
        /// parse makes it throw rather than return a brush.
        /// </summary>
        private Brush convertStringColorToBrush(string colorString)
        {
            BrushConverter converter = new BrushConverter();
            System.Windows.Media.Brush brush = (System.Windows.Media.Brush)converter.ConvertFromString(colorString);

            return brush;
        }

        /// <summary>
        /// Creates the static window on first use and calculates the slab if no result exists yet.
        /// It then redraws with the current thickness. Any exception is shown in a message box, and
        /// the rest of the step is abandoned.
        /// </summary>
        private void staticGraphButton_Click(object sender, RoutedEventArgs e)
        {
            {
                try
                {
                    //Oczyszczanie głównego okna programu
                    content.Children.Clear();

                    //Sprawdzenie czy okno na wykres zostało zdefiniowane
                    if (StaticGraphWindow == null)
                    {
                        CreateStaticGraphWindow();
                    }

                    // RunEC4 is expected to fill _strop, but it may leave it null, so the next
                    // check stands on its own.
                    if (_strop == null)
                    {
                        RunEC4();
                    }

                    if (_strop != null)
                    {
                        // Convert.ToInt32 on a null selection gives 0, so a slab with no thickness
                        // chosen gets thickness 0.
                        _strop.GruboscPlytyStropowej = Convert.ToInt32(inputData.gruboscPlytyStropowej.SelectedItem);

                        // The thickness is set first, so the slab handed to GetSlabWeight already
                        // carries the current selection.
                        StaticGraphWindow.fazaMontazowa = GetSlabWeight(_strop);

                        //Wykonanie i narsowanie statycznego wykresu
                        StaticGraphWindow.DrawGraph();
                    }

                    // The window is added even when _strop is still null, so the user can reach it
                    // before any calculation exists.
                    this.content.Children.Add(StaticGraphWindow);

                    HighlightButton(EC4CS.Security.StringTable.Get(15048));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //Okno schematu statycznego: przelicz, a zmiany obciążeń i przęseł kasują wyniki
        private void CreateStaticGraphWindow()
        {
            // The window starts from the current static scheme MS; the results handler later reads
            // the scheme back.
            StaticGraphWindow = new StaticWindow(MS);
            StaticGraphWindow.CalculateButton.Click += OnCalculatePressed;
            AddLoadsCollectionChanged(StaticGraphWindow.obciazenia, new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Obciazenia_CollectionChanged));
            AddLoadsCollectionChanged(StaticGraphWindow.obciazenia, new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Przesla_CollectionChanged));
            StaticGraphWindow.przesla.CollectionChanged += Obciazenia_CollectionChanged;
        }

        private void notCooperatingButton_Click(object sender, RoutedEventArgs e)
        {
            {
                // The field and the shared settings singleton are set together so both report the
                // same mode.
                wspolpracujace = false;

                CUstawienia.Instance.Wspolpracujace = false;

                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                // A new InputData replaces the old one, so earlier entries are lost. Its button
                // has no handler from this window yet, which is why the Click handler is attached
                // below.
                inputData = new InputData();

                CalculationModeName.Content = Strings.NotCooperating;

                // The non-cooperating mode offers 1 or 2 bars; index 0 selects 1.
                inputData.iloscPretow.Items.Clear();
                inputData.iloscPretow.Items.Add(1);
                inputData.iloscPretow.Items.Add(2);
                inputData.iloscPretow.SelectedIndex = 0;

                //Przywrócenie domyślnego zachowania przycisku: statycyzny wykres momentów zginających
                inputData.staticGraphButton.Click += new RoutedEventHandler(staticGraphButton_Click);

                content.Children.Add(inputData);
                inputDataButton.IsEnabled = true;
                staticGraphButton.IsEnabled = true;

                // This throws if FirstChoiceWindow is still null; only firstChoice_Click creates
                // it here.
                FirstChoiceWindow.wspolpracujace.IsChecked = false;
                FirstChoiceWindow.niewspolpracujace.IsChecked = true;

                HighlightButton(EC4CS.Security.StringTable.Get(15064));
            }
        }

        /// <summary>
        /// This mirrors notCooperatingButton_Click, but the bar-count list also offers 0, which
        /// becomes the default.
        /// </summary>
        private void cooperatingButton_Click(object sender, RoutedEventArgs e)
        {
            {
                wspolpracujace = true;

                CUstawienia.Instance.Wspolpracujace = true;

                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                inputData = new InputData();

                CalculationModeName.Content = Strings.Cooperating;

                inputData.iloscPretow.Items.Clear();
                inputData.iloscPretow.Items.Add(0);
                inputData.iloscPretow.Items.Add(1);
                inputData.iloscPretow.Items.Add(2);
                inputData.iloscPretow.SelectedIndex = 0;

                //Przywrócenie domyślnego zachowania przycisku: statycyzny wykres momentów zginających
                inputData.staticGraphButton.Click += new RoutedEventHandler(staticGraphButton_Click);

                content.Children.Add(inputData);
                inputDataButton.IsEnabled = true;
                staticGraphButton.IsEnabled = true;

                FirstChoiceWindow.wspolpracujace.IsChecked = true;
                FirstChoiceWindow.niewspolpracujace.IsChecked = false;

                HighlightButton(EC4CS.Security.StringTable.Get(15078));
            }
        }

        private void inputData_Click(object sender, RoutedEventArgs e)
        {
            //Oczyszczenie głównego okna programu
            content.Children.Clear();

            // The calculation is attempted only once the static window exists; otherwise
            // inputData.strop receives the current value, possibly null.
            if (_strop == null && StaticGraphWindow != null)
            {
                RunEC4();
            }

            // This needs inputData, which only the two mode buttons create.
            inputData.strop = _strop;
            content.Children.Add(inputData);

            HighlightButton(EC4CS.Security.StringTable.Get(15092));
        }

        private void firstChoice_Click(object sender, RoutedEventArgs e)
        {
            //Oczyszczenie głównego okna programu
            content.Children.Clear();

            // The window is kept between visits, so its radio-button state survives navigation.
            if (FirstChoiceWindow == null)
            {
                FirstChoiceWindow = new FirstChoiceWindow();
            }

            content.Children.Add(FirstChoiceWindow);

            HighlightButton(EC4CS.Security.StringTable.Get(15106));
        }

        //Przejście do okna z wynikami
        private void Obliczenia_i_wyniki_Click(object sender, RoutedEventArgs e)
        {
            {
                //Oczyszczenie głównego okna programu
                content.Children.Clear();

                // Three plots are built from the models for moments, forces and deflection, so
                // they can be exported as images.
                OxyPlot.Wpf.Plot plotView = new OxyPlot.Wpf.Plot();
                OxyPlot.Wpf.Plot plotView2 = new OxyPlot.Wpf.Plot();
                OxyPlot.Wpf.Plot plotView3 = new OxyPlot.Wpf.Plot();

                plotView.Model = AddMomentsUnder().Model;
                plotView2.Model = AddForcesUnder().Model;
                plotView3.Model = CreateDeflectionViewModel().Model;

                if (StaticGraphWindow != null)
                {
                    // The stored static scheme is reused while it can still be read; otherwise
                    // DrawGraph produces a fresh one.
                    if (StaticGraphWindow.schematStatyczny.CanRead)
                    {
                        MS = StaticGraphWindow.schematStatyczny;
                    }
                    else
                    {
                        MS = StaticGraphWindow.DrawGraph();
                    }
                }

                // The PNG files go to the user's temp folder. Each is 1024 by 700 pixels at 150
                // dpi with no background brush.
                string folder = System.IO.Path.GetTempPath();

                string graphName = EC4CS.Security.StringTable.Get(15120);
                string graphName2 = EC4CS.Security.StringTable.Get(15134);
                string graphName3 = EC4CS.Security.StringTable.Get(15152);

                //the file names stand in the hidden string pool, which gives "" here: no file to write, the note goes without the graphs
                if (graphName.Length > 0)
                {
                    OxyPlot.Wpf.PngExporter.Export(plotView.ActualModel, folder + graphName, 1024, 700, null, 150);
                    OxyPlot.Wpf.PngExporter.Export(plotView2.ActualModel, folder + graphName2, 1024, 700, null, 150);
                    OxyPlot.Wpf.PngExporter.Export(plotView3.ActualModel, folder + graphName3, 1024, 700, null, 150);
                }

                // A new report view is built on every visit, so it shows the current slab, report
                // and validity flag.
                NotaObliczeniowaWindow = new NotaObliczeniowa(_strop, raport, wynikPoprawny);

                content.Children.Add(NotaObliczeniowaWindow);

                HighlightButton(EC4CS.Security.StringTable.Get(15170));
            }
        }

        private void obliczeniaObwiedniaET_Click(object sender, RoutedEventArgs e)
        {
            // The design window is created once and reused, keeping its state between visits.
            content.Children.Clear();

            if (WymiarowanieWindow == null)
            {
                WymiarowanieWindow = new Wymiarowanie();
            }

            content.Children.Add(WymiarowanieWindow);

            HighlightButton(EC4CS.Security.StringTable.Get(15182));
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // This takes the first AssemblyTitleAttribute and drops the last four characters of
            // its title. For example, "ABCDEFGH" becomes "ABCD". A title shorter than four
            // characters makes Remove throw.
            string title = (assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute).Title;
            string version = assembly.GetName().Version.ToString();
            BIMCommonUtils.About.AboutDialog Dialog = new BIMCommonUtils.About.AboutDialog(string.Format(CultureInfo.CurrentCulture, EC4CS.Security.StringTable.Get(15210), title.Remove(title.Length - 4)), version.Substring(0, 6), CultureInfo.CurrentUICulture.Name, false);
            // With the main window as Owner, the dialog stays above it, and ShowDialog blocks this
            // handler until the dialog closes.
            Dialog.Owner = this;
            Dialog.ShowDialog();
        }
    }
}
