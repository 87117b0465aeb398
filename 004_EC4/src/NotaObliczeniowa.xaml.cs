/*
 * Exports a calculation report for a slab to a .doc or .pdf file that the user picks in a save
 * dialog. The constructor stores the slab, the result lines and a correctness flag. Both export
 * paths pass these, together with the author, project and design office text boxes, to
 * CDokument.GenerujRaport, and differ only in the final boolean argument. GenerujRaport also
 * receives two callbacks from this control: OpenPrintedDoc, which opens the saved file, and
 * CountLoads, which counts the slab's loads of a given kind.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace EC4
{
    /// <summary>
    /// Interaction logic for NotaObliczeniowa.xaml
    /// </summary>
    public partial class NotaObliczeniowa : UserControl
    {
        public CStrop strop;
        public List<string> wyniki;
        public MemoryStream tnace;
        public MemoryStream momenty;
        public MemoryStream ugiecia;
        public MemoryStream statyczny;
        bool poprawnie = true;
        public NotaObliczeniowa(CStrop aStrop,List<string> aWyniki, bool aPoprawnie)
        {
            InitializeComponent();
            strop = aStrop;
            wyniki = aWyniki;
            poprawnie = aPoprawnie;
        }
        void CreateDoc(string nazwaPliku)
        {
            // The final true argument is the only difference from CreateDocPdf, which passes
            // false.
            EC4CS.Raporty.CDokument.GenerujRaport(nazwaPliku, authorName.Text, projectName.Text, OpenPrintedDoc, designOffice.Text, strop, CountLoads, poprawnie, wyniki, true);
        }
        void CreateDocPdf(string nazwaPliku)
        {
            EC4CS.Raporty.CDokument.GenerujRaport(nazwaPliku, authorName.Text, projectName.Text, OpenPrintedDoc, designOffice.Text, strop, CountLoads, poprawnie, wyniki, false);
        }
        void StackTrace(string message)
        {
        }
        private void exportToPdf_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = ".pdf";
            dialog.Filter = "pdf formats|*.pdf;";
            bool? result = dialog.ShowDialog();
            // ShowDialog returns a nullable bool, so only an explicit confirmation triggers the
            // export, and cancelling does nothing.
            if (result == true)
            {
                CreateDocPdf(dialog.FileName);
            }
        }
        void OpenPrintedDoc(string file)
        {
            try
            {
                // If the file is not there, the method returns silently without an error.
                if (File.Exists(file))
                {
                    Process p = new Process();
                    // With shell execute on, the file opens in the program associated with its
                    // extension instead of being started as an executable.
                    p.StartInfo.UseShellExecute = true;
                    p.StartInfo.FileName = file;
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                // Any failure while starting the viewer is shown to the user rather than
                // propagated back into report generation.
                MessageBox.Show(ex.Message);
            }
        }

        private void exportToDoc_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = ".doc";
            dialog.Filter = "doc formats|*.doc;";
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                CreateDoc(dialog.FileName);
            }
        }
        /// <summary>
        /// Sums, over all spans, the loads whose rodzaj string equals aType exactly. For example,
        /// spans holding loads [a, b] and [a] give 2 for "a", and a slab with no spans gives 0.
        /// </summary>
        private int CountLoads(string aType)
        {
            int count = 0;
            for(int i=0;i<strop.przesla.Count;i++)
            {
                for(int j=0;j<strop.przesla[i].obciazenia.Count;j++)
                {
                    if(strop.przesla[i].obciazenia[j].rodzaj==aType)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
