#pragma warning disable 1591

namespace EvteLix.RENVITROAndroidWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Webservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UpdateWerkbonnen_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonnenV5OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonnenV6OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonnenV7OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonnenV8OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonV9OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonV10OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonV11OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonV12OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAppointmentNotDueOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkzaamhedenOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertWerkzaamhedenOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertWerkzaamheidV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertWerkzaamheidV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListControlelijstVragen_V5OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListControlelijstVragen_V7OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListControlelijstVragenV8OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListVerborgenVragenOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVragen_V3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVragen_V5OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVragen_V6OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVraagV7OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListMaterialenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListMaterialen_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonMaterialenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonMaterialenBesteldOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonMaterialen_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonMaterialen_V3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonMaterialen_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWerkbonMaterialenV5OperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessages_V3OperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessages_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback Login_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback Login_V5OperationCompleted;
        
        private System.Threading.SendOrPostCallback Login_V6OperationCompleted;
        
        private System.Threading.SendOrPostCallback Login_V7OperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginV8OperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginV9OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnen_V7OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnen_V8OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV9OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV10OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV11OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV12OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV13OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenV14OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWerkbonDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWerkbonData_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListInspectieAfwijkingNormOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListInspectieNENOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListControlelijstVraagAfwijkingenOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVraagAfwijkingen_V3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControlelijstVraagAfwijkingen_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListControlelijstVraagAntwoordenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseKey_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLicenseKey_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfiguratieOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfiguratie_V3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBarcodeWeergevenInMenuOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListComponentenOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertLogBestandenOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSpoedWerkbonnenOperationCompleted;
        
        /// <remarks/>
        public Webservice() {
            this.Url = "https://androidws.fieldservice.example/live/Webservice.asmx";
        }
        
        /// <remarks/>
        public event UpdateWerkbonnen_V4CompletedEventHandler UpdateWerkbonnen_V4Completed;
        
        /// <remarks/>
        public event UpdateWerkbonnenV5CompletedEventHandler UpdateWerkbonnenV5Completed;
        
        /// <remarks/>
        public event UpdateWerkbonnenV6CompletedEventHandler UpdateWerkbonnenV6Completed;
        
        /// <remarks/>
        public event UpdateWerkbonnenV7CompletedEventHandler UpdateWerkbonnenV7Completed;
        
        /// <remarks/>
        public event UpdateWerkbonnenV8CompletedEventHandler UpdateWerkbonnenV8Completed;
        
        /// <remarks/>
        public event UpdateWerkbonV9CompletedEventHandler UpdateWerkbonV9Completed;
        
        /// <remarks/>
        public event UpdateWerkbonV10CompletedEventHandler UpdateWerkbonV10Completed;
        
        /// <remarks/>
        public event UpdateWerkbonV11CompletedEventHandler UpdateWerkbonV11Completed;
        
        /// <remarks/>
        public event UpdateWerkbonV12CompletedEventHandler UpdateWerkbonV12Completed;
        
        /// <remarks/>
        public event SetAppointmentNotDueCompletedEventHandler SetAppointmentNotDueCompleted;
        
        /// <remarks/>
        public event ListWerkzaamhedenCompletedEventHandler ListWerkzaamhedenCompleted;
        
        /// <remarks/>
        public event InsertWerkzaamhedenCompletedEventHandler InsertWerkzaamhedenCompleted;
        
        /// <remarks/>
        public event InsertWerkzaamheidV2CompletedEventHandler InsertWerkzaamheidV2Completed;
        
        /// <remarks/>
        public event InsertWerkzaamheidV3CompletedEventHandler InsertWerkzaamheidV3Completed;
        
        /// <remarks/>
        public event ListControlelijstVragen_V5CompletedEventHandler ListControlelijstVragen_V5Completed;
        
        /// <remarks/>
        public event ListControlelijstVragen_V7CompletedEventHandler ListControlelijstVragen_V7Completed;
        
        /// <remarks/>
        public event ListControlelijstVragenV8CompletedEventHandler ListControlelijstVragenV8Completed;
        
        /// <remarks/>
        public event ListVerborgenVragenCompletedEventHandler ListVerborgenVragenCompleted;
        
        /// <remarks/>
        public event UpdateControlelijstVragen_V3CompletedEventHandler UpdateControlelijstVragen_V3Completed;
        
        /// <remarks/>
        public event UpdateControlelijstVragen_V5CompletedEventHandler UpdateControlelijstVragen_V5Completed;
        
        /// <remarks/>
        public event UpdateControlelijstVragen_V6CompletedEventHandler UpdateControlelijstVragen_V6Completed;
        
        /// <remarks/>
        public event UpdateControlelijstVraagV7CompletedEventHandler UpdateControlelijstVraagV7Completed;
        
        /// <remarks/>
        public event ListMaterialenCompletedEventHandler ListMaterialenCompleted;
        
        /// <remarks/>
        public event ListMaterialen_V2CompletedEventHandler ListMaterialen_V2Completed;
        
        /// <remarks/>
        public event ListWerkbonMaterialenCompletedEventHandler ListWerkbonMaterialenCompleted;
        
        /// <remarks/>
        public event ListWerkbonMaterialenBesteldCompletedEventHandler ListWerkbonMaterialenBesteldCompleted;
        
        /// <remarks/>
        public event UpdateWerkbonMaterialen_V2CompletedEventHandler UpdateWerkbonMaterialen_V2Completed;
        
        /// <remarks/>
        public event UpdateWerkbonMaterialen_V3CompletedEventHandler UpdateWerkbonMaterialen_V3Completed;
        
        /// <remarks/>
        public event UpdateWerkbonMaterialen_V4CompletedEventHandler UpdateWerkbonMaterialen_V4Completed;
        
        /// <remarks/>
        public event UpdateWerkbonMaterialenV5CompletedEventHandler UpdateWerkbonMaterialenV5Completed;
        
        /// <remarks/>
        public event SendMessages_V3CompletedEventHandler SendMessages_V3Completed;
        
        /// <remarks/>
        public event SendMessages_V4CompletedEventHandler SendMessages_V4Completed;
        
        /// <remarks/>
        public event Login_V4CompletedEventHandler Login_V4Completed;
        
        /// <remarks/>
        public event Login_V5CompletedEventHandler Login_V5Completed;
        
        /// <remarks/>
        public event Login_V6CompletedEventHandler Login_V6Completed;
        
        /// <remarks/>
        public event Login_V7CompletedEventHandler Login_V7Completed;
        
        /// <remarks/>
        public event LoginV8CompletedEventHandler LoginV8Completed;
        
        /// <remarks/>
        public event LoginV9CompletedEventHandler LoginV9Completed;
        
        /// <remarks/>
        public event ListWerkbonnen_V7CompletedEventHandler ListWerkbonnen_V7Completed;
        
        /// <remarks/>
        public event ListWerkbonnen_V8CompletedEventHandler ListWerkbonnen_V8Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV9CompletedEventHandler ListWerkbonnenV9Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV10CompletedEventHandler ListWerkbonnenV10Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV11CompletedEventHandler ListWerkbonnenV11Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV12CompletedEventHandler ListWerkbonnenV12Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV13CompletedEventHandler ListWerkbonnenV13Completed;
        
        /// <remarks/>
        public event ListWerkbonnenV14CompletedEventHandler ListWerkbonnenV14Completed;
        
        /// <remarks/>
        public event GetWerkbonDataCompletedEventHandler GetWerkbonDataCompleted;
        
        /// <remarks/>
        public event GetWerkbonData_V2CompletedEventHandler GetWerkbonData_V2Completed;
        
        /// <remarks/>
        public event ListInspectieAfwijkingNormCompletedEventHandler ListInspectieAfwijkingNormCompleted;
        
        /// <remarks/>
        public event ListInspectieNENCompletedEventHandler ListInspectieNENCompleted;
        
        /// <remarks/>
        public event ListControlelijstVraagAfwijkingenCompletedEventHandler ListControlelijstVraagAfwijkingenCompleted;
        
        /// <remarks/>
        public event UpdateControlelijstVraagAfwijkingen_V3CompletedEventHandler UpdateControlelijstVraagAfwijkingen_V3Completed;
        
        /// <remarks/>
        public event UpdateControlelijstVraagAfwijkingen_V4CompletedEventHandler UpdateControlelijstVraagAfwijkingen_V4Completed;
        
        /// <remarks/>
        public event ListControlelijstVraagAntwoordenCompletedEventHandler ListControlelijstVraagAntwoordenCompleted;
        
        /// <remarks/>
        public event GetLicenseKeyCompletedEventHandler GetLicenseKeyCompleted;
        
        /// <remarks/>
        public event GetLicenseKey_V2CompletedEventHandler GetLicenseKey_V2Completed;
        
        /// <remarks/>
        public event SetLicenseKeyCompletedEventHandler SetLicenseKeyCompleted;
        
        /// <remarks/>
        public event SetLicenseKey_V2CompletedEventHandler SetLicenseKey_V2Completed;
        
        /// <remarks/>
        public event GetConfiguratieCompletedEventHandler GetConfiguratieCompleted;
        
        /// <remarks/>
        public event GetConfiguratie_V3CompletedEventHandler GetConfiguratie_V3Completed;
        
        /// <remarks/>
        public event GetBarcodeWeergevenInMenuCompletedEventHandler GetBarcodeWeergevenInMenuCompleted;
        
        /// <remarks/>
        public event ListComponentenCompletedEventHandler ListComponentenCompleted;
        
        /// <remarks/>
        public event InsertLogBestandenCompletedEventHandler InsertLogBestandenCompleted;
        
        /// <remarks/>
        public event AddNoteCompletedEventHandler AddNoteCompleted;
        
        /// <remarks/>
        public event InsertSpoedWerkbonnenCompletedEventHandler InsertSpoedWerkbonnenCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/Login_V4", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User Login_V4(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode) {
            object[] results = this.Invoke("Login_V4", new object[] {
                        UserName,
                        Password,
                        DeviceId,
                        VersionApp,
                        VersionAndroid,
                        VersionCode});
            return ((User)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetAuthenticationToken", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthenticationToken GetAuthenticationToken(int medewerkerId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> locatieId) {
            object[] results = this.Invoke("GetAuthenticationToken", new object[] {
                        medewerkerId,
                        locatieId});
            return ((AuthenticationToken)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/RegisterDevice_V4", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegisterDevice_V4(string deviceKey, string versionApp, string versionAndroid, int versionCode, int medewerkerId, string androidModel) {
            object[] results = this.Invoke("RegisterDevice_V4", new object[] {
                        deviceKey,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        medewerkerId,
                        androidModel});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListOpmerkingen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Opmerking[] ListOpmerkingen(int Medewerker, string Datum, string Versies) {
            object[] results = this.Invoke("ListOpmerkingen", new object[] {
                        Medewerker,
                        Datum,
                        Versies});
            return ((Opmerking[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListTaakSjablonen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaakSjabloon[] ListTaakSjablonen(int Medewerker, long Versie) {
            object[] results = this.Invoke("ListTaakSjablonen", new object[] {
                        Medewerker,
                        Versie});
            return ((TaakSjabloon[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListUurSoorten", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UurSoort[] ListUurSoorten(int Medewerker, long Versie) {
            object[] results = this.Invoke("ListUurSoorten", new object[] {
                        Medewerker,
                        Versie});
            return ((UurSoort[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListBestandenVoorWerkbon", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bestand[] ListBestandenVoorWerkbon(Werkbon werkbon, string bestandIds) {
            object[] results = this.Invoke("ListBestandenVoorWerkbon", new object[] {
                        werkbon,
                        bestandIds});
            return ((Bestand[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertFotoMetThumbnailV3", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] InsertFotoMetThumbnailV3(Bestand[] Bestanden, int MedID, string fileGuid) {
            object[] results = this.Invoke("InsertFotoMetThumbnailV3", new object[] {
                        Bestanden,
                        MedID,
                        fileGuid});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertBestandenV3", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertBestandenV3(Bestand Bestand, int MedID) {
            object[] results = this.Invoke("InsertBestandenV3", new object[] {
                        Bestand,
                        MedID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertAfwijkingBestanden", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertAfwijkingBestanden(Bestand[] Bestanden) {
            object[] results = this.Invoke("InsertAfwijkingBestanden", new object[] {
                        Bestanden});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertSpoedWerkbonnenV2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSpoedWerkbonnenV2(SpoedWerkbon[] SpoedWerkbonnen) {
            object[] results = this.Invoke("InsertSpoedWerkbonnenV2", new object[] {
                        SpoedWerkbonnen});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/CreateNieuweTaken", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateNieuweTaken(int Medewerker, NieuweWerkbon[] Werkbonnen, bool NieuweAfspraak) {
            object[] results = this.Invoke("CreateNieuweTaken", new object[] {
                        Medewerker,
                        Werkbonnen,
                        NieuweAfspraak});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/AddTask", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddTask(int medewerkerId, int werkbonId, System.DateTime tijdstip) {
            object[] results = this.Invoke("AddTask", new object[] {
                        medewerkerId,
                        werkbonId,
                        tijdstip});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/AddColleagueToAppointment", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddColleagueToAppointment(int afspraakId, System.DateTime tijdstip, int[] medewerkers) {
            object[] results = this.Invoke("AddColleagueToAppointment", new object[] {
                        afspraakId,
                        tijdstip,
                        medewerkers});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetColleagues", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetColleagues() {
            object[] results = this.Invoke("GetColleagues", new object[0]);
            return ((Employee[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetTeams_V2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Team[] GetTeams_V2() {
            object[] results = this.Invoke("GetTeams_V2", new object[0]);
            return ((Team[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/SearchWerkbonnen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] SearchWerkbonnen(string zoekterm) {
            object[] results = this.Invoke("SearchWerkbonnen", new object[] {
                        zoekterm});
            return ((Werkbon[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListWerkbonnenMonteurVanDeDag", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonBasis[] ListWerkbonnenMonteurVanDeDag(int Medewerker, System.DateTime Datum) {
            object[] results = this.Invoke("ListWerkbonnenMonteurVanDeDag", new object[] {
                        Medewerker,
                        Datum});
            return ((WerkbonBasis[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieAfwijkingenV2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieAfwijking[] ListInspectieAfwijkingenV2() {
            object[] results = this.Invoke("ListInspectieAfwijkingenV2", new object[0]);
            return ((InspectieAfwijking[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieBouwlagen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieBouwlaag[] ListInspectieBouwlagen(long Versie) {
            object[] results = this.Invoke("ListInspectieBouwlagen", new object[] {
                        Versie});
            return ((InspectieBouwlaag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieRuimten", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieRuimte[] ListInspectieRuimten(long Versie) {
            object[] results = this.Invoke("ListInspectieRuimten", new object[] {
                        Versie});
            return ((InspectieRuimte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListAfwijkingCategorieen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AfwijkingCategorie[] ListAfwijkingCategorieen() {
            object[] results = this.Invoke("ListAfwijkingCategorieen", new object[0]);
            return ((AfwijkingCategorie[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieAfwijkingNorm", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieAfwijkingNorm[] ListInspectieAfwijkingNorm() {
            object[] results = this.Invoke("ListInspectieAfwijkingNorm", new object[0]);
            return ((InspectieAfwijkingNorm[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListBestanden", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bestand[] ListBestanden(Werkbon[] Werkbonnen, int Nummer, string bestandIds) {
            object[] results = this.Invoke("ListBestanden", new object[] {
                        Werkbonnen,
                        Nummer,
                        bestandIds});
            return ((Bestand[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetDossierToegang", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDossierToegang(int Medewerker) {
            object[] results = this.Invoke("GetDossierToegang", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetDagplanningToegang", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDagplanningToegang(int Medewerker) {
            object[] results = this.Invoke("GetDagplanningToegang", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetBevoegdheidTijdelijkeTaak", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBevoegdheidTijdelijkeTaak(int Medewerker) {
            object[] results = this.Invoke("GetBevoegdheidTijdelijkeTaak", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertSpoedWerkbonnenAsync(SpoedWerkbon[] SpoedWerkbonnen, object userState) {
            if ((this.InsertSpoedWerkbonnenOperationCompleted == null)) {
                this.InsertSpoedWerkbonnenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSpoedWerkbonnenOperationCompleted);
            }
            this.InvokeAsync("InsertSpoedWerkbonnen", new object[] {
                        SpoedWerkbonnen}, this.InsertSpoedWerkbonnenOperationCompleted, userState);
        }
        
        private void OnInsertSpoedWerkbonnenOperationCompleted(object arg) {
            if ((this.InsertSpoedWerkbonnenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSpoedWerkbonnenCompleted(this, new InsertSpoedWerkbonnenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private void OnSendMessages_V4OperationCompleted(object arg) {
            if ((this.SendMessages_V4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMessages_V4Completed(this, new SendMessages_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class AuthenticationToken {
        
        private string tokenField;
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class NieuweWerkbon {
        
        private int werkbonIdField;
        
        private int taakSjabloonIdField;
        
        private string werkomschrijvingField;
        
        /// <remarks/>
        public int WerkbonId {
            get {
                return this.werkbonIdField;
            }
            set {
                this.werkbonIdField = value;
            }
        }
        
        /// <remarks/>
        public int TaakSjabloonId {
            get {
                return this.taakSjabloonIdField;
            }
            set {
                this.taakSjabloonIdField = value;
            }
        }
        
        /// <remarks/>
        public string Werkomschrijving {
            get {
                return this.werkomschrijvingField;
            }
            set {
                this.werkomschrijvingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Team {
        
        private string nameField;
        
        private Employee[] membersField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public Employee[] Members {
            get {
                return this.membersField;
            }
            set {
                this.membersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class Employee {
        
        private int userIdField;
        
        private string nameField;
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class WerkbonBasis {
        
        private int werkbonIdField;
        
        private string nummerField;
        
        /// <remarks/>
        public int WerkbonId {
            get {
                return this.werkbonIdField;
            }
            set {
                this.werkbonIdField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://androidws.vendor.example/live")]
    public class AfwijkingCategorie {
        
        private int afwijkingCategorieIDField;
        
        private string naamField;
        
        private int verwijderenField;
        
        private long versieField;
        
        /// <remarks/>
        public int AfwijkingCategorieID {
            get {
                return this.afwijkingCategorieIDField;
            }
            set {
                this.afwijkingCategorieIDField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateWerkbonnen_V4CompletedEventHandler(object sender, UpdateWerkbonnen_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonnen_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonnen_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonnenV5CompletedEventHandler(object sender, UpdateWerkbonnenV5CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonnenV5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonnenV5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonnenV6CompletedEventHandler(object sender, UpdateWerkbonnenV6CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonnenV6CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonnenV6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonnenV7CompletedEventHandler(object sender, UpdateWerkbonnenV7CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonnenV7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonnenV7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonnenV8CompletedEventHandler(object sender, UpdateWerkbonnenV8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonnenV8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonnenV8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonV9CompletedEventHandler(object sender, UpdateWerkbonV9CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonV9CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonV9CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateWerkbonV10CompletedEventHandler(object sender, UpdateWerkbonV10CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonV10CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonV10CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateWerkbonV11CompletedEventHandler(object sender, UpdateWerkbonV11CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonV11CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonV11CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateWerkbonV12CompletedEventHandler(object sender, UpdateWerkbonV12CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonV12CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonV12CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SetAppointmentNotDueCompletedEventHandler(object sender, SetAppointmentNotDueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetAppointmentNotDueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetAppointmentNotDueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkzaamhedenCompletedEventHandler(object sender, ListWerkzaamhedenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkzaamhedenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkzaamhedenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkzaamheid[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkzaamheid[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void InsertWerkzaamhedenCompletedEventHandler(object sender, InsertWerkzaamhedenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertWerkzaamhedenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertWerkzaamhedenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void InsertWerkzaamheidV2CompletedEventHandler(object sender, InsertWerkzaamheidV2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertWerkzaamheidV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertWerkzaamheidV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void InsertWerkzaamheidV3CompletedEventHandler(object sender, InsertWerkzaamheidV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertWerkzaamheidV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertWerkzaamheidV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListControlelijstVragen_V5CompletedEventHandler(object sender, ListControlelijstVragen_V5CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListControlelijstVragen_V5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListControlelijstVragen_V5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ControlelijstVraag[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ControlelijstVraag[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListControlelijstVragen_V7CompletedEventHandler(object sender, ListControlelijstVragen_V7CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListControlelijstVragen_V7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListControlelijstVragen_V7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ControlelijstVraag[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ControlelijstVraag[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListControlelijstVragenV8CompletedEventHandler(object sender, ListControlelijstVragenV8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListControlelijstVragenV8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListControlelijstVragenV8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ControlelijstVraag[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ControlelijstVraag[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListVerborgenVragenCompletedEventHandler(object sender, ListVerborgenVragenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListVerborgenVragenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListVerborgenVragenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateControlelijstVragen_V3CompletedEventHandler(object sender, UpdateControlelijstVragen_V3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVragen_V3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVragen_V3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateControlelijstVragen_V5CompletedEventHandler(object sender, UpdateControlelijstVragen_V5CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVragen_V5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVragen_V5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateControlelijstVragen_V6CompletedEventHandler(object sender, UpdateControlelijstVragen_V6CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVragen_V6CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVragen_V6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateControlelijstVraagV7CompletedEventHandler(object sender, UpdateControlelijstVraagV7CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVraagV7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVraagV7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListMaterialenCompletedEventHandler(object sender, ListMaterialenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListMaterialenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListMaterialenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Materiaal[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Materiaal[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListMaterialen_V2CompletedEventHandler(object sender, ListMaterialen_V2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListMaterialen_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListMaterialen_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Materiaal[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Materiaal[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonMaterialenCompletedEventHandler(object sender, ListWerkbonMaterialenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonMaterialenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonMaterialenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonMateriaal[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonMateriaal[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonMaterialenBesteldCompletedEventHandler(object sender, ListWerkbonMaterialenBesteldCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonMaterialenBesteldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonMaterialenBesteldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonMateriaalBesteld[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonMateriaalBesteld[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateWerkbonMaterialen_V2CompletedEventHandler(object sender, UpdateWerkbonMaterialen_V2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonMaterialen_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonMaterialen_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonMaterialen_V3CompletedEventHandler(object sender, UpdateWerkbonMaterialen_V3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonMaterialen_V3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonMaterialen_V3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonMaterialen_V4CompletedEventHandler(object sender, UpdateWerkbonMaterialen_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonMaterialen_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonMaterialen_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void UpdateWerkbonMaterialenV5CompletedEventHandler(object sender, UpdateWerkbonMaterialenV5CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateWerkbonMaterialenV5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWerkbonMaterialenV5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SendMessages_V3CompletedEventHandler(object sender, SendMessages_V3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SendMessages_V3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendMessages_V3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void SendMessages_V4CompletedEventHandler(object sender, SendMessages_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SendMessages_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendMessages_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void Login_V4CompletedEventHandler(object sender, Login_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Login_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Login_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void Login_V5CompletedEventHandler(object sender, Login_V5CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Login_V5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Login_V5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void Login_V6CompletedEventHandler(object sender, Login_V6CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Login_V6CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Login_V6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void Login_V7CompletedEventHandler(object sender, Login_V7CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Login_V7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Login_V7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void LoginV8CompletedEventHandler(object sender, LoginV8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoginV8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginV8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void LoginV9CompletedEventHandler(object sender, LoginV9CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoginV9CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginV9CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public User Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((User)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnen_V7CompletedEventHandler(object sender, ListWerkbonnen_V7CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnen_V7CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnen_V7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnen_V8CompletedEventHandler(object sender, ListWerkbonnen_V8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnen_V8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnen_V8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV9CompletedEventHandler(object sender, ListWerkbonnenV9CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV9CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV9CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV10CompletedEventHandler(object sender, ListWerkbonnenV10CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV10CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV10CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV11CompletedEventHandler(object sender, ListWerkbonnenV11CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV11CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV11CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV12CompletedEventHandler(object sender, ListWerkbonnenV12CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV12CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV12CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV13CompletedEventHandler(object sender, ListWerkbonnenV13CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV13CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV13CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListWerkbonnenV14CompletedEventHandler(object sender, ListWerkbonnenV14CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenV14CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenV14CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Werkbon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Werkbon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetWerkbonDataCompletedEventHandler(object sender, GetWerkbonDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWerkbonDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWerkbonDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetWerkbonData_V2CompletedEventHandler(object sender, GetWerkbonData_V2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWerkbonData_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWerkbonData_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonData)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListInspectieAfwijkingNormCompletedEventHandler(object sender, ListInspectieAfwijkingNormCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInspectieAfwijkingNormCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListInspectieAfwijkingNormCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public InspectieAfwijkingNorm[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InspectieAfwijkingNorm[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListInspectieNENCompletedEventHandler(object sender, ListInspectieNENCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInspectieNENCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListInspectieNENCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public InspectieNEN[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InspectieNEN[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListControlelijstVraagAfwijkingenCompletedEventHandler(object sender, ListControlelijstVraagAfwijkingenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListControlelijstVraagAfwijkingenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListControlelijstVraagAfwijkingenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ControlelijstVraagAfwijking[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ControlelijstVraagAfwijking[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateControlelijstVraagAfwijkingen_V3CompletedEventHandler(object sender, UpdateControlelijstVraagAfwijkingen_V3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVraagAfwijkingen_V3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVraagAfwijkingen_V3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void UpdateControlelijstVraagAfwijkingen_V4CompletedEventHandler(object sender, UpdateControlelijstVraagAfwijkingen_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateControlelijstVraagAfwijkingen_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateControlelijstVraagAfwijkingen_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListControlelijstVraagAntwoordenCompletedEventHandler(object sender, ListControlelijstVraagAntwoordenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListControlelijstVraagAntwoordenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListControlelijstVraagAntwoordenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ControlelijstVraagAntwoord[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ControlelijstVraagAntwoord[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetLicenseKeyCompletedEventHandler(object sender, GetLicenseKeyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLicenseKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLicenseKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetLicenseKey_V2CompletedEventHandler(object sender, GetLicenseKey_V2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLicenseKey_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLicenseKey_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SetLicenseKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SetLicenseKey_V2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetConfiguratieCompletedEventHandler(object sender, GetConfiguratieCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetConfiguratieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetConfiguratieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Configuratie[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Configuratie[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetConfiguratie_V3CompletedEventHandler(object sender, GetConfiguratie_V3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetConfiguratie_V3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetConfiguratie_V3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Configuratie[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Configuratie[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetBarcodeWeergevenInMenuCompletedEventHandler(object sender, GetBarcodeWeergevenInMenuCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetBarcodeWeergevenInMenuCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBarcodeWeergevenInMenuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void ListComponentenCompletedEventHandler(object sender, ListComponentenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListComponentenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListComponentenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonSysteem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonSysteem[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void InsertLogBestandenCompletedEventHandler(object sender, InsertLogBestandenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertLogBestandenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertLogBestandenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void AddNoteCompletedEventHandler(object sender, AddNoteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddNoteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddNoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void InsertSpoedWerkbonnenCompletedEventHandler(object sender, InsertSpoedWerkbonnenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertSpoedWerkbonnenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertSpoedWerkbonnenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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

#pragma warning restore 1591
