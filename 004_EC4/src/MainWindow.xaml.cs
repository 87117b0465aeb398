/*
 * Main window of a composite-slab calculator. The constructor loads material lists, grids, Winkler
 * coefficients and fire resistances from the database, then shows a first-choice panel whose two
 * buttons pick the calculation mode. Edits to loads or any focused text box feed MenuActions,
 * which disables the result buttons until the slab is recalculated. PrzeliczStrop rebuilds a fresh
 * CStrop from the current selections, input fields and static scheme, then hands it to
 * InitSlabObjects and CalculateSlab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Xml.Serialization;
using System.Windows.Resources;
using System.Runtime.CompilerServices;
using System.IO;


namespace EC4
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Replaced with a new instance on every RunEC4 call, so no values from an earlier calculation
    /// carry over.
    /// </summary>
    CStrop _strop;
    CBaza baza;
    bool wspolpracujace;
    string plikBazy = "";
    /// <summary>
    /// Filled once in the constructor from the database and passed by reference into each new
    /// CStrop.
    /// </summary>
    List<CSiatka> siatki = new List<CSiatka>();
    List<CWspolczynnikiWinklera> wspolczynnikiWinklera = new List<CWspolczynnikiWinklera>();

    CWspolczynniki wspolczynniki;
    List<COdpornoscOgniowa> odpornosciOgniowe;
    InputData inputData;
    Ugiecia UgieciaMax;
    Momenty MomentyMax;
    Tnace TnacaMax;

    FirstChoiceWindow FirstChoiceWindow;
    StaticWindow StaticGraphWindow;
    NotaObliczeniowa NotaObliczeniowaWindow;
    Wymiarowanie WymiarowanieWindow;
    Materialy MaterialyWindow;
    ParametryObliczeniowe ParametryObliczeniowe;



    bool window1;
    bool momentsGraph;
    bool deflectionGraph;
    List<string> raport = new List<string>();
    bool wynikPoprawny;
    System.IO.MemoryStream MS = new System.IO.MemoryStream();

    public MainWindow()
    {
      // The material lists are loaded before any CBaza query, and the connection is closed once
      // the three lookups are done.
      CBaza.WczytajListyMaterialow();
      baza = new CBaza();
      siatki = baza.PobierzSiatke();
      wspolczynnikiWinklera = baza.PobierzWspolczynnikiWinklera();
      odpornosciOgniowe = baza.PobierzOdpornoscOgniowa();
      CloseConnection(baza.SQLconnection);
      LanguageManager.InitializeLanguageManager();
      // Sets the default Language of every FrameworkElement to the current culture's IETF tag; it
      // runs before InitializeComponent so that elements created from XAML pick it up.
      OverridePropertyMetadata(FrameworkElement.LanguageProperty, typeof(FrameworkElement), new FrameworkPropertyMetadata(GetXmlLanguage(GetIetfLanguageTag(GetCurrentCulture()))));
      InitializeComponent();
      // A class handler on GotFocus for all TextBoxes, registered with handledEventsToo set to
      // true, so focusing any text box selects its whole text.
      RegisterClassHandler(typeof(TextBox), UIElement.GotFocusEvent, new RoutedEventHandler(OtulinaZaznaczony_Click), true);
      // Only the exact tag "en-US" checks the English item; any other stored language checks the
      // Polish one.
      SetMenuItemChecked(CUstawienia.Instance.Jezyk == "en-US" ? ENGMenuItem : PLMenuItem, true);
      FirstChoiceWindow = new FirstChoiceWindow();
      AddClickHandler(FirstChoiceWindow.wspolpracujace, new RoutedEventHandler(cooperatingButton_Click));
      AddClickHandler(FirstChoiceWindow.niewspolpracujace, new RoutedEventHandler(notCooperatingButton_Click));
      AddChild(GetPanelChildren(content), FirstChoiceWindow);
      SetContent(CalculationModeName, GetCooperatingText());
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void Obciazenia_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      MenuActions();
    }


    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void Przesla_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      // Moves the PropertyChanged subscription from removed loads to added ones, so that editing a
      // load already in the list also disables the result buttons.
      if (e.OldItems != null)
        foreach (CObciazenia s in e.OldItems)
        {
          s.PropertyChanged -= ObciazenieChanged;
         
        }
      if (e.NewItems != null)
        foreach (CObciazenia s in e.NewItems)
        {
          s.PropertyChanged += ObciazenieChanged;
        }
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void ObciazenieChanged(object sender, PropertyChangedEventArgs e)
    {
      MenuActions();
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void OtulinaZaznaczony_Click(object sender, RoutedEventArgs e)
    {
      if (sender is TextBox)
        MenuActions((sender as TextBox));
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void MenuActions(TextBox textBox)
    {
      SelectAllText(textBox);
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void MenuActions()
    {
      // Result buttons are disabled whenever input changes; their results would no longer match
      // the inputs until a recalculation.
      if (dimensionsButton.IsEnabled)
        dimensionsButton.IsEnabled = false;
      if (calculationNoteButton.IsEnabled)
        calculationNoteButton.IsEnabled = false;
      if (momentsGraphButton.IsEnabled)
        momentsGraphButton.IsEnabled = false;
      if (cuttingGraphButton.IsEnabled)
        cuttingGraphButton.IsEnabled = false;
      if (deflectionGraphButton.IsEnabled)
        deflectionGraphButton.IsEnabled = false;
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void PrzeliczStrop()
    {
      // The order matters: RunEC4 creates _strop, which the next two calls need.
      RunEC4();
      InitSlabObjects(_strop);
      CalculateSlab(_strop);
    }

    [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
    private void RunEC4()
    {
      _strop = new CStrop();

      _strop.wspolpracujace = wspolpracujace;

      _strop.WspolczynnikiWinklera = wspolczynnikiWinklera;

      // First throws InvalidOperationException if nothing is selected here or in the four lookups
      // below.
      _strop.rei = odpornosciOgniowe.Where(IsSelectedFireResistance).Select(GetFireResistanceTime).First();

      _strop.Beton = CBetonLista.Instance.Where(IsSelectedConcrete).First();

      _strop.Blacha = CBlachaLista.Instance.Where(IsSelectedSheet).First();

      _strop.KlasaBlachy = CKlasaBlachyList.Instance.Where(IsSelectedSheetClass).First();

      _strop.Stal = CStalLista.Instance.Where(IsSelectedSteel).First();

      _strop.Siatki = siatki;

      if (_strop.wspolpracujace)
      {
        _strop.Wspolczynniki = CUstawienia.Instance.wspolczynnikiWspolpracujace;
      }
      else
      {
        _strop.Wspolczynniki = CUstawienia.Instance.wspolczynnikiNiewspolpracujace;
      }

      // The unit weight is picked by the settings flag CUstawienia.Instance.Wspolpracujace, while
      // the coefficients above are picked by this window's wspolpracujace field.
      _strop.CiezarBetonu = Convert.ToDouble(CUstawienia.Instance.Wspolpracujace ? CUstawienia.Instance.MaterialyWspolpracujace.CiezarWlasciwy : CUstawienia.Instance.MaterialyNiewspolpracujace.CiezarWlasciwy);

      // Empty fields become 0; non-numeric text makes Convert.ToInt32 throw FormatException.
      if (inputData.gruboscPlytyStropowej.Text.Length > 0)
        _strop.GruboscPlytyStropowej = Convert.ToInt32(inputData.gruboscPlytyStropowej.Text);
      else
        _strop.GruboscPlytyStropowej = 0;

      if (inputData.iloscPretow.Text.Length > 0)
        _strop.iloscPretow = Convert.ToInt32(inputData.iloscPretow.Text);
      else
        _strop.iloscPretow = 0;

      _strop.obciazenieStale = 0.0;

      if (inputData.srednicaPretowWFaldzie.Text.Length > 0)
        _strop.srednicaPretaWFaldzie = Convert.ToInt32(inputData.srednicaPretowWFaldzie.Text);
      else
        _strop.srednicaPretaWFaldzie = 0;

      // Convert.ToInt32 returns 0 when SelectedValue is null.
      _strop.srednicaPretaNadPodpora = Convert.ToInt32(inputData.srednicaPretaNadPodpora.SelectedValue);

      if (inputData.otulinaGorna.Text.Length > 0)
        _strop.otulinaGorna = Convert.ToInt32(inputData.otulinaGorna.Text);
      else
        _strop.otulinaGorna = 0;

      if (inputData.otulinaDolna.Text.Length > 0)
        _strop.otulinaDolna = Convert.ToInt32(inputData.otulinaDolna.Text);
      else
        _strop.otulinaDolna = 0;

      // Loads from the previous run are cleared first; otherwise each recalculation would add them
      // to the spans again.
      for (int i = 0; i < StaticGraphWindow.przesla.Count; i++)
      {
        StaticGraphWindow.przesla[i].obciazenia.Clear();
      }
      // The span list is shared by reference with the static window, not copied.
      _strop.przesla = StaticGraphWindow.przesla;
      CUstawienia.Instance.IloscPrzesel = (short)_strop.przesla.Count;

      for (int i = 0; i < StaticGraphWindow.obciazenia.Count; i++)
      {
        CObciazenia obciazenie = StaticGraphWindow.obciazenia[i];
        int nrPrzesla = obciazenie.NR_przesla;
        // A negative span number means the load applies to every span. For 3 spans, one such load
        // becomes three new CObciazenia tagged 0, 1 and 2, each built with that span's rozpietosc.
        if (nrPrzesla < 0)
        {
          for (int j = 0; j < _strop.przesla.Count; j++)
          {
            CObciazenia temp = new CObciazenia(obciazenie.Q1, obciazenie.Q1, 0.0, _strop.przesla[j].rozpietosc, 0, obciazenie.nowyrodzaj, false, obciazenie.NR_label, _strop.przesla[j].rozpietosc, obciazenie.skupione, false);
            temp.NR_przesla = j;
            _strop.przesla[j].obciazenia.Add(temp);
          }
        }
        else
        {
          // A load for a single span is reused as the same object, so its computed state is reset
          // here; a span number at or past the span count throws ArgumentOutOfRangeException.
          obciazenie.policzone = false;
          obciazenie.WyczyscListy();
          _strop.przesla[nrPrzesla].obciazenia.Add(obciazenie);
        }
      }
    }

  }
}
