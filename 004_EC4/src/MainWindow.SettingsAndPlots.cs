/*
 * Handles the main window's menu actions and builds diagram data for the floor slab (`_strop`).
 * The view buttons swap a single view into the `content` panel, creating each view once and
 * reusing it afterwards. The language buttons save the chosen culture, reload the language manager
 * and restart the application. `AddMomentsUnder` and `AddForcesUnder` turn per-span result tables
 * into two point series along the whole slab length, shifting each span's local positions by the
 * lengths of the spans before it.
 */
using CommonControls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Globalization;
using System.Threading;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Net.Security;

namespace EC4
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Clears the panel first so only one view is shown at a time, and reuses the cached
        /// `Materialy` instance so its entries are kept between visits.
        /// </summary>
        private void materialy_Click(object b, RoutedEventArgs e)
        {
            content.Children.Clear();
            if (MaterialyWindow == null)
            {
                MaterialyWindow = new Materialy();
            }
            content.Children.Add(MaterialyWindow);
            Console.WriteLine("Materialy");
        }
        private void parametryObliczeniowe_Click(object b, RoutedEventArgs e)
        {
            content.Children.Clear();
            if (ParametryObliczeniowe == null)
            {
                ParametryObliczeniowe = new ParametryObliczeniowe();
            }
            content.Children.Add(ParametryObliczeniowe);
            Console.WriteLine("ParametryObliczeniowe");
        }

        /// <summary>
        /// The load step needs materials to exist, and `MaterialyWindow` is only set once the
        /// materials view has been opened. If `_strop` already exists, the user must confirm before
        /// `staticGraphButton_Click` is run again.
        /// </summary>
        private void obciazeniaStropowe_Click(object b, RoutedEventArgs e)
        {
            if (MaterialyWindow == null)
            {
                MessageBox.Show("Najpierw należy zdefiniować materiały.");
                return;
            }

            if (_strop == null)
            {
                staticGraphButton_Click(b, e);
            }
            else if (MessageBox.Show("Czy chcesz usunąć postęp ?", "Load Strop", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                staticGraphButton_Click(b, e);
            }
        }

        /// <summary>
        /// The prompt text is looked up under the key "myNotes" in the Polish dictionary, whatever
        /// the current language. Answering Yes switches the program to Polish, as `PL_Click` does.
        /// </summary>
        private void Button_Click_2(object b, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.GetLocalizedObject("myNotes", null, System.Windows.Markup.XmlLanguage.GetLanguage("PL"), "Text").ToString(), "!!!", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pl-PL");

                CUstawienia.Instance.Jezyk = "pl-PL";
                CUstawienia.Instance.Zapisz();
                LanguageManager.InitializeLanguageManager();

                System.Windows.Forms.Application.Restart();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// The language is saved through `Zapisz` before the restart because in-memory settings do
        /// not carry over to the new process.
        /// </summary>
        private void PL_Click(object b, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Czy chcesz zmienić jezyk?\nInterfejs programu zostanie przeładowany i bieżący postęp usunięty.", "Zmiana jezyka", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pl-PL");
                CUstawienia.Instance.Jezyk = "pl-PL";
                CUstawienia.Instance.Zapisz();
                LanguageManager.InitializeLanguageManager();

                //restart
                System.Windows.Forms.Application.Restart();
                Application.Current.Shutdown();
            }
        }
        /// <summary>
        /// Same steps as `PL_Click`, using the en-US culture.
        /// </summary>
        private void ENG_Click(object b, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to change the language?\nThe program interface will be reloaded and the current progress deleted.", "Change Language", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
                CUstawienia.Instance.Jezyk = "en-US";
                CUstawienia.Instance.Zapisz();
                LanguageManager.InitializeLanguageManager();

                System.Windows.Forms.Application.Restart();
                Application.Current.Shutdown();
            }

        }

        /// <summary>
        /// Expects `_strop` to be set and each table row to be `{local x, value}`. A row with x
        /// exactly 0 marks the start of a new span.
        /// </summary>
        private OxyPlotViewModel AddMomentsUnder()
        {
            List<DataPoint> MyDataPoints = new List<DataPoint>();
            List<DataPoint> MyDataPointsNeg = new List<DataPoint>();
            double current_x = 0;
            double accumulated_width = 0;
            int rib_index = 0;

            List<double> spany = new List<double>();
            foreach (CPrzeslo p in _strop.przesla)
            {
                spany.Add(p.rozpietosc);
            }

            // For the first span the offset is 0, and each later span adds the length of the span
            // before it. Example: with spans of 5 and 4 and rows at x = 0, 2.5, 5, 0, 2, the
            // plotted x values are 0, 2.5, 5, 5, 7. The number of span starts may be at most one
            // more than the number of spans, or `spany` is indexed out of range.
            foreach (double[] value in _strop.momentyObliczeniowePod)
            {
                if (value[0] == 0)
                {
                    if (rib_index == 0)
                    {
                        accumulated_width = 0;
                    }
                    else
                    {
                        accumulated_width += spany[rib_index - 1];
                    }
                    rib_index += 1;
                }
                current_x = Math.Round(value[0] + accumulated_width, 2);
                MyDataPoints.Add(new DataPoint(current_x, 0));
                // The moment is negated here. The other series gets a zero point at the same x, so
                // both series share every x position.
                MyDataPointsNeg.Add(new DataPoint(current_x, value[1] * -1));
            }
            current_x = 0;
            rib_index = 0;
            // `accumulated_width` is not cleared here. It only returns to 0 when the first row of
            // this table has x = 0.
            foreach (double[] value in _strop.momentyObliczenioweNad)
            {
                if (value[0] == 0)
                {
                    if (rib_index == 0)
                    {
                        accumulated_width = 0;
                    }
                    else
                    {
                        accumulated_width += spany[rib_index - 1];
                    }
                    rib_index += 1;
                }
                current_x = Math.Round(value[0] + accumulated_width, 2);
                MyDataPointsNeg.Add(new DataPoint(current_x, 0));
                // The sign and zero-point pattern is reversed from the first loop: moments from
                // the top table go into `MyDataPoints`.
                MyDataPoints.Add(new DataPoint(current_x, value[1] * -1));
            }
            return new OxyPlotViewModel(MyDataPoints, spany, "M [kNm]", MyDataPointsNeg);
        }

        /// <summary>
        /// Follows the same span-offset logic as `AddMomentsUnder`, but values are plotted without
        /// changing their sign.
        /// </summary>
        private OxyPlotViewModel AddForcesUnder()
        {
            List<DataPoint> MyDataPoints = new List<DataPoint>();
            List<DataPoint> MyDataPointsNeg = new List<DataPoint>();
            double current_x = 0;
            double accumulated_width = 0;
            int rib_index = 0;

            List<double> spany = new List<double>();
            foreach (CPrzeslo p in _strop.przesla)
            {
                spany.Add(p.rozpietosc);
            }

            // The zero points at the start and end pin the series to the axis at x = 0 and at the
            // last x, which closes the shape of the diagram.
            MyDataPointsNeg.Add(new DataPoint(0, 0));
            foreach (double[] value in _strop.tnaceObliczenioweNad)
            {
                if (value[0] == 0)
                {
                    if (rib_index == 0)
                    {
                        accumulated_width = 0;
                    }
                    else
                    {
                        accumulated_width += spany[rib_index - 1];
                    }
                    rib_index += 1;
                }
                current_x = Math.Round(value[0] + accumulated_width, 2);
                MyDataPoints.Add(new DataPoint(current_x, 0));
                MyDataPointsNeg.Add(new DataPoint(current_x, value[1]));
            }
            MyDataPointsNeg.Add(new DataPoint(current_x, 0));
            current_x = 0;
            rib_index = 0;
            // This point is appended after the first loop's zeros, so the x values in
            // `MyDataPoints` go back to 0 here rather than increasing steadily.
            MyDataPoints.Add(new DataPoint(0, 0));
            foreach (double[] value in _strop.tnaceObliczeniowePod)
            {
                if (value[0] == 0)
                {
                    if (rib_index == 0)
                    {
                        accumulated_width = 0;
                    }
                    else
                    {
                        accumulated_width += spany[rib_index - 1];
                    }
                    rib_index += 1;
                }
                current_x = Math.Round(value[0] + accumulated_width, 2);
                MyDataPointsNeg.Add(new DataPoint(current_x, 0));
                MyDataPoints.Add(new DataPoint(current_x, value[1]));
            }
            // `current_x` still holds the last x from the bottom table, so the closing point falls
            // at that table's end.
            MyDataPoints.Add(new DataPoint(current_x, 0));
            return new OxyPlotViewModel(MyDataPoints, spany, "V [kN]", MyDataPointsNeg);
        }
    }
}
