/*
 * Builds an OxyPlot chart of values along the beam, with an x axis in metres and a y axis titled
 * by the caller. Each supplied point list becomes a line series, and vertical annotations mark the
 * supports. The Model setter raises PropertyChanged so that a bound view can pick up the new
 * chart. The four-argument constructor delegates to the full one with the last three lists set to
 * null.
 */
using System.ComponentModel;
using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;


namespace EC4
{
    public class OxyPlotViewModel:INotifyPropertyChanged
    {
        /// <summary>
        /// Assigning this public field directly bypasses the PropertyChanged notification that the
        /// Model property raises.
        /// </summary>
        public PlotModel model;

        public OxyPlotViewModel(List<DataPoint> punkty, List<double> przesla, string tytul, List<DataPoint> punkty2)
            : this(punkty, przesla, tytul, punkty2, null, null, null)
        {
        }

        /// <summary>Wykres: każda niepusta lista punktów jako linia, podpory jako pionowe linie na końcach przęseł.</summary>
        public OxyPlotViewModel(List<DataPoint> punkty, List<double> przesla, string tytul, List<DataPoint> punkty2, List<DataPoint> punkty3, List<DataPoint> punkty4, List<DataPoint> punkty5)
        {
            PlotModel wykres = new PlotModel();
            wykres.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = "x [m]" });
            wykres.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Title = tytul });
            // Null lists are skipped, but a non-null empty list still adds an empty series.
            foreach (List<DataPoint> seria in new[] { punkty, punkty2, punkty3, punkty4, punkty5 })
            {
                if (seria != null)
                {
                    LineSeries linia = new LineSeries();
                    linia.Points.AddRange(seria);
                    wykres.Series.Add(linia);
                }
            }
            // Support positions are running sums of the span lengths, starting at 0. For example,
            // spans [4, 6] produce lines at 0, 4 and 10, so n spans give n+1 lines.
            double x = 0;
            wykres.Annotations.Add(new LineAnnotation { Type = LineAnnotationType.Vertical, X = x });
            foreach (double rozpietosc in przesla)
            {
                x += rozpietosc;
                wykres.Annotations.Add(new LineAnnotation { Type = LineAnnotationType.Vertical, X = x });
            }
            Model = wykres;
        }

        public PlotModel Model
        {
            get { return model; }
            set
            {
                // The comparison is by reference, so assigning the same model again raises no
                // event.
                if (model != value)
                {
                    model = value;
                    RaisePropertyChanged("Model");
                }
            }
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string property)
        {
            // Copying the delegate to a local means a handler removed after the null check cannot
            // cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
