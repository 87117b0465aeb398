/*
 * Keeps a list of spans and a list of loads, shows them in SpanGrid and ForcesGrid, and redraws a
 * chart whenever either list changes. Adding or removing spans or loads, updates in the span grid,
 * and any property change on a load all lead to DrawGraph. DrawGraph samples every span, adds up
 * the distributed loads with a linear change from Q1 to Q2 on top of fazaMontazowa, and draws
 * point loads as spikes. It sets a view model as DataContext and exports a PNG to the temp folder.
 * NR_przesla holds a load's span index, and -99 means the load covers every span, so removing a
 * span renumbers the loads that follow it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OxyPlot;
using PngExporter = OxyPlot.Wpf.PngExporter;

namespace EC4
{
    /// <summary>
    /// Interaction logic for StaticWindow.xaml
    /// </summary>
    public partial class StaticWindow : UserControl
    {
        private bool stateFlag = false;
        public MemoryStream schematStatyczny;
        /// <summary>
        /// Starting value for every sample in DrawGraph, before any loads are added.
        /// </summary>
        public double fazaMontazowa;
        public ObservableCollection<CPrzeslo> przesla = new ObservableCollection<CPrzeslo>();
        public ObservableCollection<CObciazenia> obciazenia = new ObservableCollection<CObciazenia>();
        public ObservableCollection<string> ListaPrzesel = new ObservableCollection<string>();
        public string jezyk = Strings.jezyk;

        /// <summary>
        /// Holds int pairs in an observable collection, and Add appends to it.
        /// </summary>
        public class StaticGraphData
        {
            public ObservableCollection<KeyValuePair<int, int>> ValueList { get; private set; }

            public StaticGraphData()
            {
                ValueList = new ObservableCollection<KeyValuePair<int, int>>();
            }
            public void Add(KeyValuePair<int,int> data)
            {
                ValueList.Add(data);
            }
        }
        /// <summary>
        /// Guards ForcesGrid_CellEditEnding against re-entry, because CommitEdit raises
        /// CellEditEnding again.
        /// </summary>
        private bool isCommittingEdit = false;

        /// <summary>
        /// The stream is kept and handed back by DrawGraph. The load collection is empty at this
        /// point, so every later load gets its PropertyChanged hook through DrawObciazeniaChanged.
        /// </summary>
        public StaticWindow(MemoryStream schemat)
        {
            InitializeComponent();
            schematStatyczny = schemat;
            SpanGrid.ItemsSource = przesla;
            ForcesGrid.ItemsSource = obciazenia;
            obciazenia.CollectionChanged += DrawObciazeniaChanged;
        }

        /// <summary>
        /// Hooks new loads and unhooks removed ones, so a removed load no longer triggers a redraw.
        /// A Replace action passes both lists.
        /// </summary>
        private void DrawObciazeniaChanged(object b, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CObciazenia z in e.NewItems)
                {
                    z.PropertyChanged += DrawChange;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CObciazenia z in e.OldItems)
                {
                    z.PropertyChanged -= DrawChange;
                }
            }
        }

        private void DrawChange(object b, PropertyChangedEventArgs e)
        {
            DrawGraph();
        }

        /// <summary>
        /// With no spans it returns the stream untouched. Otherwise it empties the stream first and
        /// returns it even when drawing fails.
        /// </summary>
        public MemoryStream DrawGraph()
        {
            int przeslaLicznik = przesla.Count();
           
            if (przeslaLicznik > 0)
            {
                try
                {
                    schematStatyczny.SetLength(0);
                    List<DataPoint> punkty = new List<DataPoint>();
                    List<DataPoint> reakcje = new List<DataPoint>();
                    List<DataPoint> reakcjeGruba = new List<DataPoint>();
                    List<double> momentsPoints = new List<double>();
                    double currentPoint = 0;
                    double M = 0;
                    double x = 0;
                    punkty.Add(new DataPoint(currentPoint, 0));
                    reakcje.Add(new DataPoint(currentPoint, 0));
                    for (int i = 0; i < przeslaLicznik; i++)
                    {
                        // Samples the span every 0.001 units from 0 up to but not including its
                        // length, so a span of 1 gives about 1000 points.
                        for (double j = 0; j < przesla[i].rozpietosc; j += 0.001)
                        {
                            
                            M = fazaMontazowa;

                            foreach (var force in obciazenia)
                            {
                                // Skips point loads, loads on another span unless they are marked
                                // -99, and samples before the load's start X1.
                                if (force.skupione || (force.NR_przesla != i && force.NR_przesla != -99) || j < force.X1) continue;
                                // A -99 load runs to the end of the current span, and any other
                                // load ends at X2.
                                var toPoint = force.NR_przesla == -99 ? przesla[i].Rozpietosc : force.X2;
                                if (j > toPoint) continue;
                                
                                // Linear interpolation between Q1 and Q2. For example, with Q1=2,
                                // Q2=6, X1=0 and an end of 4, the sample at j=1 adds 2+1*(4/4)=3.
                                M += force.Q1 + (j - force.X1) * ((force.Q2 - force.Q1) / (toPoint - force.X1));
                            }
                            // currentPoint places the spans end to end along the x axis.
                            punkty.Add(new DataPoint(currentPoint + j, M));
                        }
                        foreach (var force in obciazenia)
                        {
                            if (force.skupione)
                            {
                                if (force.NR_przesla != i) continue;
                                // A point load becomes a spike in reakcje: baseline, up to Q1,
                                // back to baseline. reakcjeGruba only gets the base point.
                                reakcje.Add(new DataPoint(currentPoint + force.X1, 0));
                                reakcjeGruba.Add(new DataPoint(currentPoint + force.X1, 0));
                                reakcje.Add(new DataPoint(currentPoint + force.X1, force.Q1));
                                reakcje.Add(new DataPoint(currentPoint + force.X1, 0));
                            }
                        }

                        // Moves the offset past this span and records its length in momentsPoints.
                        // The zero point then brings the curve back to the axis at the span's end.
                        x = przesla[i].Rozpietosc;
                        currentPoint += x;
                        momentsPoints.Add(x);
                        punkty.Add(new DataPoint(currentPoint, 0));
                    }
                    punkty.Add(new DataPoint(currentPoint, 0));
                    reakcje.Add(new DataPoint(currentPoint, 0));
                    // Both view models use the same data and differ only in title. The first is
                    // bound to the control and the second is exported.
                    DataContext = new OxyPlotViewModel(punkty, momentsPoints, Strings.ObwiedniaTextQ, reakcje, reakcjeGruba, null, null);
                    var viewModel = new OxyPlotViewModel(punkty, momentsPoints, Strings.ObwiedniaTextM, reakcje, reakcjeGruba, null, null);

                    var path = Path.GetTempPath() + Strings.ObwiedniaTextGraph;

                    // Writes a 1024x500 image at resolution 150 with a null background argument.
                    PngExporter.Export(viewModel.Model, path, 1024, 500, null, 150);
                }
                catch (Exception ex)
                {
                    // Any error in building or exporting the chart is only shown in a message box.
                    MessageBox.Show(ex.Message);
                }
            }
            return schematStatyczny;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // No more than 15 span rows are allowed.
            if (SpanGrid.Items.Count >= 15) return; // maksymalna liczba przęseł
            AddSpan();
        }
        
        public void AddSpan()
        {
            // The new span is named with Strings.Przeslo plus its 1-based position. Once any span
            // exists, calculation is enabled.
            int spansCount = (przesla.Count() + 1);
            przesla.Add(new CPrzeslo(Strings.Przeslo + spansCount.ToString(), 1));
            DrawGraph();
            if (CalculateButton.IsEnabled == false)
            {
                CalculateButton.IsEnabled = true;
            }
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }

        public void AddForceButton_Click(object sender, RoutedEventArgs e)
        {
            // The dialog gets a copy of the span list.
            AddForce dialog = new AddForce(przesla.ToList());
            dialog.Owner = Application.Current.MainWindow;
            bool? closeDialogFlag = dialog.ShowDialog();
            // Only loads accepted in the dialog with a nonzero Q1 or Q2 are added. Adding one
            // raises CollectionChanged, which subscribes to its PropertyChanged.
            if (closeDialogFlag == true && (dialog.NoweObciazenie.Q1 != 0 || dialog.NoweObciazenie.Q2 != 0))
            {
                obciazenia.Add(dialog.NoweObciazenie);
                DrawGraph();
                ForcesGrid.Items.Refresh();
            }
        }

        private void RemoveSpanButton_Click(object sender, RoutedEventArgs e)
        {
            // SpanGrid is bound to przesla, so the selected row index is also the span index.
            int updatingOFRemovingSpanNumber = SpanGrid.SelectedIndex;
            if (updatingOFRemovingSpanNumber < 0) return; // nie zaznaczono przęsła
            // Goes backwards so that RemoveAt does not shift items that have not been visited yet.
            for (int i = obciazenia.Count() - 1; i >= 0; i--)
            {
                if (obciazenia[i].NR_przesla == updatingOFRemovingSpanNumber)
                {
                    obciazenia.RemoveAt(i);
                }
            }
            // Loads on later spans move down one index, and their labels stay 1-based. For
            // example, removing span 1 deletes the loads on span 1, and a load on span 2 becomes
            // span 1 with label Przeslo+"2". Loads marked -99 are smaller than any index, so they
            // stay as they are.
            for (int i = obciazenia.Count() - 1; i >= 0; i--)
            {
                if (obciazenia[i].NR_przesla > updatingOFRemovingSpanNumber)
                {
                    obciazenia[i].NR_przesla -= 1;
                    obciazenia[i].NR_label = Strings.Przeslo + (obciazenia[i].NR_przesla + 1).ToString();
                }
            }
            przesla.Remove(przesla[SpanGrid.SelectedIndex]);
            // Renames the remaining spans by position so the names have no gaps.
            for (int i = 0; i < przesla.Count(); i++)
            {
                przesla[i].Numer = (Strings.Przeslo + (i + 1).ToString());
            }
            SpanGrid.Items.Refresh();
            DrawGraph();
            // With no spans left, calculation is disabled again.
            if (przesla.Count() == 0)
            {
                CalculateButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Copies each span's length into its loads. Loads marked -99 are skipped because their
        /// negative index is not a list position.
        /// </summary>
        private void SpanGrid_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            for (int i = 0; i < obciazenia.Count(); i++)
            {
                if (obciazenia[i].NR_przesla < 0) continue;
                obciazenia[i].rozpietosc = przesla[obciazenia[i].NR_przesla].rozpietosc;
                // A start beyond the new length is reset to 0, and an end beyond it is cut to the
                // length. Loads with na_calosci always stretch to the full length.
                if (obciazenia[i].X1 > obciazenia[i].rozpietosc)
                {
                    obciazenia[i].X1 = 0;
                }
                if ((obciazenia[i].X2 > obciazenia[i].rozpietosc))
                {
                    obciazenia[i].X2 = obciazenia[i].rozpietosc;
                }
                if (obciazenia[i].na_calosci)
                    obciazenia[i].X2 = obciazenia[i].rozpietosc;
            }
            ForcesGrid.Items.Refresh();
            DrawGraph();
        }

        private void RemoveForceButton_Click(object sender, RoutedEventArgs e)
        {
            if (ForcesGrid.SelectedIndex < 0) return; // nie zaznaczono obciążenia
            // Removing the load also unhooks its PropertyChanged through DrawObciazeniaChanged.
            obciazenia.Remove(obciazenia[ForcesGrid.SelectedIndex]);
            ForcesGrid.Items.Refresh();
            DrawGraph();
        }

        private void ForcesGrid_TargetUpdated(object sender, DataTransferEventArgs e)
        {

        }

        /// <summary>
        /// Blocks editing by column display index. Point loads lock columns 4 and 6, and -99 loads
        /// lock columns 4, 5 and 6.
        /// </summary>
        private void ForcesGrid_BeginningEdit(object b, DataGridBeginningEditEventArgs e)
        {
            CObciazenia a = (CObciazenia)e.Row.Item;
            if (a.skupione)
            {
                if (e.Column.DisplayIndex == 4 || e.Column.DisplayIndex == 6)
                {
                    e.Cancel = true;
                }
            }
            if (a.NR_przesla == -99)
            {
                if (e.Column.DisplayIndex == 4 || e.Column.DisplayIndex == 5 || e.Column.DisplayIndex == 6)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Commits the whole row as soon as a cell edit ends, so the change reaches the load right
        /// away. The flag stops the nested CellEditEnding from committing again.
        /// </summary>
        private void ForcesGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (isCommittingEdit)
            {
                return;
            }
            isCommittingEdit = true;
            DataGrid dataGrid = (DataGrid)sender;
            dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
            isCommittingEdit = false;
        }
    }
}
