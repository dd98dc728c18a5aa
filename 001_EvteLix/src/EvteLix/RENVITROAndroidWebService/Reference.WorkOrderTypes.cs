namespace EvteLix.RENVITROAndroidWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class ControlelijstVraag {
        
        private int controlelijstVraagIDField;
        
        private int controlelijstIDField;
        
        private int volgordeField;
        
        private string nummerField;
        
        private string vraagField;
        
        private int vraagTypeIDField;
        
        private string vraagTypeField;
        
        private int uitgevoerdField;
        
        private int voldoetField;
        
        private int voldoet01Field;
        
        private double waarde01Field;
        
        private string datum01Field;
        
        private int opmerkingVerplichtField;
        
        private string opmerkingField;
        
        private int fotoVerplichtField;
        
        private string fotoField;
        
        private long versieField;
        
        private int inspectieCategorieField;
        
        private string openVraagTekstField;
        
        private int antwoordIDField;
        
        private string waardeEenheidField;
        
        private string waardeTitelField;

        /// <remarks/>
        public int ControlelijstVraagID {
            get {
                return this.controlelijstVraagIDField;
            }
            set {
                this.controlelijstVraagIDField = value;
            }
        }

        /// <remarks/>
        public int ControlelijstID {
            get {
                return this.controlelijstIDField;
            }
            set {
                this.controlelijstIDField = value;
            }
        }

        /// <remarks/>
        public int Volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }

        /// <remarks/>
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }

        /// <remarks/>
        public string Vraag {
            get {
                return this.vraagField;
            }
            set {
                this.vraagField = value;
            }
        }

        /// <remarks/>
        public int VraagTypeID {
            get {
                return this.vraagTypeIDField;
            }
            set {
                this.vraagTypeIDField = value;
            }
        }

        /// <remarks/>
        public string VraagType {
            get {
                return this.vraagTypeField;
            }
            set {
                this.vraagTypeField = value;
            }
        }

        /// <remarks/>
        public int Uitgevoerd {
            get {
                return this.uitgevoerdField;
            }
            set {
                this.uitgevoerdField = value;
            }
        }

        /// <remarks/>
        public int Voldoet {
            get {
                return this.voldoetField;
            }
            set {
                this.voldoetField = value;
            }
        }

        /// <remarks/>
        public int Voldoet01 {
            get {
                return this.voldoet01Field;
            }
            set {
                this.voldoet01Field = value;
            }
        }

        /// <remarks/>
        public double Waarde01 {
            get {
                return this.waarde01Field;
            }
            set {
                this.waarde01Field = value;
            }
        }

        /// <remarks/>
        public string Datum01 {
            get {
                return this.datum01Field;
            }
            set {
                this.datum01Field = value;
            }
        }

        /// <remarks/>
        public int OpmerkingVerplicht {
            get {
                return this.opmerkingVerplichtField;
            }
            set {
                this.opmerkingVerplichtField = value;
            }
        }

        /// <remarks/>
        public string Opmerking {
            get {
                return this.opmerkingField;
            }
            set {
                this.opmerkingField = value;
            }
        }

        /// <remarks/>
        public int FotoVerplicht {
            get {
                return this.fotoVerplichtField;
            }
            set {
                this.fotoVerplichtField = value;
            }
        }

        /// <remarks/>
        public string Foto {
            get {
                return this.fotoField;
            }
            set {
                this.fotoField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }

        /// <remarks/>
        public int InspectieCategorie {
            get {
                return this.inspectieCategorieField;
            }
            set {
                this.inspectieCategorieField = value;
            }
        }

        /// <remarks/>
        public string OpenVraagTekst {
            get {
                return this.openVraagTekstField;
            }
            set {
                this.openVraagTekstField = value;
            }
        }

        /// <remarks/>
        public int AntwoordID {
            get {
                return this.antwoordIDField;
            }
            set {
                this.antwoordIDField = value;
            }
        }

        /// <remarks/>
        public string WaardeEenheid {
            get {
                return this.waardeEenheidField;
            }
            set {
                this.waardeEenheidField = value;
            }
        }

        /// <remarks/>
        public string WaardeTitel {
            get {
                return this.waardeTitelField;
            }
            set {
                this.waardeTitelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonMateriaalBesteld {
        
        private int werkbonMateriaalBesteldIDField;
        
        private int werkbonIDField;
        
        private int aantalField;
        
        private string artikelOmschrijvingField;
        
        private int verwijderenField;
        
        private long versieField;

        /// <remarks/>
        public int WerkbonMateriaalBesteldID {
            get {
                return this.werkbonMateriaalBesteldIDField;
            }
            set {
                this.werkbonMateriaalBesteldIDField = value;
            }
        }

        /// <remarks/>
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }

        /// <remarks/>
        public int Aantal {
            get {
                return this.aantalField;
            }
            set {
                this.aantalField = value;
            }
        }

        /// <remarks/>
        public string ArtikelOmschrijving {
            get {
                return this.artikelOmschrijvingField;
            }
            set {
                this.artikelOmschrijvingField = value;
            }
        }

        /// <remarks/>
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Werkzaamheid {
        
        private int werkzaamheidIDField;
        
        private int werkbonIDField;
        
        private int medewerkerIDField;
        
        private System.DateTime afspraakDatumField;
        
        private string medewerkerField;
        
        private string omschrijvingField;
        
        private string aanmaakDatumField;
        
        private int syncedField;
        
        private long versieField;
        
        private int verwijderenField;

        /// <remarks/>
        public int WerkzaamheidID {
            get {
                return this.werkzaamheidIDField;
            }
            set {
                this.werkzaamheidIDField = value;
            }
        }

        /// <remarks/>
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }

        /// <remarks/>
        public int MedewerkerID {
            get {
                return this.medewerkerIDField;
            }
            set {
                this.medewerkerIDField = value;
            }
        }

        /// <remarks/>
        public System.DateTime AfspraakDatum {
            get {
                return this.afspraakDatumField;
            }
            set {
                this.afspraakDatumField = value;
            }
        }

        /// <remarks/>
        public string Medewerker {
            get {
                return this.medewerkerField;
            }
            set {
                this.medewerkerField = value;
            }
        }

        /// <remarks/>
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }

        /// <remarks/>
        public string AanmaakDatum {
            get {
                return this.aanmaakDatumField;
            }
            set {
                this.aanmaakDatumField = value;
            }
        }

        /// <remarks/>
        public int Synced {
            get {
                return this.syncedField;
            }
            set {
                this.syncedField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }

        /// <remarks/>
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonSysteem {
        
        private int werkbonSysteemIDField;
        
        private string brandField;
        
        private string captionField;
        
        private string constructionYearField;
        
        private int quantityField;
        
        private string serialNumberField;
        
        private string startOfOperationField;
        
        private string systemField;
        
        private string typeOfDesignationField;
        
        private int werkbonIDField;
        
        private int verwijderenField;
        
        private long versieField;

        /// <remarks/>
        public int WerkbonSysteemID {
            get {
                return this.werkbonSysteemIDField;
            }
            set {
                this.werkbonSysteemIDField = value;
            }
        }

        /// <remarks/>
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }

        /// <remarks/>
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }

        /// <remarks/>
        public string ConstructionYear {
            get {
                return this.constructionYearField;
            }
            set {
                this.constructionYearField = value;
            }
        }

        /// <remarks/>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }

        /// <remarks/>
        public string StartOfOperation {
            get {
                return this.startOfOperationField;
            }
            set {
                this.startOfOperationField = value;
            }
        }

        /// <remarks/>
        public string System {
            get {
                return this.systemField;
            }
            set {
                this.systemField = value;
            }
        }

        /// <remarks/>
        public string TypeOfDesignation {
            get {
                return this.typeOfDesignationField;
            }
            set {
                this.typeOfDesignationField = value;
            }
        }

        /// <remarks/>
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }

        /// <remarks/>
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Bestand {
        
        private int bestandIDField;
        
        private int werkbonIDField;
        
        private int idField;
        
        private string contentField;
        
        private string naamField;
        
        private string extensieField;
        
        private int fileTypeField;
        
        private int imageTypeField;
        
        private long versieField;
        
        private int nummerField;
        
        private int totaalField;
        
        private int verwijderdField;

        /// <remarks/>
        public int BestandID {
            get {
                return this.bestandIDField;
            }
            set {
                this.bestandIDField = value;
            }
        }

        /// <remarks/>
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }

        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }

        /// <remarks/>
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }

        /// <remarks/>
        public string Extensie {
            get {
                return this.extensieField;
            }
            set {
                this.extensieField = value;
            }
        }

        /// <remarks/>
        public int FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }

        /// <remarks/>
        public int ImageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }

        /// <remarks/>
        public int Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }

        /// <remarks/>
        public int Totaal {
            get {
                return this.totaalField;
            }
            set {
                this.totaalField = value;
            }
        }

        /// <remarks/>
        public int Verwijderd {
            get {
                return this.verwijderdField;
            }
            set {
                this.verwijderdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonData {
        
        private Bestand[] bestandenField;
        
        private WerkbonSysteem[] componentenField;
        
        private Werkzaamheid[] werkzaamhedenField;
        
        private WerkbonMateriaalBesteld[] besteldeMaterialenField;
        
        private ControlelijstVraag[] controlelijstVragenField;
        
        private ControlelijstVraagAntwoord[] controlelijstVraagAntwoordenField;
        
        private ControlelijstVraagAfwijking[] controlelijstVraagAfwijkingenField;

        /// <remarks/>
        public Bestand[] Bestanden {
            get {
                return this.bestandenField;
            }
            set {
                this.bestandenField = value;
            }
        }

        /// <remarks/>
        public WerkbonSysteem[] Componenten {
            get {
                return this.componentenField;
            }
            set {
                this.componentenField = value;
            }
        }

        /// <remarks/>
        public Werkzaamheid[] Werkzaamheden {
            get {
                return this.werkzaamhedenField;
            }
            set {
                this.werkzaamhedenField = value;
            }
        }

        /// <remarks/>
        public WerkbonMateriaalBesteld[] BesteldeMaterialen {
            get {
                return this.besteldeMaterialenField;
            }
            set {
                this.besteldeMaterialenField = value;
            }
        }

        /// <remarks/>
        public ControlelijstVraag[] ControlelijstVragen {
            get {
                return this.controlelijstVragenField;
            }
            set {
                this.controlelijstVragenField = value;
            }
        }

        /// <remarks/>
        public ControlelijstVraagAntwoord[] ControlelijstVraagAntwoorden {
            get {
                return this.controlelijstVraagAntwoordenField;
            }
            set {
                this.controlelijstVraagAntwoordenField = value;
            }
        }

        /// <remarks/>
        public ControlelijstVraagAfwijking[] ControlelijstVraagAfwijkingen {
            get {
                return this.controlelijstVraagAfwijkingenField;
            }
            set {
                this.controlelijstVraagAfwijkingenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonMedewerker {
        
        private int idField;
        
        private string naamField;
        
        private string telefoonnummerField;
        
        private int afspraakdatumJaarField;
        
        private int afspraakdatumMaandField;
        
        private int afspraakdatumDagField;
        
        private int werkbonAfspraakIDField;
        
        private double werkbonAfspraakPauzeUrenField;
        
        private double werkbonAfspraakReisUrenField;
        
        private double werkbonAfspraakWerkUrenField;
        
        private double werkbonAfspraakKilometersField;
        
        private long werkbonAfspraakBeginTijdField;
        
        private long werkbonAfspraakEindTijdField;
        
        private bool werkbonAfspraakNietAanToegekomenField;
        
        private int werkbonAfspraakUurSoortIDField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        /// <remarks/>
        public string Telefoonnummer {
            get {
                return this.telefoonnummerField;
            }
            set {
                this.telefoonnummerField = value;
            }
        }
        
        /// <remarks/>
        public int AfspraakdatumJaar {
            get {
                return this.afspraakdatumJaarField;
            }
            set {
                this.afspraakdatumJaarField = value;
            }
        }
        
        /// <remarks/>
        public int AfspraakdatumMaand {
            get {
                return this.afspraakdatumMaandField;
            }
            set {
                this.afspraakdatumMaandField = value;
            }
        }
        
        /// <remarks/>
        public int AfspraakdatumDag {
            get {
                return this.afspraakdatumDagField;
            }
            set {
                this.afspraakdatumDagField = value;
            }
        }
        
        /// <remarks/>
        public int WerkbonAfspraakID {
            get {
                return this.werkbonAfspraakIDField;
            }
            set {
                this.werkbonAfspraakIDField = value;
            }
        }
        
        /// <remarks/>
        public double WerkbonAfspraakPauzeUren {
            get {
                return this.werkbonAfspraakPauzeUrenField;
            }
            set {
                this.werkbonAfspraakPauzeUrenField = value;
            }
        }
        
        /// <remarks/>
        public double WerkbonAfspraakReisUren {
            get {
                return this.werkbonAfspraakReisUrenField;
            }
            set {
                this.werkbonAfspraakReisUrenField = value;
            }
        }
        
        /// <remarks/>
        public double WerkbonAfspraakWerkUren {
            get {
                return this.werkbonAfspraakWerkUrenField;
            }
            set {
                this.werkbonAfspraakWerkUrenField = value;
            }
        }
        
        /// <remarks/>
        public double WerkbonAfspraakKilometers {
            get {
                return this.werkbonAfspraakKilometersField;
            }
            set {
                this.werkbonAfspraakKilometersField = value;
            }
        }
        
        /// <remarks/>
        public long WerkbonAfspraakBeginTijd {
            get {
                return this.werkbonAfspraakBeginTijdField;
            }
            set {
                this.werkbonAfspraakBeginTijdField = value;
            }
        }
        
        /// <remarks/>
        public long WerkbonAfspraakEindTijd {
            get {
                return this.werkbonAfspraakEindTijdField;
            }
            set {
                this.werkbonAfspraakEindTijdField = value;
            }
        }
        
        /// <remarks/>
        public bool WerkbonAfspraakNietAanToegekomen {
            get {
                return this.werkbonAfspraakNietAanToegekomenField;
            }
            set {
                this.werkbonAfspraakNietAanToegekomenField = value;
            }
        }
        
        /// <remarks/>
        public int WerkbonAfspraakUurSoortID {
            get {
                return this.werkbonAfspraakUurSoortIDField;
            }
            set {
                this.werkbonAfspraakUurSoortIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Werkbon {
        
        private int werkbonIDField;
        
        private string werkbonNummerField;
        
        private string werkbonProjectNummerField;
        
        private int werkbonTypeIDField;
        
        private string werkbonTypeField;
        
        private int werkbonStatusIDField;
        
        private string werkbonStatusField;
        
        private string werkbonOpdrachtgeverField;
        
        private string werkbonWerkAdresNaamField;
        
        private string werkbonWerkAdresNaam2Field;
        
        private string werkbonWerkAdresNaam3Field;
        
        private string werkbonWerkAdresAdresField;
        
        private string werkbonWerkAdresPostcodeField;
        
        private string werkbonWerkAdresPlaatsField;
        
        private string werkbonWerkAdresTelefoon1Field;
        
        private string werkbonWerkAdresTelefoon2Field;
        
        private string werkbonWerkOmschrijvingField;
        
        private string werkbonHandtekeningOpdrachtgeverField;
        
        private string werkbonHandtekeningUitvoerderField;
        
        private string werkbonNaamOpdrachtgeverField;
        
        private string werkbonAkkoordDatumField;
        
        private string werkbonAkkoordPlaatsField;
        
        private int werkbonWerkGereedField;
        
        private int werkbonSysteemBedrijfsvaardigField;
        
        private string werkbonProjectleiderField;
        
        private int werkbonProjectleiderUserIdField;
        
        private int locatieIdField;
        
        private string boekNummerField;
        
        private string werkbonPlanbordTekstField;
        
        private int medewerkerIDField;
        
        private int werkbonAfspraakIDField;
        
        private string werkbonAfspraakDatumField;
        
        private double werkbonAfspraakPauzeUrenField;
        
        private double werkbonAfspraakReisUrenField;
        
        private double werkbonAfspraakWerkUrenField;
        
        private int werkbonAfspraakVolgordeField;
        
        private string werkbonAfspraakOpmerkingField;
        
        private int werkbonAfspraakHoofdverantwoordelijkField;
        
        private int werkbonAfspraakVasteAfspraakField;
        
        private double werkbonAfspraakKilometersField;
        
        private long werkbonAfspraakBeginTijdField;
        
        private long werkbonAfspraakEindTijdField;
        
        private bool werkbonAfspraakNietAanToegekomenField;
        
        private int werkbonAfspraakUurSoortIDField;
        
        private WerkbonMedewerker[] werkbonMedewerkersField;
        
        private int controlelijstIDField;
        
        private string controlelijstNaamField;
        
        private string controlelijstCategorieField;
        
        private string controlelijstDatumControleField;
        
        private string controlelijstOpmerkingField;
        
        private int controlelijstInstallatieInOrdeField;
        
        private string controlelijstMaatregelenLeidinggevendeField;
        
        private int controlelijstIsInspectieRapportField;
        
        private bool checklistCompleteField;
        
        private int normIDField;
        
        private string normNaamField;
        
        private int syncedField;
        
        private int gelezenField;
        
        private int verwijderenField;
        
        private double latitudeField;
        
        private double longitudeField;
        
        private long versieField;

        /// <remarks/>
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }

        /// <remarks/>
        public string WerkbonNummer {
            get {
                return this.werkbonNummerField;
            }
            set {
                this.werkbonNummerField = value;
            }
        }

        /// <remarks/>
        public string WerkbonProjectNummer {
            get {
                return this.werkbonProjectNummerField;
            }
            set {
                this.werkbonProjectNummerField = value;
            }
        }

        /// <remarks/>
        public int WerkbonTypeID {
            get {
                return this.werkbonTypeIDField;
            }
            set {
                this.werkbonTypeIDField = value;
            }
        }

        /// <remarks/>
        public string WerkbonType {
            get {
                return this.werkbonTypeField;
            }
            set {
                this.werkbonTypeField = value;
            }
        }

        /// <remarks/>
        public int WerkbonStatusID {
            get {
                return this.werkbonStatusIDField;
            }
            set {
                this.werkbonStatusIDField = value;
            }
        }

        /// <remarks/>
        public string WerkbonStatus {
            get {
                return this.werkbonStatusField;
            }
            set {
                this.werkbonStatusField = value;
            }
        }

        /// <remarks/>
        public string WerkbonOpdrachtgever {
            get {
                return this.werkbonOpdrachtgeverField;
            }
            set {
                this.werkbonOpdrachtgeverField = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresNaam {
            get {
                return this.werkbonWerkAdresNaamField;
            }
            set {
                this.werkbonWerkAdresNaamField = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresNaam2 {
            get {
                return this.werkbonWerkAdresNaam2Field;
            }
            set {
                this.werkbonWerkAdresNaam2Field = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresNaam3 {
            get {
                return this.werkbonWerkAdresNaam3Field;
            }
            set {
                this.werkbonWerkAdresNaam3Field = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresAdres {
            get {
                return this.werkbonWerkAdresAdresField;
            }
            set {
                this.werkbonWerkAdresAdresField = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresPostcode {
            get {
                return this.werkbonWerkAdresPostcodeField;
            }
            set {
                this.werkbonWerkAdresPostcodeField = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresPlaats {
            get {
                return this.werkbonWerkAdresPlaatsField;
            }
            set {
                this.werkbonWerkAdresPlaatsField = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresTelefoon1 {
            get {
                return this.werkbonWerkAdresTelefoon1Field;
            }
            set {
                this.werkbonWerkAdresTelefoon1Field = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkAdresTelefoon2 {
            get {
                return this.werkbonWerkAdresTelefoon2Field;
            }
            set {
                this.werkbonWerkAdresTelefoon2Field = value;
            }
        }

        /// <remarks/>
        public string WerkbonWerkOmschrijving {
            get {
                return this.werkbonWerkOmschrijvingField;
            }
            set {
                this.werkbonWerkOmschrijvingField = value;
            }
        }

        /// <remarks/>
        public string WerkbonHandtekeningOpdrachtgever {
            get {
                return this.werkbonHandtekeningOpdrachtgeverField;
            }
            set {
                this.werkbonHandtekeningOpdrachtgeverField = value;
            }
        }

        /// <remarks/>
        public string WerkbonHandtekeningUitvoerder {
            get {
                return this.werkbonHandtekeningUitvoerderField;
            }
            set {
                this.werkbonHandtekeningUitvoerderField = value;
            }
        }

        /// <remarks/>
        public string WerkbonNaamOpdrachtgever {
            get {
                return this.werkbonNaamOpdrachtgeverField;
            }
            set {
                this.werkbonNaamOpdrachtgeverField = value;
            }
        }

        /// <remarks/>
        public string WerkbonAkkoordDatum {
            get {
                return this.werkbonAkkoordDatumField;
            }
            set {
                this.werkbonAkkoordDatumField = value;
            }
        }

        /// <remarks/>
        public string WerkbonAkkoordPlaats {
            get {
                return this.werkbonAkkoordPlaatsField;
            }
            set {
                this.werkbonAkkoordPlaatsField = value;
            }
        }

        /// <remarks/>
        public int WerkbonWerkGereed {
            get {
                return this.werkbonWerkGereedField;
            }
            set {
                this.werkbonWerkGereedField = value;
            }
        }

        /// <remarks/>
        public int WerkbonSysteemBedrijfsvaardig {
            get {
                return this.werkbonSysteemBedrijfsvaardigField;
            }
            set {
                this.werkbonSysteemBedrijfsvaardigField = value;
            }
        }

        /// <remarks/>
        public string WerkbonProjectleider {
            get {
                return this.werkbonProjectleiderField;
            }
            set {
                this.werkbonProjectleiderField = value;
            }
        }

        /// <remarks/>
        public int WerkbonProjectleiderUserId {
            get {
                return this.werkbonProjectleiderUserIdField;
            }
            set {
                this.werkbonProjectleiderUserIdField = value;
            }
        }

        /// <remarks/>
        public int LocatieId {
            get {
                return this.locatieIdField;
            }
            set {
                this.locatieIdField = value;
            }
        }

        /// <remarks/>
        public string BoekNummer {
            get {
                return this.boekNummerField;
            }
            set {
                this.boekNummerField = value;
            }
        }

        /// <remarks/>
        public string WerkbonPlanbordTekst {
            get {
                return this.werkbonPlanbordTekstField;
            }
            set {
                this.werkbonPlanbordTekstField = value;
            }
        }

        /// <remarks/>
        public int MedewerkerID {
            get {
                return this.medewerkerIDField;
            }
            set {
                this.medewerkerIDField = value;
            }
        }

        /// <remarks/>
        public int WerkbonAfspraakID {
            get {
                return this.werkbonAfspraakIDField;
            }
            set {
                this.werkbonAfspraakIDField = value;
            }
        }

        /// <remarks/>
        public string WerkbonAfspraakDatum {
            get {
                return this.werkbonAfspraakDatumField;
            }
            set {
                this.werkbonAfspraakDatumField = value;
            }
        }

        /// <remarks/>
        public double WerkbonAfspraakPauzeUren {
            get {
                return this.werkbonAfspraakPauzeUrenField;
            }
            set {
                this.werkbonAfspraakPauzeUrenField = value;
            }
        }

        /// <remarks/>
        public double WerkbonAfspraakReisUren {
            get {
                return this.werkbonAfspraakReisUrenField;
            }
            set {
                this.werkbonAfspraakReisUrenField = value;
            }
        }

        /// <remarks/>
        public double WerkbonAfspraakWerkUren {
            get {
                return this.werkbonAfspraakWerkUrenField;
            }
            set {
                this.werkbonAfspraakWerkUrenField = value;
            }
        }

        /// <remarks/>
        public int WerkbonAfspraakVolgorde {
            get {
                return this.werkbonAfspraakVolgordeField;
            }
            set {
                this.werkbonAfspraakVolgordeField = value;
            }
        }

        /// <remarks/>
        public string WerkbonAfspraakOpmerking {
            get {
                return this.werkbonAfspraakOpmerkingField;
            }
            set {
                this.werkbonAfspraakOpmerkingField = value;
            }
        }

        /// <remarks/>
        public int WerkbonAfspraakHoofdverantwoordelijk {
            get {
                return this.werkbonAfspraakHoofdverantwoordelijkField;
            }
            set {
                this.werkbonAfspraakHoofdverantwoordelijkField = value;
            }
        }

        /// <remarks/>
        public int WerkbonAfspraakVasteAfspraak {
            get {
                return this.werkbonAfspraakVasteAfspraakField;
            }
            set {
                this.werkbonAfspraakVasteAfspraakField = value;
            }
        }

        /// <remarks/>
        public double WerkbonAfspraakKilometers {
            get {
                return this.werkbonAfspraakKilometersField;
            }
            set {
                this.werkbonAfspraakKilometersField = value;
            }
        }

        /// <remarks/>
        public long WerkbonAfspraakBeginTijd {
            get {
                return this.werkbonAfspraakBeginTijdField;
            }
            set {
                this.werkbonAfspraakBeginTijdField = value;
            }
        }

        /// <remarks/>
        public long WerkbonAfspraakEindTijd {
            get {
                return this.werkbonAfspraakEindTijdField;
            }
            set {
                this.werkbonAfspraakEindTijdField = value;
            }
        }

        /// <remarks/>
        public bool WerkbonAfspraakNietAanToegekomen {
            get {
                return this.werkbonAfspraakNietAanToegekomenField;
            }
            set {
                this.werkbonAfspraakNietAanToegekomenField = value;
            }
        }

        /// <remarks/>
        public int WerkbonAfspraakUurSoortID {
            get {
                return this.werkbonAfspraakUurSoortIDField;
            }
            set {
                this.werkbonAfspraakUurSoortIDField = value;
            }
        }

        /// <remarks/>
        public WerkbonMedewerker[] WerkbonMedewerkers {
            get {
                return this.werkbonMedewerkersField;
            }
            set {
                this.werkbonMedewerkersField = value;
            }
        }

        /// <remarks/>
        public int ControlelijstID {
            get {
                return this.controlelijstIDField;
            }
            set {
                this.controlelijstIDField = value;
            }
        }

        /// <remarks/>
        public string ControlelijstNaam {
            get {
                return this.controlelijstNaamField;
            }
            set {
                this.controlelijstNaamField = value;
            }
        }

        /// <remarks/>
        public string ControlelijstCategorie {
            get {
                return this.controlelijstCategorieField;
            }
            set {
                this.controlelijstCategorieField = value;
            }
        }

        /// <remarks/>
        public string ControlelijstDatumControle {
            get {
                return this.controlelijstDatumControleField;
            }
            set {
                this.controlelijstDatumControleField = value;
            }
        }

        /// <remarks/>
        public string ControlelijstOpmerking {
            get {
                return this.controlelijstOpmerkingField;
            }
            set {
                this.controlelijstOpmerkingField = value;
            }
        }

        /// <remarks/>
        public int ControlelijstInstallatieInOrde {
            get {
                return this.controlelijstInstallatieInOrdeField;
            }
            set {
                this.controlelijstInstallatieInOrdeField = value;
            }
        }

        /// <remarks/>
        public string ControlelijstMaatregelenLeidinggevende {
            get {
                return this.controlelijstMaatregelenLeidinggevendeField;
            }
            set {
                this.controlelijstMaatregelenLeidinggevendeField = value;
            }
        }

        /// <remarks/>
        public int ControlelijstIsInspectieRapport {
            get {
                return this.controlelijstIsInspectieRapportField;
            }
            set {
                this.controlelijstIsInspectieRapportField = value;
            }
        }

        /// <remarks/>
        public bool ChecklistComplete {
            get {
                return this.checklistCompleteField;
            }
            set {
                this.checklistCompleteField = value;
            }
        }

        /// <remarks/>
        public int NormID {
            get {
                return this.normIDField;
            }
            set {
                this.normIDField = value;
            }
        }

        /// <remarks/>
        public string NormNaam {
            get {
                return this.normNaamField;
            }
            set {
                this.normNaamField = value;
            }
        }

        /// <remarks/>
        public int Synced {
            get {
                return this.syncedField;
            }
            set {
                this.syncedField = value;
            }
        }

        /// <remarks/>
        public int Gelezen {
            get {
                return this.gelezenField;
            }
            set {
                this.gelezenField = value;
            }
        }

        /// <remarks/>
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }

        /// <remarks/>
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }

        /// <remarks/>
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }

        /// <remarks/>
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RegisterDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterDevice_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RegisterDevice_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
