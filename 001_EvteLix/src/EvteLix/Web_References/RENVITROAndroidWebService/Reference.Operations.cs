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
        
        private System.Threading.SendOrPostCallback GetAuthenticationTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterDevice_V4OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListOpmerkingenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListTaakSjablonenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListUurSoortenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListBestandenVoorWerkbonOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFotoMetThumbnailV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertBestandenV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertAfwijkingBestandenOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSpoedWerkbonnenV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNieuweTakenOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddColleagueToAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColleaguesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTeams_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchWerkbonnenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListWerkbonnenMonteurVanDeDagOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListInspectieAfwijkingenV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ListInspectieBouwlagenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListInspectieRuimtenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListAfwijkingCategorieenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListBestandenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDossierToegangOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDagplanningToegangOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBevoegdheidTijdelijkeTaakOperationCompleted;
        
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
        public event GetAuthenticationTokenCompletedEventHandler GetAuthenticationTokenCompleted;
        
        /// <remarks/>
        public event RegisterDevice_V4CompletedEventHandler RegisterDevice_V4Completed;
        
        /// <remarks/>
        public event ListOpmerkingenCompletedEventHandler ListOpmerkingenCompleted;
        
        /// <remarks/>
        public event ListTaakSjablonenCompletedEventHandler ListTaakSjablonenCompleted;
        
        /// <remarks/>
        public event ListUurSoortenCompletedEventHandler ListUurSoortenCompleted;
        
        /// <remarks/>
        public event ListBestandenVoorWerkbonCompletedEventHandler ListBestandenVoorWerkbonCompleted;
        
        /// <remarks/>
        public event InsertFotoMetThumbnailV3CompletedEventHandler InsertFotoMetThumbnailV3Completed;
        
        /// <remarks/>
        public event InsertBestandenV3CompletedEventHandler InsertBestandenV3Completed;
        
        /// <remarks/>
        public event InsertAfwijkingBestandenCompletedEventHandler InsertAfwijkingBestandenCompleted;
        
        /// <remarks/>
        public event InsertSpoedWerkbonnenV2CompletedEventHandler InsertSpoedWerkbonnenV2Completed;
        
        /// <remarks/>
        public event CreateNieuweTakenCompletedEventHandler CreateNieuweTakenCompleted;
        
        /// <remarks/>
        public event AddTaskCompletedEventHandler AddTaskCompleted;
        
        /// <remarks/>
        public event AddColleagueToAppointmentCompletedEventHandler AddColleagueToAppointmentCompleted;
        
        /// <remarks/>
        public event GetColleaguesCompletedEventHandler GetColleaguesCompleted;
        
        /// <remarks/>
        public event GetTeams_V2CompletedEventHandler GetTeams_V2Completed;
        
        /// <remarks/>
        public event SearchWerkbonnenCompletedEventHandler SearchWerkbonnenCompleted;
        
        /// <remarks/>
        public event ListWerkbonnenMonteurVanDeDagCompletedEventHandler ListWerkbonnenMonteurVanDeDagCompleted;
        
        /// <remarks/>
        public event ListInspectieAfwijkingenV2CompletedEventHandler ListInspectieAfwijkingenV2Completed;
        
        /// <remarks/>
        public event ListInspectieBouwlagenCompletedEventHandler ListInspectieBouwlagenCompleted;
        
        /// <remarks/>
        public event ListInspectieRuimtenCompletedEventHandler ListInspectieRuimtenCompleted;
        
        /// <remarks/>
        public event ListAfwijkingCategorieenCompletedEventHandler ListAfwijkingCategorieenCompleted;
        
        /// <remarks/>
        public event ListBestandenCompletedEventHandler ListBestandenCompleted;
        
        /// <remarks/>
        public event GetDossierToegangCompletedEventHandler GetDossierToegangCompleted;
        
        /// <remarks/>
        public event GetDagplanningToegangCompletedEventHandler GetDagplanningToegangCompleted;
        
        /// <remarks/>
        public event GetBevoegdheidTijdelijkeTaakCompletedEventHandler GetBevoegdheidTijdelijkeTaakCompleted;
        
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
        public void Login_V4Async(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode) {
            this.Login_V4Async(UserName, Password, DeviceId, VersionApp, VersionAndroid, VersionCode, null);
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
        public void GetAuthenticationTokenAsync(int medewerkerId, System.Nullable<int> locatieId) {
            this.GetAuthenticationTokenAsync(medewerkerId, locatieId, null);
        }
        
        /// <remarks/>
        public void GetAuthenticationTokenAsync(int medewerkerId, System.Nullable<int> locatieId, object userState) {
            if ((this.GetAuthenticationTokenOperationCompleted == null)) {
                this.GetAuthenticationTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthenticationTokenOperationCompleted);
            }
            this.InvokeAsync("GetAuthenticationToken", new object[] {
                        medewerkerId,
                        locatieId}, this.GetAuthenticationTokenOperationCompleted, userState);
        }
        
        private void OnGetAuthenticationTokenOperationCompleted(object arg) {
            if ((this.GetAuthenticationTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthenticationTokenCompleted(this, new GetAuthenticationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void RegisterDevice_V4Async(string deviceKey, string versionApp, string versionAndroid, int versionCode, int medewerkerId, string androidModel) {
            this.RegisterDevice_V4Async(deviceKey, versionApp, versionAndroid, versionCode, medewerkerId, androidModel, null);
        }
        
        /// <remarks/>
        public void RegisterDevice_V4Async(string deviceKey, string versionApp, string versionAndroid, int versionCode, int medewerkerId, string androidModel, object userState) {
            if ((this.RegisterDevice_V4OperationCompleted == null)) {
                this.RegisterDevice_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterDevice_V4OperationCompleted);
            }
            this.InvokeAsync("RegisterDevice_V4", new object[] {
                        deviceKey,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        medewerkerId,
                        androidModel}, this.RegisterDevice_V4OperationCompleted, userState);
        }
        
        private void OnRegisterDevice_V4OperationCompleted(object arg) {
            if ((this.RegisterDevice_V4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterDevice_V4Completed(this, new RegisterDevice_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void ListOpmerkingenAsync(int Medewerker, string Datum, string Versies) {
            this.ListOpmerkingenAsync(Medewerker, Datum, Versies, null);
        }
        
        /// <remarks/>
        public void ListOpmerkingenAsync(int Medewerker, string Datum, string Versies, object userState) {
            if ((this.ListOpmerkingenOperationCompleted == null)) {
                this.ListOpmerkingenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListOpmerkingenOperationCompleted);
            }
            this.InvokeAsync("ListOpmerkingen", new object[] {
                        Medewerker,
                        Datum,
                        Versies}, this.ListOpmerkingenOperationCompleted, userState);
        }
        
        private void OnListOpmerkingenOperationCompleted(object arg) {
            if ((this.ListOpmerkingenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListOpmerkingenCompleted(this, new ListOpmerkingenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void ListTaakSjablonenAsync(int Medewerker, long Versie) {
            this.ListTaakSjablonenAsync(Medewerker, Versie, null);
        }
        
        /// <remarks/>
        public void ListTaakSjablonenAsync(int Medewerker, long Versie, object userState) {
            if ((this.ListTaakSjablonenOperationCompleted == null)) {
                this.ListTaakSjablonenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListTaakSjablonenOperationCompleted);
            }
            this.InvokeAsync("ListTaakSjablonen", new object[] {
                        Medewerker,
                        Versie}, this.ListTaakSjablonenOperationCompleted, userState);
        }
        
        private void OnListTaakSjablonenOperationCompleted(object arg) {
            if ((this.ListTaakSjablonenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListTaakSjablonenCompleted(this, new ListTaakSjablonenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void ListUurSoortenAsync(int Medewerker, long Versie) {
            this.ListUurSoortenAsync(Medewerker, Versie, null);
        }
        
        /// <remarks/>
        public void ListUurSoortenAsync(int Medewerker, long Versie, object userState) {
            if ((this.ListUurSoortenOperationCompleted == null)) {
                this.ListUurSoortenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListUurSoortenOperationCompleted);
            }
            this.InvokeAsync("ListUurSoorten", new object[] {
                        Medewerker,
                        Versie}, this.ListUurSoortenOperationCompleted, userState);
        }
        
        private void OnListUurSoortenOperationCompleted(object arg) {
            if ((this.ListUurSoortenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListUurSoortenCompleted(this, new ListUurSoortenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void ListBestandenVoorWerkbonAsync(Werkbon werkbon, string bestandIds) {
            this.ListBestandenVoorWerkbonAsync(werkbon, bestandIds, null);
        }
        
        /// <remarks/>
        public void ListBestandenVoorWerkbonAsync(Werkbon werkbon, string bestandIds, object userState) {
            if ((this.ListBestandenVoorWerkbonOperationCompleted == null)) {
                this.ListBestandenVoorWerkbonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListBestandenVoorWerkbonOperationCompleted);
            }
            this.InvokeAsync("ListBestandenVoorWerkbon", new object[] {
                        werkbon,
                        bestandIds}, this.ListBestandenVoorWerkbonOperationCompleted, userState);
        }
        
        private void OnListBestandenVoorWerkbonOperationCompleted(object arg) {
            if ((this.ListBestandenVoorWerkbonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListBestandenVoorWerkbonCompleted(this, new ListBestandenVoorWerkbonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void InsertFotoMetThumbnailV3Async(Bestand[] Bestanden, int MedID, string fileGuid) {
            this.InsertFotoMetThumbnailV3Async(Bestanden, MedID, fileGuid, null);
        }
        
        /// <remarks/>
        public void InsertFotoMetThumbnailV3Async(Bestand[] Bestanden, int MedID, string fileGuid, object userState) {
            if ((this.InsertFotoMetThumbnailV3OperationCompleted == null)) {
                this.InsertFotoMetThumbnailV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFotoMetThumbnailV3OperationCompleted);
            }
            this.InvokeAsync("InsertFotoMetThumbnailV3", new object[] {
                        Bestanden,
                        MedID,
                        fileGuid}, this.InsertFotoMetThumbnailV3OperationCompleted, userState);
        }
        
        private void OnInsertFotoMetThumbnailV3OperationCompleted(object arg) {
            if ((this.InsertFotoMetThumbnailV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFotoMetThumbnailV3Completed(this, new InsertFotoMetThumbnailV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void InsertBestandenV3Async(Bestand Bestand, int MedID) {
            this.InsertBestandenV3Async(Bestand, MedID, null);
        }
        
        /// <remarks/>
        public void InsertBestandenV3Async(Bestand Bestand, int MedID, object userState) {
            if ((this.InsertBestandenV3OperationCompleted == null)) {
                this.InsertBestandenV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertBestandenV3OperationCompleted);
            }
            this.InvokeAsync("InsertBestandenV3", new object[] {
                        Bestand,
                        MedID}, this.InsertBestandenV3OperationCompleted, userState);
        }
        
        private void OnInsertBestandenV3OperationCompleted(object arg) {
            if ((this.InsertBestandenV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertBestandenV3Completed(this, new InsertBestandenV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertAfwijkingBestanden", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertAfwijkingBestanden(Bestand[] Bestanden) {
            object[] results = this.Invoke("InsertAfwijkingBestanden", new object[] {
                        Bestanden});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void InsertAfwijkingBestandenAsync(Bestand[] Bestanden) {
            this.InsertAfwijkingBestandenAsync(Bestanden, null);
        }
        
        /// <remarks/>
        public void InsertAfwijkingBestandenAsync(Bestand[] Bestanden, object userState) {
            if ((this.InsertAfwijkingBestandenOperationCompleted == null)) {
                this.InsertAfwijkingBestandenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAfwijkingBestandenOperationCompleted);
            }
            this.InvokeAsync("InsertAfwijkingBestanden", new object[] {
                        Bestanden}, this.InsertAfwijkingBestandenOperationCompleted, userState);
        }
        
        private void OnInsertAfwijkingBestandenOperationCompleted(object arg) {
            if ((this.InsertAfwijkingBestandenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertAfwijkingBestandenCompleted(this, new InsertAfwijkingBestandenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertSpoedWerkbonnenV2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSpoedWerkbonnenV2(SpoedWerkbon[] SpoedWerkbonnen) {
            object[] results = this.Invoke("InsertSpoedWerkbonnenV2", new object[] {
                        SpoedWerkbonnen});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertSpoedWerkbonnenV2Async(SpoedWerkbon[] SpoedWerkbonnen) {
            this.InsertSpoedWerkbonnenV2Async(SpoedWerkbonnen, null);
        }
        
        /// <remarks/>
        public void InsertSpoedWerkbonnenV2Async(SpoedWerkbon[] SpoedWerkbonnen, object userState) {
            if ((this.InsertSpoedWerkbonnenV2OperationCompleted == null)) {
                this.InsertSpoedWerkbonnenV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSpoedWerkbonnenV2OperationCompleted);
            }
            this.InvokeAsync("InsertSpoedWerkbonnenV2", new object[] {
                        SpoedWerkbonnen}, this.InsertSpoedWerkbonnenV2OperationCompleted, userState);
        }
        
        private void OnInsertSpoedWerkbonnenV2OperationCompleted(object arg) {
            if ((this.InsertSpoedWerkbonnenV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSpoedWerkbonnenV2Completed(this, new InsertSpoedWerkbonnenV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void CreateNieuweTakenAsync(int Medewerker, NieuweWerkbon[] Werkbonnen, bool NieuweAfspraak) {
            this.CreateNieuweTakenAsync(Medewerker, Werkbonnen, NieuweAfspraak, null);
        }
        
        /// <remarks/>
        public void CreateNieuweTakenAsync(int Medewerker, NieuweWerkbon[] Werkbonnen, bool NieuweAfspraak, object userState) {
            if ((this.CreateNieuweTakenOperationCompleted == null)) {
                this.CreateNieuweTakenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNieuweTakenOperationCompleted);
            }
            this.InvokeAsync("CreateNieuweTaken", new object[] {
                        Medewerker,
                        Werkbonnen,
                        NieuweAfspraak}, this.CreateNieuweTakenOperationCompleted, userState);
        }
        
        private void OnCreateNieuweTakenOperationCompleted(object arg) {
            if ((this.CreateNieuweTakenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNieuweTakenCompleted(this, new CreateNieuweTakenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void AddTaskAsync(int medewerkerId, int werkbonId, System.DateTime tijdstip) {
            this.AddTaskAsync(medewerkerId, werkbonId, tijdstip, null);
        }
        
        /// <remarks/>
        public void AddTaskAsync(int medewerkerId, int werkbonId, System.DateTime tijdstip, object userState) {
            if ((this.AddTaskOperationCompleted == null)) {
                this.AddTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTaskOperationCompleted);
            }
            this.InvokeAsync("AddTask", new object[] {
                        medewerkerId,
                        werkbonId,
                        tijdstip}, this.AddTaskOperationCompleted, userState);
        }
        
        private void OnAddTaskOperationCompleted(object arg) {
            if ((this.AddTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTaskCompleted(this, new AddTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void AddColleagueToAppointmentAsync(int afspraakId, System.DateTime tijdstip, int[] medewerkers) {
            this.AddColleagueToAppointmentAsync(afspraakId, tijdstip, medewerkers, null);
        }
        
        /// <remarks/>
        public void AddColleagueToAppointmentAsync(int afspraakId, System.DateTime tijdstip, int[] medewerkers, object userState) {
            if ((this.AddColleagueToAppointmentOperationCompleted == null)) {
                this.AddColleagueToAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddColleagueToAppointmentOperationCompleted);
            }
            this.InvokeAsync("AddColleagueToAppointment", new object[] {
                        afspraakId,
                        tijdstip,
                        medewerkers}, this.AddColleagueToAppointmentOperationCompleted, userState);
        }
        
        private void OnAddColleagueToAppointmentOperationCompleted(object arg) {
            if ((this.AddColleagueToAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddColleagueToAppointmentCompleted(this, new AddColleagueToAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetColleagues", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetColleagues() {
            object[] results = this.Invoke("GetColleagues", new object[0]);
            return ((Employee[])(results[0]));
        }
        
        /// <remarks/>
        public void GetColleaguesAsync() {
            this.GetColleaguesAsync(null);
        }
        
        /// <remarks/>
        public void GetColleaguesAsync(object userState) {
            if ((this.GetColleaguesOperationCompleted == null)) {
                this.GetColleaguesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColleaguesOperationCompleted);
            }
            this.InvokeAsync("GetColleagues", new object[0], this.GetColleaguesOperationCompleted, userState);
        }
        
        private void OnGetColleaguesOperationCompleted(object arg) {
            if ((this.GetColleaguesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColleaguesCompleted(this, new GetColleaguesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetTeams_V2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Team[] GetTeams_V2() {
            object[] results = this.Invoke("GetTeams_V2", new object[0]);
            return ((Team[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTeams_V2Async() {
            this.GetTeams_V2Async(null);
        }
        
        /// <remarks/>
        public void GetTeams_V2Async(object userState) {
            if ((this.GetTeams_V2OperationCompleted == null)) {
                this.GetTeams_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTeams_V2OperationCompleted);
            }
            this.InvokeAsync("GetTeams_V2", new object[0], this.GetTeams_V2OperationCompleted, userState);
        }
        
        private void OnGetTeams_V2OperationCompleted(object arg) {
            if ((this.GetTeams_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTeams_V2Completed(this, new GetTeams_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/SearchWerkbonnen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] SearchWerkbonnen(string zoekterm) {
            object[] results = this.Invoke("SearchWerkbonnen", new object[] {
                        zoekterm});
            return ((Werkbon[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchWerkbonnenAsync(string zoekterm) {
            this.SearchWerkbonnenAsync(zoekterm, null);
        }
        
        /// <remarks/>
        public void SearchWerkbonnenAsync(string zoekterm, object userState) {
            if ((this.SearchWerkbonnenOperationCompleted == null)) {
                this.SearchWerkbonnenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchWerkbonnenOperationCompleted);
            }
            this.InvokeAsync("SearchWerkbonnen", new object[] {
                        zoekterm}, this.SearchWerkbonnenOperationCompleted, userState);
        }
        
        private void OnSearchWerkbonnenOperationCompleted(object arg) {
            if ((this.SearchWerkbonnenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchWerkbonnenCompleted(this, new SearchWerkbonnenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void ListWerkbonnenMonteurVanDeDagAsync(int Medewerker, System.DateTime Datum) {
            this.ListWerkbonnenMonteurVanDeDagAsync(Medewerker, Datum, null);
        }
        
        /// <remarks/>
        public void ListWerkbonnenMonteurVanDeDagAsync(int Medewerker, System.DateTime Datum, object userState) {
            if ((this.ListWerkbonnenMonteurVanDeDagOperationCompleted == null)) {
                this.ListWerkbonnenMonteurVanDeDagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenMonteurVanDeDagOperationCompleted);
            }
            this.InvokeAsync("ListWerkbonnenMonteurVanDeDag", new object[] {
                        Medewerker,
                        Datum}, this.ListWerkbonnenMonteurVanDeDagOperationCompleted, userState);
        }
        
        private void OnListWerkbonnenMonteurVanDeDagOperationCompleted(object arg) {
            if ((this.ListWerkbonnenMonteurVanDeDagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenMonteurVanDeDagCompleted(this, new ListWerkbonnenMonteurVanDeDagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieAfwijkingenV2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieAfwijking[] ListInspectieAfwijkingenV2() {
            object[] results = this.Invoke("ListInspectieAfwijkingenV2", new object[0]);
            return ((InspectieAfwijking[])(results[0]));
        }
        
        /// <remarks/>
        public void ListInspectieAfwijkingenV2Async() {
            this.ListInspectieAfwijkingenV2Async(null);
        }
        
        /// <remarks/>
        public void ListInspectieAfwijkingenV2Async(object userState) {
            if ((this.ListInspectieAfwijkingenV2OperationCompleted == null)) {
                this.ListInspectieAfwijkingenV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInspectieAfwijkingenV2OperationCompleted);
            }
            this.InvokeAsync("ListInspectieAfwijkingenV2", new object[0], this.ListInspectieAfwijkingenV2OperationCompleted, userState);
        }
        
        private void OnListInspectieAfwijkingenV2OperationCompleted(object arg) {
            if ((this.ListInspectieAfwijkingenV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListInspectieAfwijkingenV2Completed(this, new ListInspectieAfwijkingenV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieBouwlagen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieBouwlaag[] ListInspectieBouwlagen(long Versie) {
            object[] results = this.Invoke("ListInspectieBouwlagen", new object[] {
                        Versie});
            return ((InspectieBouwlaag[])(results[0]));
        }
        
        /// <remarks/>
        public void ListInspectieBouwlagenAsync(long Versie) {
            this.ListInspectieBouwlagenAsync(Versie, null);
        }
        
        /// <remarks/>
        public void ListInspectieBouwlagenAsync(long Versie, object userState) {
            if ((this.ListInspectieBouwlagenOperationCompleted == null)) {
                this.ListInspectieBouwlagenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInspectieBouwlagenOperationCompleted);
            }
            this.InvokeAsync("ListInspectieBouwlagen", new object[] {
                        Versie}, this.ListInspectieBouwlagenOperationCompleted, userState);
        }
        
        private void OnListInspectieBouwlagenOperationCompleted(object arg) {
            if ((this.ListInspectieBouwlagenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListInspectieBouwlagenCompleted(this, new ListInspectieBouwlagenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieRuimten", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieRuimte[] ListInspectieRuimten(long Versie) {
            object[] results = this.Invoke("ListInspectieRuimten", new object[] {
                        Versie});
            return ((InspectieRuimte[])(results[0]));
        }
        
        /// <remarks/>
        public void ListInspectieRuimtenAsync(long Versie) {
            this.ListInspectieRuimtenAsync(Versie, null);
        }
        
        /// <remarks/>
        public void ListInspectieRuimtenAsync(long Versie, object userState) {
            if ((this.ListInspectieRuimtenOperationCompleted == null)) {
                this.ListInspectieRuimtenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInspectieRuimtenOperationCompleted);
            }
            this.InvokeAsync("ListInspectieRuimten", new object[] {
                        Versie}, this.ListInspectieRuimtenOperationCompleted, userState);
        }
        
        private void OnListInspectieRuimtenOperationCompleted(object arg) {
            if ((this.ListInspectieRuimtenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListInspectieRuimtenCompleted(this, new ListInspectieRuimtenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListAfwijkingCategorieen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AfwijkingCategorie[] ListAfwijkingCategorieen() {
            object[] results = this.Invoke("ListAfwijkingCategorieen", new object[0]);
            return ((AfwijkingCategorie[])(results[0]));
        }
        
        /// <remarks/>
        public void ListAfwijkingCategorieenAsync() {
            this.ListAfwijkingCategorieenAsync(null);
        }
        
        /// <remarks/>
        public void ListAfwijkingCategorieenAsync(object userState) {
            if ((this.ListAfwijkingCategorieenOperationCompleted == null)) {
                this.ListAfwijkingCategorieenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListAfwijkingCategorieenOperationCompleted);
            }
            this.InvokeAsync("ListAfwijkingCategorieen", new object[0], this.ListAfwijkingCategorieenOperationCompleted, userState);
        }
        
        private void OnListAfwijkingCategorieenOperationCompleted(object arg) {
            if ((this.ListAfwijkingCategorieenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListAfwijkingCategorieenCompleted(this, new ListAfwijkingCategorieenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieAfwijkingNorm", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieAfwijkingNorm[] ListInspectieAfwijkingNorm() {
            object[] results = this.Invoke("ListInspectieAfwijkingNorm", new object[0]);
            return ((InspectieAfwijkingNorm[])(results[0]));
        }
        
        /// <remarks/>
        public void ListInspectieAfwijkingNormAsync() {
            this.ListInspectieAfwijkingNormAsync(null);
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
        public void ListBestandenAsync(Werkbon[] Werkbonnen, int Nummer, string bestandIds) {
            this.ListBestandenAsync(Werkbonnen, Nummer, bestandIds, null);
        }
        
        /// <remarks/>
        public void ListBestandenAsync(Werkbon[] Werkbonnen, int Nummer, string bestandIds, object userState) {
            if ((this.ListBestandenOperationCompleted == null)) {
                this.ListBestandenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListBestandenOperationCompleted);
            }
            this.InvokeAsync("ListBestanden", new object[] {
                        Werkbonnen,
                        Nummer,
                        bestandIds}, this.ListBestandenOperationCompleted, userState);
        }
        
        private void OnListBestandenOperationCompleted(object arg) {
            if ((this.ListBestandenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListBestandenCompleted(this, new ListBestandenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetDossierToegang", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDossierToegang(int Medewerker) {
            object[] results = this.Invoke("GetDossierToegang", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDossierToegangAsync(int Medewerker) {
            this.GetDossierToegangAsync(Medewerker, null);
        }
        
        /// <remarks/>
        public void GetDossierToegangAsync(int Medewerker, object userState) {
            if ((this.GetDossierToegangOperationCompleted == null)) {
                this.GetDossierToegangOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDossierToegangOperationCompleted);
            }
            this.InvokeAsync("GetDossierToegang", new object[] {
                        Medewerker}, this.GetDossierToegangOperationCompleted, userState);
        }
        
        private void OnGetDossierToegangOperationCompleted(object arg) {
            if ((this.GetDossierToegangCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDossierToegangCompleted(this, new GetDossierToegangCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetDagplanningToegang", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDagplanningToegang(int Medewerker) {
            object[] results = this.Invoke("GetDagplanningToegang", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDagplanningToegangAsync(int Medewerker) {
            this.GetDagplanningToegangAsync(Medewerker, null);
        }
        
        /// <remarks/>
        public void GetDagplanningToegangAsync(int Medewerker, object userState) {
            if ((this.GetDagplanningToegangOperationCompleted == null)) {
                this.GetDagplanningToegangOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDagplanningToegangOperationCompleted);
            }
            this.InvokeAsync("GetDagplanningToegang", new object[] {
                        Medewerker}, this.GetDagplanningToegangOperationCompleted, userState);
        }
        
        private void OnGetDagplanningToegangOperationCompleted(object arg) {
            if ((this.GetDagplanningToegangCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDagplanningToegangCompleted(this, new GetDagplanningToegangCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetBevoegdheidTijdelijkeTaak", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBevoegdheidTijdelijkeTaak(int Medewerker) {
            object[] results = this.Invoke("GetBevoegdheidTijdelijkeTaak", new object[] {
                        Medewerker});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetBevoegdheidTijdelijkeTaakAsync(int Medewerker) {
            this.GetBevoegdheidTijdelijkeTaakAsync(Medewerker, null);
        }
        
        /// <remarks/>
        public void GetBevoegdheidTijdelijkeTaakAsync(int Medewerker, object userState) {
            if ((this.GetBevoegdheidTijdelijkeTaakOperationCompleted == null)) {
                this.GetBevoegdheidTijdelijkeTaakOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBevoegdheidTijdelijkeTaakOperationCompleted);
            }
            this.InvokeAsync("GetBevoegdheidTijdelijkeTaak", new object[] {
                        Medewerker}, this.GetBevoegdheidTijdelijkeTaakOperationCompleted, userState);
        }
        
        private void OnGetBevoegdheidTijdelijkeTaakOperationCompleted(object arg) {
            if ((this.GetBevoegdheidTijdelijkeTaakCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBevoegdheidTijdelijkeTaakCompleted(this, new GetBevoegdheidTijdelijkeTaakCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
    public delegate void GetAuthenticationTokenCompletedEventHandler(object sender, GetAuthenticationTokenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAuthenticationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAuthenticationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AuthenticationToken Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthenticationToken)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void RegisterDevice_V4CompletedEventHandler(object sender, RegisterDevice_V4CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterDevice_V4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterDevice_V4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void ListOpmerkingenCompletedEventHandler(object sender, ListOpmerkingenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListOpmerkingenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListOpmerkingenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Opmerking[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Opmerking[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListTaakSjablonenCompletedEventHandler(object sender, ListTaakSjablonenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListTaakSjablonenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListTaakSjablonenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public TaakSjabloon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TaakSjabloon[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListUurSoortenCompletedEventHandler(object sender, ListUurSoortenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListUurSoortenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListUurSoortenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UurSoort[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UurSoort[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListBestandenVoorWerkbonCompletedEventHandler(object sender, ListBestandenVoorWerkbonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListBestandenVoorWerkbonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListBestandenVoorWerkbonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Bestand[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Bestand[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void InsertFotoMetThumbnailV3CompletedEventHandler(object sender, InsertFotoMetThumbnailV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertFotoMetThumbnailV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertFotoMetThumbnailV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void InsertBestandenV3CompletedEventHandler(object sender, InsertBestandenV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertBestandenV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertBestandenV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void InsertAfwijkingBestandenCompletedEventHandler(object sender, InsertAfwijkingBestandenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertAfwijkingBestandenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertAfwijkingBestandenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void InsertSpoedWerkbonnenV2CompletedEventHandler(object sender, InsertSpoedWerkbonnenV2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InsertSpoedWerkbonnenV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InsertSpoedWerkbonnenV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void CreateNieuweTakenCompletedEventHandler(object sender, CreateNieuweTakenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateNieuweTakenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateNieuweTakenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void AddTaskCompletedEventHandler(object sender, AddTaskCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void AddColleagueToAppointmentCompletedEventHandler(object sender, AddColleagueToAppointmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddColleagueToAppointmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddColleagueToAppointmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetColleaguesCompletedEventHandler(object sender, GetColleaguesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetColleaguesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetColleaguesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Employee[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Employee[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetTeams_V2CompletedEventHandler(object sender, GetTeams_V2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetTeams_V2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTeams_V2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Team[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Team[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SearchWerkbonnenCompletedEventHandler(object sender, SearchWerkbonnenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchWerkbonnenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchWerkbonnenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void ListWerkbonnenMonteurVanDeDagCompletedEventHandler(object sender, ListWerkbonnenMonteurVanDeDagCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListWerkbonnenMonteurVanDeDagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListWerkbonnenMonteurVanDeDagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WerkbonBasis[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WerkbonBasis[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListInspectieAfwijkingenV2CompletedEventHandler(object sender, ListInspectieAfwijkingenV2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInspectieAfwijkingenV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListInspectieAfwijkingenV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public InspectieAfwijking[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InspectieAfwijking[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListInspectieBouwlagenCompletedEventHandler(object sender, ListInspectieBouwlagenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInspectieBouwlagenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListInspectieBouwlagenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public InspectieBouwlaag[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InspectieBouwlaag[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListInspectieRuimtenCompletedEventHandler(object sender, ListInspectieRuimtenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInspectieRuimtenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListInspectieRuimtenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public InspectieRuimte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InspectieRuimte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListAfwijkingCategorieenCompletedEventHandler(object sender, ListAfwijkingCategorieenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListAfwijkingCategorieenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListAfwijkingCategorieenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AfwijkingCategorie[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AfwijkingCategorie[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void ListBestandenCompletedEventHandler(object sender, ListBestandenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListBestandenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListBestandenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Bestand[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Bestand[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetDossierToegangCompletedEventHandler(object sender, GetDossierToegangCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDossierToegangCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDossierToegangCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetDagplanningToegangCompletedEventHandler(object sender, GetDagplanningToegangCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDagplanningToegangCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDagplanningToegangCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public delegate void GetBevoegdheidTijdelijkeTaakCompletedEventHandler(object sender, GetBevoegdheidTijdelijkeTaakCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetBevoegdheidTijdelijkeTaakCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBevoegdheidTijdelijkeTaakCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
