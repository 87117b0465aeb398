namespace EC4 {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null) == true)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EC4.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }

        internal static string AboutAdres {
            get {
                return ResourceManager.GetString("AboutAdres", resourceCulture);
            }
        }

        internal static string AboutEmail {
            get {
                return ResourceManager.GetString("AboutEmail", resourceCulture);
            }
        }

        internal static string AboutInformacje {
            get {
                return ResourceManager.GetString("AboutInformacje", resourceCulture);
            }
        }

        internal static string AboutNazwaProgramu {
            get {
                return ResourceManager.GetString("AboutNazwaProgramu", resourceCulture);
            }
        }

        internal static string AboutTrade {
            get {
                return ResourceManager.GetString("AboutTrade", resourceCulture);
            }
        }

        internal static string AboutTradeTordelix {
            get {
                return ResourceManager.GetString("AboutTradeTordelix", resourceCulture);
            }
        }

        internal static string AboutTradeWww {
            get {
                return ResourceManager.GetString("AboutTradeWww", resourceCulture);
            }
        }

        internal static string AboutWww {
            get {
                return ResourceManager.GetString("AboutWww", resourceCulture);
            }
        }

        internal static string AddLoad {
            get {
                return ResourceManager.GetString("AddLoad", resourceCulture);
            }
        }

        internal static string AddSpan {
            get {
                return ResourceManager.GetString("AddSpan", resourceCulture);
            }
        }

        internal static string AllowableDeflaction {
            get {
                return ResourceManager.GetString("AllowableDeflaction", resourceCulture);
            }
        }

        internal static string Application_language {
            get {
                return ResourceManager.GetString("Application_language", resourceCulture);
            }
        }

        internal static string AuthorName {
            get {
                return ResourceManager.GetString("AuthorName", resourceCulture);
            }
        }

        internal static string Beton {
            get {
                return ResourceManager.GetString("Beton", resourceCulture);
            }
        }

        internal static string Biuro {
            get {
                return ResourceManager.GetString("Biuro", resourceCulture);
            }
        }

        internal static string Blachaprofilowana {
            get {
                return ResourceManager.GetString("Blachaprofilowana", resourceCulture);
            }
        }

        internal static string Calculation_note {
            get {
                return ResourceManager.GetString("Calculation_note", resourceCulture);
            }
        }

        internal static string Calculation_process {
            get {
                return ResourceManager.GetString("Calculation_process", resourceCulture);
            }
        }

        internal static string CiezarWlasny {
            get {
                return ResourceManager.GetString("CiezarWlasny", resourceCulture);
            }
        }

        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string Coating {
            get {
                return ResourceManager.GetString("Coating", resourceCulture);
            }
        }

        internal static string Coating_bottom {
            get {
                return ResourceManager.GetString("Coating_bottom", resourceCulture);
            }
        }

        internal static string Coating_top {
            get {
                return ResourceManager.GetString("Coating_top", resourceCulture);
            }
        }

        internal static string Concrete {
            get {
                return ResourceManager.GetString("Concrete", resourceCulture);
            }
        }

        internal static string Concrete_weight {
            get {
                return ResourceManager.GetString("Concrete_weight", resourceCulture);
            }
        }

        internal static string ConcreteClass {
            get {
                return ResourceManager.GetString("ConcreteClass", resourceCulture);
            }
        }

        internal static string ConcreteLoad {
            get {
                return ResourceManager.GetString("ConcreteLoad", resourceCulture);
            }
        }

        internal static string ConcreteWeight {
            get {
                return ResourceManager.GetString("ConcreteWeight", resourceCulture);
            }
        }

        internal static string Constant_load {
            get {
                return ResourceManager.GetString("Constant_load", resourceCulture);
            }
        }

        internal static string Cooperating {
            get {
                return ResourceManager.GetString("Cooperating", resourceCulture);
            }
        }

        internal static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }

        internal static string Count_mode {
            get {
                return ResourceManager.GetString("Count_mode", resourceCulture);
            }
        }

        internal static string Cutting_graph {
            get {
                return ResourceManager.GetString("Cutting_graph", resourceCulture);
            }
        }

        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }

        internal static string Deflection_graph {
            get {
                return ResourceManager.GetString("Deflection_graph", resourceCulture);
            }
        }

        internal static string Demo {
            get {
                return ResourceManager.GetString("Demo", resourceCulture);
            }
        }

        internal static string DesignOffice {
            get {
                return ResourceManager.GetString("DesignOffice", resourceCulture);
            }
        }

        internal static string Dimennsions {
            get {
                return ResourceManager.GetString("Dimennsions", resourceCulture);
            }
        }

        internal static string Dla {
            get {
                return ResourceManager.GetString("Dla", resourceCulture);
            }
        }

        internal static string DodajNa {
            get {
                return ResourceManager.GetString("DodajNa", resourceCulture);
            }
        }

        internal static string Drgania {
            get {
                return ResourceManager.GetString("Drgania", resourceCulture);
            }
        }

        internal static string EN1 {
            get {
                return ResourceManager.GetString("EN1", resourceCulture);
            }
        }

        internal static string EN2 {
            get {
                return ResourceManager.GetString("EN2", resourceCulture);
            }
        }

        internal static string EN3 {
            get {
                return ResourceManager.GetString("EN3", resourceCulture);
            }
        }

        internal static string english_language {
            get {
                return ResourceManager.GetString("english_language", resourceCulture);
            }
        }

        internal static string ExportToDoc {
            get {
                return ResourceManager.GetString("ExportToDoc", resourceCulture);
            }
        }

        internal static string ExportToPdf {
            get {
                return ResourceManager.GetString("ExportToPdf", resourceCulture);
            }
        }

        internal static string FazaMontazowa {
            get {
                return ResourceManager.GetString("FazaMontazowa", resourceCulture);
            }
        }

        internal static string FazaUzytkowa {
            get {
                return ResourceManager.GetString("FazaUzytkowa", resourceCulture);
            }
        }

        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }

        internal static string french_language {
            get {
                return ResourceManager.GetString("french_language", resourceCulture);
            }
        }

        internal static string GeometriaPlyty {
            get {
                return ResourceManager.GetString("GeometriaPlyty", resourceCulture);
            }
        }

        internal static string Graniczne {
            get {
                return ResourceManager.GetString("Graniczne", resourceCulture);
            }
        }

        internal static string Graphs {
            get {
                return ResourceManager.GetString("Graphs", resourceCulture);
            }
        }

        internal static string Help_topics {
            get {
                return ResourceManager.GetString("Help_topics", resourceCulture);
            }
        }

        internal static string IloscPodpor {
            get {
                return ResourceManager.GetString("IloscPodpor", resourceCulture);
            }
        }

        internal static string IncludeNet {
            get {
                return ResourceManager.GetString("IncludeNet", resourceCulture);
            }
        }

        internal static string IncludeReinforcement {
            get {
                return ResourceManager.GetString("IncludeReinforcement", resourceCulture);
            }
        }

        internal static string Input_data {
            get {
                return ResourceManager.GetString("Input_data", resourceCulture);
            }
        }

        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }

        internal static string License_information {
            get {
                return ResourceManager.GetString("License_information", resourceCulture);
            }
        }

        internal static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }

        internal static string LoadConcentrated {
            get {
                return ResourceManager.GetString("LoadConcentrated", resourceCulture);
            }
        }

        internal static string LoadUniform {
            get {
                return ResourceManager.GetString("LoadUniform", resourceCulture);
            }
        }

        internal static string MaksymalneMomentyNadPodpora {
            get {
                return ResourceManager.GetString("MaksymalneMomentyNadPodpora", resourceCulture);
            }
        }

        internal static string MaksymalneMomentyWPrzesle {
            get {
                return ResourceManager.GetString("MaksymalneMomentyWPrzesle", resourceCulture);
            }
        }

        internal static string MaksymalneSilyTnace {
            get {
                return ResourceManager.GetString("MaksymalneSilyTnace", resourceCulture);
            }
        }

        internal static string MaksymalneUgiecia {
            get {
                return ResourceManager.GetString("MaksymalneUgiecia", resourceCulture);
            }
        }

        internal static string Materials {
            get {
                return ResourceManager.GetString("Materials", resourceCulture);
            }
        }

        internal static string Moment_graph {
            get {
                return ResourceManager.GetString("Moment_graph", resourceCulture);
            }
        }

        internal static string MomentBezwladnosci {
            get {
                return ResourceManager.GetString("MomentBezwladnosci", resourceCulture);
            }
        }

        internal static string NaCalosci {
            get {
                return ResourceManager.GetString("NaCalosci", resourceCulture);
            }
        }

        internal static string Natura {
            get {
                return ResourceManager.GetString("Natura", resourceCulture);
            }
        }

        internal static string Niepoprawnie {
            get {
                return ResourceManager.GetString("Niepoprawnie", resourceCulture);
            }
        }

        internal static string NosnoscNadPodporaOgien {
            get {
                return ResourceManager.GetString("NosnoscNadPodporaOgien", resourceCulture);
            }
        }

        internal static string nosnoscObliczeniowaPlytyNaScinaniePionowe {
            get {
                return ResourceManager.GetString("nosnoscObliczeniowaPlytyNaScinaniePionowe", resourceCulture);
            }
        }

        internal static string nosnoscObliczeniowaPlytyNaScinaniePodluzne {
            get {
                return ResourceManager.GetString("nosnoscObliczeniowaPlytyNaScinaniePodluzne", resourceCulture);
            }
        }

        internal static string nosnoscObliczeniowaPlytyNaZginanieNadPodpora {
            get {
                return ResourceManager.GetString("nosnoscObliczeniowaPlytyNaZginanieNadPodpora", resourceCulture);
            }
        }

        internal static string NosnoscObliczeniowaPlytyNaZginanieWPrzesle {
            get {
                return ResourceManager.GetString("NosnoscObliczeniowaPlytyNaZginanieWPrzesle", resourceCulture);
            }
        }

        internal static string NosnoscWPrzesleOgien {
            get {
                return ResourceManager.GetString("NosnoscWPrzesleOgien", resourceCulture);
            }
        }

        internal static string NotaObliczeniowa {
            get {
                return ResourceManager.GetString("NotaObliczeniowa", resourceCulture);
            }
        }

        internal static string NotCooperating {
            get {
                return ResourceManager.GetString("NotCooperating", resourceCulture);
            }
        }

        internal static string Obciazenia {
            get {
                return ResourceManager.GetString("Obciazenia", resourceCulture);
            }
        }

        internal static string Obciazenie_zmienne_ogien {
            get {
                return ResourceManager.GetString("Obciazenie_zmienne_ogien", resourceCulture);
            }
        }

        internal static string ObliczStatyczne {
            get {
                return ResourceManager.GetString("ObliczStatyczne", resourceCulture);
            }
        }

        internal static string ObliczZgodne {
            get {
                return ResourceManager.GetString("ObliczZgodne", resourceCulture);
            }
        }

        internal static string OdpornoscOgniowa {
            get {
                return ResourceManager.GetString("OdpornoscOgniowa", resourceCulture);
            }
        }

        internal static string OdpornoscOgniowa_E {
            get {
                return ResourceManager.GetString("OdpornoscOgniowa_E", resourceCulture);
            }
        }

        internal static string OdpornoscOgniowa_E_Text {
            get {
                return ResourceManager.GetString("OdpornoscOgniowa_E_Text", resourceCulture);
            }
        }

        internal static string OdpornoscOgniowa_I {
            get {
                return ResourceManager.GetString("OdpornoscOgniowa_I", resourceCulture);
            }
        }

        internal static string OdpornoscOgniowa_R {
            get {
                return ResourceManager.GetString("OdpornoscOgniowa_R", resourceCulture);
            }
        }

        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }

        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }

        internal static string Params {
            get {
                return ResourceManager.GetString("Params", resourceCulture);
            }
        }

        internal static string Plate_height {
            get {
                return ResourceManager.GetString("Plate_height", resourceCulture);
            }
        }

        internal static string Plate_thickness {
            get {
                return ResourceManager.GetString("Plate_thickness", resourceCulture);
            }
        }

        internal static string PNEN3 {
            get {
                return ResourceManager.GetString("PNEN3", resourceCulture);
            }
        }

        internal static string PNEN4 {
            get {
                return ResourceManager.GetString("PNEN4", resourceCulture);
            }
        }

        internal static string PNEN42 {
            get {
                return ResourceManager.GetString("PNEN42", resourceCulture);
            }
        }

        internal static string Podpora {
            get {
                return ResourceManager.GetString("Podpora", resourceCulture);
            }
        }

        internal static string polish_language {
            get {
                return ResourceManager.GetString("polish_language", resourceCulture);
            }
        }

        internal static string Poprawnie {
            get {
                return ResourceManager.GetString("Poprawnie", resourceCulture);
            }
        }

        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }

        internal static string Przekroj {
            get {
                return ResourceManager.GetString("Przekroj", resourceCulture);
            }
        }

        internal static string Przeslo {
            get {
                return ResourceManager.GetString("Przeslo", resourceCulture);
            }
        }

        internal static string REI {
            get {
                return ResourceManager.GetString("REI", resourceCulture);
            }
        }

        internal static string Reinforcement {
            get {
                return ResourceManager.GetString("Reinforcement", resourceCulture);
            }
        }

        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }

        internal static string RestoreDefaults {
            get {
                return ResourceManager.GetString("RestoreDefaults", resourceCulture);
            }
        }

        internal static string Rod_count {
            get {
                return ResourceManager.GetString("Rod_count", resourceCulture);
            }
        }

        internal static string Rod_diameter {
            get {
                return ResourceManager.GetString("Rod_diameter", resourceCulture);
            }
        }

        internal static string Rod_diameter_in_concrete {
            get {
                return ResourceManager.GetString("Rod_diameter_in_concrete", resourceCulture);
            }
        }

        internal static string RodsDiameter {
            get {
                return ResourceManager.GetString("RodsDiameter", resourceCulture);
            }
        }

        internal static string Rozlozone {
            get {
                return ResourceManager.GetString("Rozlozone", resourceCulture);
            }
        }

        internal static string SafetyFactor {
            get {
                return ResourceManager.GetString("SafetyFactor", resourceCulture);
            }
        }

        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }

        internal static string Save_as {
            get {
                return ResourceManager.GetString("Save_as", resourceCulture);
            }
        }

        internal static string SchematStatyczny {
            get {
                return ResourceManager.GetString("SchematStatyczny", resourceCulture);
            }
        }

        internal static string SectionUse {
            get {
                return ResourceManager.GetString("SectionUse", resourceCulture);
            }
        }

        internal static string Service_code {
            get {
                return ResourceManager.GetString("Service_code", resourceCulture);
            }
        }

        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        internal static string Siatka {
            get {
                return ResourceManager.GetString("Siatka", resourceCulture);
            }
        }

        internal static string Skupione {
            get {
                return ResourceManager.GetString("Skupione", resourceCulture);
            }
        }

        internal static string Slab {
            get {
                return ResourceManager.GetString("Slab", resourceCulture);
            }
        }

        internal static string SLS {
            get {
                return ResourceManager.GetString("SLS", resourceCulture);
            }
        }

        internal static string Snieg {
            get {
                return ResourceManager.GetString("Snieg", resourceCulture);
            }
        }

        internal static string Span_length {
            get {
                return ResourceManager.GetString("Span_length", resourceCulture);
            }
        }

        internal static string Span_number {
            get {
                return ResourceManager.GetString("Span_number", resourceCulture);
            }
        }

        internal static string Spans_number {
            get {
                return ResourceManager.GetString("Spans_number", resourceCulture);
            }
        }

        internal static string Stale {
            get {
                return ResourceManager.GetString("Stale", resourceCulture);
            }
        }

        internal static string StanGraniczny {
            get {
                return ResourceManager.GetString("StanGraniczny", resourceCulture);
            }
        }

        internal static string StanGranicznyUzytkowalnosci {
            get {
                return ResourceManager.GetString("StanGranicznyUzytkowalnosci", resourceCulture);
            }
        }

        internal static string Start_count_mode {
            get {
                return ResourceManager.GetString("Start_count_mode", resourceCulture);
            }
        }

        internal static string Start_data {
            get {
                return ResourceManager.GetString("Start_data", resourceCulture);
            }
        }

        internal static string Static_graph {
            get {
                return ResourceManager.GetString("Static_graph", resourceCulture);
            }
        }

        internal static string Steel {
            get {
                return ResourceManager.GetString("Steel", resourceCulture);
            }
        }

        internal static string SteelSheet {
            get {
                return ResourceManager.GetString("SteelSheet", resourceCulture);
            }
        }

        internal static string SteelSheetClass {
            get {
                return ResourceManager.GetString("SteelSheetClass", resourceCulture);
            }
        }

        internal static string SteelSheetProducent {
            get {
                return ResourceManager.GetString("SteelSheetProducent", resourceCulture);
            }
        }

        internal static string SteelSheetThicknes {
            get {
                return ResourceManager.GetString("SteelSheetThicknes", resourceCulture);
            }
        }

        internal static string StropyZespoloneText {
            get {
                return ResourceManager.GetString("StropyZespoloneText", resourceCulture);
            }
        }

        internal static string SzalunkiTraconeText {
            get {
                return ResourceManager.GetString("SzalunkiTraconeText", resourceCulture);
            }
        }

        internal static string Typ {
            get {
                return ResourceManager.GetString("Typ", resourceCulture);
            }
        }

        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string UgieciaDopuszczalneFazaMontazowa {
            get {
                return ResourceManager.GetString("UgieciaDopuszczalneFazaMontazowa", resourceCulture);
            }
        }

        internal static string UgieciaDopuszczalneFazaUzytkowa {
            get {
                return ResourceManager.GetString("UgieciaDopuszczalneFazaUzytkowa", resourceCulture);
            }
        }

        internal static string UgieciePlytyZespolonej {
            get {
                return ResourceManager.GetString("UgieciePlytyZespolonej", resourceCulture);
            }
        }

        internal static string ULS {
            get {
                return ResourceManager.GetString("ULS", resourceCulture);
            }
        }

        internal static string Updates {
            get {
                return ResourceManager.GetString("Updates", resourceCulture);
            }
        }

        internal static string Uwaga {
            get {
                return ResourceManager.GetString("Uwaga", resourceCulture);
            }
        }

        internal static string Variable_load {
            get {
                return ResourceManager.GetString("Variable_load", resourceCulture);
            }
        }

        internal static string WartosckN {
            get {
                return ResourceManager.GetString("WartosckN", resourceCulture);
            }
        }

        internal static string WartosckNm {
            get {
                return ResourceManager.GetString("WartosckNm", resourceCulture);
            }
        }

        internal static string Wiatr {
            get {
                return ResourceManager.GetString("Wiatr", resourceCulture);
            }
        }

        internal static string WspobcSnieg {
            get {
                return ResourceManager.GetString("WspobcSnieg", resourceCulture);
            }
        }

        internal static string WspobcSniegOgien {
            get {
                return ResourceManager.GetString("WspobcSniegOgien", resourceCulture);
            }
        }

        internal static string Wspobcstale {
            get {
                return ResourceManager.GetString("Wspobcstale", resourceCulture);
            }
        }

        internal static string WspobcstaleOgien {
            get {
                return ResourceManager.GetString("WspobcstaleOgien", resourceCulture);
            }
        }

        internal static string WspobcWiatr {
            get {
                return ResourceManager.GetString("WspobcWiatr", resourceCulture);
            }
        }

        internal static string WspobcWiatrOgien {
            get {
                return ResourceManager.GetString("WspobcWiatrOgien", resourceCulture);
            }
        }

        internal static string Wspobczmienne {
            get {
                return ResourceManager.GetString("Wspobczmienne", resourceCulture);
            }
        }

        internal static string WspolczynnikiUzytkownika {
            get {
                return ResourceManager.GetString("WspolczynnikiUzytkownika", resourceCulture);
            }
        }

        internal static string jezyk {
            get {
                return ResourceManager.GetString("jezyk", resourceCulture);
            }
        }

        internal static string ObwiedniaTextQ {
            get {
                return ResourceManager.GetString("ObwiedniaTextQ", resourceCulture);
            }
        }

        internal static string ObwiedniaTextM {
            get {
                return ResourceManager.GetString("ObwiedniaTextM", resourceCulture);
            }
        }

        internal static string ObwiedniaTextGraph {
            get {
                return ResourceManager.GetString("ObwiedniaTextGraph", resourceCulture);
            }
        }

        internal static string Wszystkie {
            get {
                return ResourceManager.GetString("Wszystkie", resourceCulture);
            }
        }

        internal static string WykresMomentow {
            get {
                return ResourceManager.GetString("WykresMomentow", resourceCulture);
            }
        }

        internal static string WykresStatyczny {
            get {
                return ResourceManager.GetString("WykresStatyczny", resourceCulture);
            }
        }

        internal static string WykresTnacych {
            get {
                return ResourceManager.GetString("WykresTnacych", resourceCulture);
            }
        }

        internal static string WykresUgiec {
            get {
                return ResourceManager.GetString("WykresUgiec", resourceCulture);
            }
        }

        internal static string Wymiarowanie {
            get {
                return ResourceManager.GetString("Wymiarowanie", resourceCulture);
            }
        }

        internal static string Zalacznik {
            get {
                return ResourceManager.GetString("Zalacznik", resourceCulture);
            }
        }

        internal static string Zalozenia {
            get {
                return ResourceManager.GetString("Zalozenia", resourceCulture);
            }
        }

        internal static string ZbrojeniePrzeciwkurczowe {
            get {
                return ResourceManager.GetString("ZbrojeniePrzeciwkurczowe", resourceCulture);
            }
        }

        internal static string ZestawienieMat {
            get {
                return ResourceManager.GetString("ZestawienieMat", resourceCulture);
            }
        }

        internal static string Zmienne {
            get {
                return ResourceManager.GetString("Zmienne", resourceCulture);
            }
        }

        internal static string ZuzycieBeton {
            get {
                return ResourceManager.GetString("ZuzycieBeton", resourceCulture);
            }
        }

        internal static string ZuzycieDolne {
            get {
                return ResourceManager.GetString("ZuzycieDolne", resourceCulture);
            }
        }

        internal static string ZuzycieGorne {
            get {
                return ResourceManager.GetString("ZuzycieGorne", resourceCulture);
            }
        }

        internal static string ZuzycieSiatki {
            get {
                return ResourceManager.GetString("ZuzycieSiatki", resourceCulture);
            }
        }

        internal static string ZwiekszGrubosc {
            get {
                return ResourceManager.GetString("ZwiekszGrubosc", resourceCulture);
            }
        }
    }
}
