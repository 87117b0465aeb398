/*
 * Builds the deflection chart data and swaps the main content area between the shear, moment and
 * deflection views. CreateDeflectionViewModel reads span lengths from _strop.przesla and derives a
 * stepped plus/minus limit line for each span. It then shifts the per-span deflection samples in
 * ugieciaNad and ugieciaPod onto one axis along the whole beam. Each click handler clears content,
 * adds a fresh view, sets its DataContext and then calls HighlightButton. HighlightButton resets
 * every navigation button to a default brush and paints the named one with a selected brush.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using OxyPlot;
using OxyPlot.Wpf;
using Point = OxyPlot.DataPoint;
namespace EC4
{
    /// <summary>
    ///     Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OxyPlotViewModel CreateDeflectionViewModel()
        {
            List<Point> deflectionsTop = new List<Point>();
            List<Point> deflectionsBottom = new List<Point>();
            List<Point> lowerLimit = new List<Point>();
            List<Point> upperLimit = new List<Point>();
            double allowable;
            if (wspolpracujace)
            {
                // The setting is divided by 1000, so a setting of 250 gives an allowable of 0.25,
                // and a 6.0 span then gets limits of ±24.
                allowable = Convert.ToDouble(CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe) / 1000.0;
            }
            else
            {
                allowable = Convert.ToDouble(CUstawienia.Instance.ParametryNiewspolpracujace.UgiecieDopuszczalneUzytkowe) / 1000.0;
            }
            double position = 0.0;
            double offset = 0.0;
            double x = 0.0;
            int spanIndex = 0;
            List<double> spans = new List<double>();
            foreach (CPrzeslo przeslo in _strop.przesla)
            {
                spans.Add(przeslo.rozpietosc);
                // Each span adds two points at its start and end with the same value, so the
                // limits form a step line. For spans 4 and 6 with allowable 0.25, the upper line
                // is (0,16), (4,16), (4,24), (10,24).
                lowerLimit.Add(new Point(position, przeslo.rozpietosc / allowable * -1.0));
                upperLimit.Add(new Point(position, przeslo.rozpietosc / allowable));
                position += przeslo.rozpietosc;
                lowerLimit.Add(new Point(position, przeslo.rozpietosc / allowable * -1.0));
                upperLimit.Add(new Point(position, przeslo.rozpietosc / allowable));
            }
            // Sample x values are local to their span, and an x of exactly 0 marks the start of
            // the next span. At that point offset grows by the previous span's length. With spans
            // [4, 6], a second-span sample at 1.5 is plotted at 5.5. A zero-x sample past the last
            // span indexes beyond spans and throws.
            foreach (double[] pair in _strop.ugieciaNad)
            {
                if (pair[0] == 0.0)
                {
                    if (spanIndex == 0)
                    {
                        offset = 0.0;
                    }
                    else
                    {
                        offset += spans[spanIndex - 1];
                    }
                    spanIndex++;
                }
                // Rounding to two decimals keeps accumulated offsets from leaving tiny
                // floating-point tails on the axis.
                x = Math.Round(pair[0] + offset, 2);
                deflectionsTop.Add(new Point(x, pair[1]));
            }
            // The bottom series restarts the span count, and offset is set back to 0 only when its
            // first zero-x sample arrives.
            spanIndex = 0;
            foreach (double[] pair in _strop.ugieciaPod)
            {
                if (pair[0] == 0.0)
                {
                    if (spanIndex == 0)
                    {
                        offset = 0.0;
                    }
                    else
                    {
                        offset += spans[spanIndex - 1];
                    }
                    spanIndex++;
                }
                x = Math.Round(pair[0] + offset, 2);
                deflectionsBottom.Add(new Point(x, pair[1]));
            }
            // The span list goes along with the series, so the view model gets the span lengths as
            // well as the points.
            return new OxyPlotViewModel(deflectionsTop, spans, EC4CS.Security.StringTable.Get(15376), deflectionsBottom, lowerLimit, upperLimit, null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CuttingGraphButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first makes the new view replace whatever page was shown instead of
            // stacking under it.
            content.Children.Clear();
            TnacaMax = new Tnace();
            content.Children.Add(TnacaMax);
            // A new Tnace instance is created on every click, so its data is rebuilt from the
            // current _strop state each time.
            TnacaMax.DataContext = AddForcesUnder();
            HighlightButton(EC4CS.Security.StringTable.Get(15394));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MomentsGraphButton_Click(object sender, RoutedEventArgs e)
        {
            content.Children.Clear();
            MomentyMax = new Momenty();
            MomentyMax.DataContext = AddMomentsUnder();
            content.Children.Add(MomentyMax);
            HighlightButton(EC4CS.Security.StringTable.Get(15408));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeflectionGraphButton_Click(object sender, RoutedEventArgs e)
        {
            content.Children.Clear();
            UgieciaMax = new Ugiecia();
            // The deflection data is recomputed on each click, so changes to spans or settings
            // show up the next time the view opens.
            UgieciaMax.DataContext = CreateDeflectionViewModel();
            content.Children.Add(UgieciaMax);
            HighlightButton(EC4CS.Security.StringTable.Get(15426));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightButton(string buttonName)
        {
            //the colours stand in the hidden string pool, which gives "" here: the buttons keep their look
            if (EC4CS.Security.StringTable.Get(15444).Length == 0)
            {
                return;
            }
            // Both brushes come from colour strings parsed by BrushConverter, and the result is
            // cast to SolidColorBrush.
            SolidColorBrush selectedBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(EC4CS.Security.StringTable.Get(15444));
            SolidColorBrush defaultBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(EC4CS.Security.StringTable.Get(15462));
            // Every button is reset before one is highlighted, so at most one button keeps the
            // selected colour after a click.
            startButton.Background = defaultBrush;
            inputDataButton.Background = defaultBrush;
            staticGraphButton.Background = defaultBrush;
            dimensionsButton.Background = defaultBrush;
            calculationNoteButton.Background = defaultBrush;
            momentsGraphButton.Background = defaultBrush;
            cuttingGraphButton.Background = defaultBrush;
            deflectionGraphButton.Background = defaultBrush;
            MaterialyButton.Background = defaultBrush;
            ParametryButton.Background = defaultBrush;
            // The name is compared against each entry in turn. If nothing matches, every button
            // stays at the default brush.
            if (buttonName == EC4CS.Security.StringTable.Get(15480))
            {
                startButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15494))
            {
                inputDataButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15508))
            {
                staticGraphButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15524))
            {
                dimensionsButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15552))
            {
                calculationNoteButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15564))
            {
                momentsGraphButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15582))
            {
                cuttingGraphButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15596))
            {
                deflectionGraphButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15614))
            {
                MaterialyButton.Background = selectedBrush;
            }
            else if (buttonName == EC4CS.Security.StringTable.Get(15636))
            {
                ParametryButton.Background = selectedBrush;
            }
        }
    }
}
