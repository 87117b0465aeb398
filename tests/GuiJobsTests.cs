using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using EC4;
using OxyPlot;
using Xunit;

namespace EC4.Tests
{
    // Runs alone: it drops the CUstawienia instance that the engine's tests share.
    [CollectionDefinition("CUstawienia", DisableParallelization = true)]
    public class CUstawieniaKolekcja
    {
    }

    // The main window's jobs whose code names no WPF type (Mono has none).
    [Collection("CUstawienia")]
    public class GuiJobsTests
    {
        static GuiJobsTests()
        {
            CBaza.WczytajListyMaterialow();
        }

        // Parameters, materials and the language switch end in CUstawienia.Instance.Zapisz(); the next start reads them back.
        [Fact]
        public void SettingsSavedByTheWindowsAreReadBackAtTheNextStart()
        {
            string plik = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EC4 Plyta Kanalowa\Config.xml";
            FieldInfo instancja = typeof(CUstawienia).GetField("Eksport", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                CUstawienia.Instance.Jezyk = "en-US";
                CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe = "250";
                CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaBetonu = "B30";
                CUstawienia.Instance.Zapisz();
                instancja.SetValue(null, null);

                Assert.Equal("en-US", CUstawienia.Instance.Jezyk);
                Assert.Equal("250", CUstawienia.Instance.ParametryWspolpracujace.UgiecieDopuszczalneUzytkowe);
                Assert.Equal("B30", CUstawienia.Instance.MaterialyNiewspolpracujace.KlasaBetonu);
            }
            finally
            {
                File.Delete(plik);
                instancja.SetValue(null, null);
            }
        }

        // InputData lists the decks whose wspolpraca matches the mode, then their thicknesses: the non-composite mode has its own deck.
        [Fact]
        public void NonCompositeModeListsItsDefaultDeckAndThickness()
        {
            CUstawienia.CMaterialy domyslne = CUstawienia.Instance.MaterialyNiewspolpracujace;
            CBlacha blacha = CBlachaLista.Instance.Where(b => b.wspolpraca == false && b.firma == CUstawienia.Instance.ProducentNiewspolpracujace)
                .Single(b => b.klasa == domyslne.BlachaProfilowaTyp);

            Assert.Contains(double.Parse(domyslne.BlachaProfilowaGrubosc.Replace(',', '.'), CultureInfo.InvariantCulture),
                CKlasaBlachyList.Instance.Where(k => k.id_klasy == blacha.id).Select(k => k.tnom));
        }

        // The calculation note prints WybranyKraj; on a first start (no Config.xml) it names the annex of the default coefficients.
        [Fact]
        public void FirstStartNamesTheAnnexOfTheDefaultCoefficientsInTheCurrentLanguage()
        {
            FieldInfo instancja = typeof(CUstawienia).GetField("Eksport", BindingFlags.NonPublic | BindingFlags.Static);
            CultureInfo kultura = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
                instancja.SetValue(null, null);

                Assert.Equal("Polska", CUstawienia.Instance.WybranyKraj);
            }
            finally
            {
                CultureInfo.CurrentCulture = kultura;
                instancja.SetValue(null, null);
            }
        }

        // The graph views bind Model: a new plot assigned after binding is announced under that property's name, so the view redraws.
        [Fact]
        public void NewPlotAssignedToTheGraphIsAnnouncedUnderTheBoundPropertyName()
        {
            OxyPlotViewModel wykres = new OxyPlotViewModel(new List<DataPoint>(), new List<double> { 4.0 }, "M [kNm]", null);
            string nazwa = null;
            wykres.PropertyChanged += (s, e) => nazwa = e.PropertyName;

            wykres.Model = new PlotModel();

            Assert.Equal(nameof(OxyPlotViewModel.Model), nazwa);
        }
    }
}
