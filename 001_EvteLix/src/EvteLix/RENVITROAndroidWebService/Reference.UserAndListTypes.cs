namespace EvteLix.RENVITROAndroidWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class User {
        
        private int idField;
        
        private bool moetUpdatenField;
        
        private bool heeftUitgebreideLoggingField;

        private bool hasDossierAccessField;

        private bool hasDagPlanningAccessField;

        private bool authorizedToMakeEmergencyTicketField;

        private bool authorizedToMakeNewWorkOrderTaskField;

        private bool authorizedToMakeAppointmentField;

        private bool authorizedToAddColleagueField;

        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool MoetUpdaten {
            get {
                return this.moetUpdatenField;
            }
            set {
                this.moetUpdatenField = value;
            }
        }
        
        public bool HeeftUitgebreideLogging {
            get {
                return this.heeftUitgebreideLoggingField;
            }
            set {
                this.heeftUitgebreideLoggingField = value;
            }
        }

        public bool HasDossierAccess {
            get {
                return this.hasDossierAccessField;
            }
            set {
                this.hasDossierAccessField = value;
            }
        }

        public bool HasDagPlanningAccess {
            get {
                return this.hasDagPlanningAccessField;
            }
            set {
                this.hasDagPlanningAccessField = value;
            }
        }

        public bool AuthorizedToMakeEmergencyTicket {
            get {
                return this.authorizedToMakeEmergencyTicketField;
            }
            set {
                this.authorizedToMakeEmergencyTicketField = value;
            }
        }

        public bool AuthorizedToMakeNewWorkOrderTask {
            get {
                return this.authorizedToMakeNewWorkOrderTaskField;
            }
            set {
                this.authorizedToMakeNewWorkOrderTaskField = value;
            }
        }

        public bool AuthorizedToMakeAppointment {
            get {
                return this.authorizedToMakeAppointmentField;
            }
            set {
                this.authorizedToMakeAppointmentField = value;
            }
        }

        public bool AuthorizedToAddColleague {
            get {
                return this.authorizedToAddColleagueField;
            }
            set {
                this.authorizedToAddColleagueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class UurSoort {
        
        private int uurSoortIDField;
        
        private string naamField;
        
        private bool verwijderenField;
        
        private long versieField;
        
        public int UurSoortID {
            get {
                return this.uurSoortIDField;
            }
            set {
                this.uurSoortIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public bool Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class TaakSjabloon {
        
        private int taakSjabloonIdField;
        
        private string naamField;
        
        private string werkomschrijvingField;
        
        private long versieField;
        
        public int TaakSjabloonId {
            get {
                return this.taakSjabloonIdField;
            }
            set {
                this.taakSjabloonIdField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public string Werkomschrijving {
            get {
                return this.werkomschrijvingField;
            }
            set {
                this.werkomschrijvingField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class SpoedWerkbon {
        
        private int invoermedewerkerField;
        
        private string projectleiderField;
        
        private string opdrachtgeverField;
        
        private string werkStraatField;
        
        private string werkHuisnummerField;
        
        private string werkPostcodeField;
        
        private string werkPlaatsField;
        
        private string werkTelefoonField;
        
        private string werkOmschrijvingField;
        
        public int Invoermedewerker {
            get {
                return this.invoermedewerkerField;
            }
            set {
                this.invoermedewerkerField = value;
            }
        }
        
        public string Projectleider {
            get {
                return this.projectleiderField;
            }
            set {
                this.projectleiderField = value;
            }
        }
        
        public string Opdrachtgever {
            get {
                return this.opdrachtgeverField;
            }
            set {
                this.opdrachtgeverField = value;
            }
        }
        
        public string WerkStraat {
            get {
                return this.werkStraatField;
            }
            set {
                this.werkStraatField = value;
            }
        }
        
        public string WerkHuisnummer {
            get {
                return this.werkHuisnummerField;
            }
            set {
                this.werkHuisnummerField = value;
            }
        }
        
        public string WerkPostcode {
            get {
                return this.werkPostcodeField;
            }
            set {
                this.werkPostcodeField = value;
            }
        }
        
        public string WerkPlaats {
            get {
                return this.werkPlaatsField;
            }
            set {
                this.werkPlaatsField = value;
            }
        }
        
        public string WerkTelefoon {
            get {
                return this.werkTelefoonField;
            }
            set {
                this.werkTelefoonField = value;
            }
        }
        
        public string WerkOmschrijving {
            get {
                return this.werkOmschrijvingField;
            }
            set {
                this.werkOmschrijvingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Configuratie {
        
        private int configuratieIDField;
        
        private int werkbonnenModuleField;
        
        private int controlelijstModuleField;
        
        private int inspectieModuleField;
        
        private int routeModuleField;
        
        private string logoField;
        
        private string bestandsnaamField;
        
        private string bedrijfsnaamField;
        
        private string adresField;
        
        private string postcodeField;
        
        private string plaatsField;
        
        private string telefoonField;
        
        private int reisuurTypeField;
        
        private int kilometerTypeField;
        
        private int uurVerwerkingTypeField;
        
        private int verwijderenField;
        
        private string kleurHuisstijlField;
        
        private string kleurHuisstijlTekstField;
        
        private long versieField;

        private string subdomeinField;

        public int ConfiguratieID {
            get {
                return this.configuratieIDField;
            }
            set {
                this.configuratieIDField = value;
            }
        }
        
        public int WerkbonnenModule {
            get {
                return this.werkbonnenModuleField;
            }
            set {
                this.werkbonnenModuleField = value;
            }
        }
        
        public int ControlelijstModule {
            get {
                return this.controlelijstModuleField;
            }
            set {
                this.controlelijstModuleField = value;
            }
        }
        
        public int InspectieModule {
            get {
                return this.inspectieModuleField;
            }
            set {
                this.inspectieModuleField = value;
            }
        }
        
        public int RouteModule {
            get {
                return this.routeModuleField;
            }
            set {
                this.routeModuleField = value;
            }
        }
        
        public string Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        public string Bestandsnaam {
            get {
                return this.bestandsnaamField;
            }
            set {
                this.bestandsnaamField = value;
            }
        }
        
        public string Bedrijfsnaam {
            get {
                return this.bedrijfsnaamField;
            }
            set {
                this.bedrijfsnaamField = value;
            }
        }
        
        public string Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        public string Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        public string Plaats {
            get {
                return this.plaatsField;
            }
            set {
                this.plaatsField = value;
            }
        }
        
        public string Telefoon {
            get {
                return this.telefoonField;
            }
            set {
                this.telefoonField = value;
            }
        }
        
        public int ReisuurType {
            get {
                return this.reisuurTypeField;
            }
            set {
                this.reisuurTypeField = value;
            }
        }
        
        public int KilometerType {
            get {
                return this.kilometerTypeField;
            }
            set {
                this.kilometerTypeField = value;
            }
        }
        
        public int UurVerwerkingType {
            get {
                return this.uurVerwerkingTypeField;
            }
            set {
                this.uurVerwerkingTypeField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public string KleurHuisstijl {
            get {
                return this.kleurHuisstijlField;
            }
            set {
                this.kleurHuisstijlField = value;
            }
        }
        
        public string KleurHuisstijlTekst {
            get {
                return this.kleurHuisstijlTekstField;
            }
            set {
                this.kleurHuisstijlTekstField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }

        public string Subdomein {
            get {
                return this.subdomeinField;
            }
            set {
                this.subdomeinField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieNEN {
        
        private int inspectieNENIDField;
        
        private string naamField;
        
        private int inspectieNormIDField;
        
        private string omschrijvingField;
        
        private int verwijderenField;
        
        public int InspectieNENID {
            get {
                return this.inspectieNENIDField;
            }
            set {
                this.inspectieNENIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int InspectieNormID {
            get {
                return this.inspectieNormIDField;
            }
            set {
                this.inspectieNormIDField = value;
            }
        }
        
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieAfwijkingNorm {
        
        private int inspectieAfwijkingNormIDField;
        
        private int inspectieAfwijkingIDField;
        
        private int inspectieNormIDField;
        
        private int inspectieNENIDField;
        
        private int prioField;
        
        private int verwijderenField;
        
        public int InspectieAfwijkingNormID {
            get {
                return this.inspectieAfwijkingNormIDField;
            }
            set {
                this.inspectieAfwijkingNormIDField = value;
            }
        }
        
        public int InspectieAfwijkingID {
            get {
                return this.inspectieAfwijkingIDField;
            }
            set {
                this.inspectieAfwijkingIDField = value;
            }
        }
        
        public int InspectieNormID {
            get {
                return this.inspectieNormIDField;
            }
            set {
                this.inspectieNormIDField = value;
            }
        }
        
        public int InspectieNENID {
            get {
                return this.inspectieNENIDField;
            }
            set {
                this.inspectieNENIDField = value;
            }
        }
        
        public int Prio {
            get {
                return this.prioField;
            }
            set {
                this.prioField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieAfwijking {
        
        private int inspectieAfwijkingIDField;
        
        private string naamField;
        
        private int inspectieCategorieIDField;
        
        private bool fotoVerplichtField;
        
        private int verwijderenField;

        private int categorieIDField;

        public int InspectieAfwijkingID {
            get {
                return this.inspectieAfwijkingIDField;
            }
            set {
                this.inspectieAfwijkingIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int InspectieCategorieID {
            get {
                return this.inspectieCategorieIDField;
            }
            set {
                this.inspectieCategorieIDField = value;
            }
        }
        
        public bool FotoVerplicht {
            get {
                return this.fotoVerplichtField;
            }
            set {
                this.fotoVerplichtField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }

        public int CategorieID {
            get {
                return this.categorieIDField;
            }
            set {
                this.categorieIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieNorm {
        
        private int inspectieNormIDField;
        
        private string naamField;
        
        private int verwijderenField;
        
        private long versieField;
        
        public int InspectieNormID {
            get {
                return this.inspectieNormIDField;
            }
            set {
                this.inspectieNormIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieBouwlaag {
        
        private int inspectieBouwlaagIDField;
        
        private string naamField;
        
        private int verwijderenField;
        
        private long versieField;
        
        public int InspectieBouwlaagID {
            get {
                return this.inspectieBouwlaagIDField;
            }
            set {
                this.inspectieBouwlaagIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class InspectieRuimte {
        
        private int inspectieRuimteIDField;
        
        private string naamField;
        
        private int verwijderenField;
        
        private long versieField;
        
        public int InspectieRuimteID {
            get {
                return this.inspectieRuimteIDField;
            }
            set {
                this.inspectieRuimteIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Opmerking {
        
        private int opmerkingIDField;
        
        private int medewerkerIDField;
        
        private string opmerkingField;
        
        private int datumField;
        
        private int verwijderenField;
        
        private long versieField;
        
        public int OpmerkingID {
            get {
                return this.opmerkingIDField;
            }
            set {
                this.opmerkingIDField = value;
            }
        }
        
        public int MedewerkerID {
            get {
                return this.medewerkerIDField;
            }
            set {
                this.medewerkerIDField = value;
            }
        }
        
        public string opmerking {
            get {
                return this.opmerkingField;
            }
            set {
                this.opmerkingField = value;
            }
        }
        
        public int Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        public int Verwijderen {
            get {
                return this.verwijderenField;
            }
            set {
                this.verwijderenField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Message {
        
        private int medewerkerIDField;
        
        private int werkbonIDField;
        
        private int actionIDField;
        
        private int contentValueField;
        
        private string contentTextField;
        
        private string contentBlobField;
        
        private string messageDateTimeField;
        
        public int MedewerkerID {
            get {
                return this.medewerkerIDField;
            }
            set {
                this.medewerkerIDField = value;
            }
        }
        
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }
        
        public int ActionID {
            get {
                return this.actionIDField;
            }
            set {
                this.actionIDField = value;
            }
        }
        
        public int ContentValue {
            get {
                return this.contentValueField;
            }
            set {
                this.contentValueField = value;
            }
        }
        
        public string ContentText {
            get {
                return this.contentTextField;
            }
            set {
                this.contentTextField = value;
            }
        }
        
        public string ContentBlob {
            get {
                return this.contentBlobField;
            }
            set {
                this.contentBlobField = value;
            }
        }
        
        public string MessageDateTime {
            get {
                return this.messageDateTimeField;
            }
            set {
                this.messageDateTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonMateriaal {
        
        private int werkbonMateriaalIDField;
        
        private int werkbonIDField;
        
        private int materiaalIDField;
        
        private string naamField;
        
        private double aantalField;
        
        private string barcodeField;
        
        private long versieField;
        
        public int WerkbonMateriaalID {
            get {
                return this.werkbonMateriaalIDField;
            }
            set {
                this.werkbonMateriaalIDField = value;
            }
        }
        
        public int WerkbonID {
            get {
                return this.werkbonIDField;
            }
            set {
                this.werkbonIDField = value;
            }
        }
        
        public int MateriaalID {
            get {
                return this.materiaalIDField;
            }
            set {
                this.materiaalIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public double Aantal {
            get {
                return this.aantalField;
            }
            set {
                this.aantalField = value;
            }
        }
        
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Materiaal {
        
        private int _idField;
        
        private int materiaalIDField;
        
        private string naamField;
        
        private int categorieIDField;
        
        private string categorieField;
        
        private string barcodeField;
        
        private long versieField;

        public int _id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
            }
        }

        public int MateriaalID {
            get {
                return this.materiaalIDField;
            }
            set {
                this.materiaalIDField = value;
            }
        }
        
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        public int CategorieID {
            get {
                return this.categorieIDField;
            }
            set {
                this.categorieIDField = value;
            }
        }
        
        public string Categorie {
            get {
                return this.categorieField;
            }
            set {
                this.categorieField = value;
            }
        }
        
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class ControlelijstVraagAfwijking {
        
        private int controlelijstVraagAfwijkingIDField;
        
        private int controlelijstVraagIDField;
        
        private int controlelijstIDField;
        
        private string bouwlaagField;
        
        private string ruimteField;
        
        private string tekeningNummerField;
        
        private string omschrijvingField;
        
        private string bepalingField;
        
        private int prioriteitField;
        
        private string datumAfgehandeldField;
        
        private int volgnummerField;
        
        private long versieField;
        
        public int ControlelijstVraagAfwijkingID {
            get {
                return this.controlelijstVraagAfwijkingIDField;
            }
            set {
                this.controlelijstVraagAfwijkingIDField = value;
            }
        }
        
        public int ControlelijstVraagID {
            get {
                return this.controlelijstVraagIDField;
            }
            set {
                this.controlelijstVraagIDField = value;
            }
        }
        
        public int ControlelijstID {
            get {
                return this.controlelijstIDField;
            }
            set {
                this.controlelijstIDField = value;
            }
        }
        
        public string Bouwlaag {
            get {
                return this.bouwlaagField;
            }
            set {
                this.bouwlaagField = value;
            }
        }
        
        public string Ruimte {
            get {
                return this.ruimteField;
            }
            set {
                this.ruimteField = value;
            }
        }
        
        public string TekeningNummer {
            get {
                return this.tekeningNummerField;
            }
            set {
                this.tekeningNummerField = value;
            }
        }
        
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        public string Bepaling {
            get {
                return this.bepalingField;
            }
            set {
                this.bepalingField = value;
            }
        }
        
        public int Prioriteit {
            get {
                return this.prioriteitField;
            }
            set {
                this.prioriteitField = value;
            }
        }
        
        public string DatumAfgehandeld {
            get {
                return this.datumAfgehandeldField;
            }
            set {
                this.datumAfgehandeldField = value;
            }
        }
        
        public int Volgnummer {
            get {
                return this.volgnummerField;
            }
            set {
                this.volgnummerField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class ControlelijstVraagAntwoord {
        
        private int controlelijstVraagAntwoordIDField;
        
        private int controlelijstVraagIDField;
        
        private int controlelijstIDField;
        
        private string antwoordField;
        
        private int geselecteerdField;
        
        private int wegingsfactorField;
        
        private long versieField;
        
        public int ControlelijstVraagAntwoordID {
            get {
                return this.controlelijstVraagAntwoordIDField;
            }
            set {
                this.controlelijstVraagAntwoordIDField = value;
            }
        }
        
        public int ControlelijstVraagID {
            get {
                return this.controlelijstVraagIDField;
            }
            set {
                this.controlelijstVraagIDField = value;
            }
        }
        
        public int ControlelijstID {
            get {
                return this.controlelijstIDField;
            }
            set {
                this.controlelijstIDField = value;
            }
        }
        
        public string Antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
        
        public int Geselecteerd {
            get {
                return this.geselecteerdField;
            }
            set {
                this.geselecteerdField = value;
            }
        }
        
        public int Wegingsfactor {
            get {
                return this.wegingsfactorField;
            }
            set {
                this.wegingsfactorField = value;
            }
        }
        
        public long Versie {
            get {
                return this.versieField;
            }
            set {
                this.versieField = value;
            }
        }
    }
}
