#pragma warning disable 1591

namespace EvteLix.RENVITROAndroidWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Webservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call with an empty parameter array, because the operation takes no request
        /// values. The userState object travels unchanged to the completion event so callers can
        /// tell concurrent calls apart. It is also the key the base class uses for CancelAsync, and
        /// the base class rejects a non-null userState that matches a call still pending.
        /// </summary>
        public void ListInspectieAfwijkingNormAsync(object userState) {
            // The delegate is built only on the first asynchronous call of this operation and then
            // kept in the field, so later calls reuse the same instance instead of allocating one
            // per request.
            if ((this.ListInspectieAfwijkingNormOperationCompleted == null)) {
                this.ListInspectieAfwijkingNormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInspectieAfwijkingNormOperationCompleted);
            }
            // The string must match the name of a method on this class that carries a
            // SoapDocumentMethodAttribute. The base class reads that attribute to find the SOAP
            // action and message shape, so renaming only the method or only the string fails at
            // run time.
            this.InvokeAsync("ListInspectieAfwijkingNorm", new object[0], this.ListInspectieAfwijkingNormOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class once the reply, a failure or a cancellation is known. It is
        /// posted through the synchronization context captured when InvokeAsync started, so in a UI
        /// application it runs on the thread that began the call.
        /// </summary>
        private void OnListInspectieAfwijkingNormOperationCompleted(object arg) {
            // With no subscribers the outcome, including any error, is dropped without notice. The
            // null check avoids raising an event that has no handlers.
            if ((this.ListInspectieAfwijkingNormCompleted != null)) {
                // The cast holds because callbacks registered through InvokeAsync receive
                // InvokeCompletedEventArgs from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the reply values in the same order as the blocking method's
                // results array. Error and Cancelled tell the handler whether those values are
                // usable before it reads them.
                this.ListInspectieAfwijkingNormCompleted(this, new ListInspectieAfwijkingNormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation in the request namespace, with one child element per C# parameter. The
        /// response is unwrapped into an array whose first element is the return value. The first
        /// attribute argument is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListInspectieNEN", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectieNEN[] ListInspectieNEN() {
            // Invoke blocks until the HTTP response has been read and deserialized. A SOAP fault
            // from the server surfaces as a SoapException and a transport failure as a
            // WebException, so callers of the blocking form must expect both.
            object[] results = this.Invoke("ListInspectieNEN", new object[0]);
            // results[0] is the deserialized return value. The cast only changes the static type,
            // so an empty list arrives as whatever array the serializer built from the reply.
            return ((InspectieNEN[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Such calls cannot be singled out for
        /// CancelAsync, and any number of them may be pending at the same time.
        /// </summary>
        public void ListInspectieNENAsync() {
            this.ListInspectieNENAsync(null);
        }
        
        /// <summary>
        /// Same sequence as the other asynchronous starters: ensure the callback exists, then hand
        /// the operation name, the empty argument list, the callback and userState to InvokeAsync,
        /// which returns at once.
        /// </summary>
        public void ListInspectieNENAsync(object userState) {
            if ((this.ListInspectieNENOperationCompleted == null)) {
                this.ListInspectieNENOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInspectieNENOperationCompleted);
            }
            this.InvokeAsync("ListInspectieNEN", new object[0], this.ListInspectieNENOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListInspectieNENCompleted with the proxy itself as sender, so one handler
        /// attached to several proxies can still tell which one finished.
        /// </summary>
        private void OnListInspectieNENOperationCompleted(object arg) {
            if ((this.ListInspectieNENCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListInspectieNENCompleted(this, new ListInspectieNENCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the whole Werkbon array in a single request as one wrapped parameter. The server
        /// returns the ControlelijstVraagAfwijking records as one array rather than one reply per
        /// Werkbon.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListControlelijstVraagAfwijkingen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ControlelijstVraagAfwijking[] ListControlelijstVraagAfwijkingen(Werkbon[] Werkbonnen) {
            // The serializer maps the values in this array to the method's parameters by position,
            // so their order must follow the signature. Here there is exactly one element.
            object[] results = this.Invoke("ListControlelijstVraagAfwijkingen", new object[] {
                        Werkbonnen});
            return ((ControlelijstVraagAfwijking[])(results[0]));
        }
        
        public void ListControlelijstVraagAfwijkingenAsync(Werkbon[] Werkbonnen) {
            this.ListControlelijstVraagAfwijkingenAsync(Werkbonnen, null);
        }
        
        /// <summary>
        /// Whatever the caller passed as Werkbonnen is handed to InvokeAsync when the call is
        /// started.
        /// </summary>
        public void ListControlelijstVraagAfwijkingenAsync(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListControlelijstVraagAfwijkingenOperationCompleted == null)) {
                this.ListControlelijstVraagAfwijkingenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListControlelijstVraagAfwijkingenOperationCompleted);
            }
            this.InvokeAsync("ListControlelijstVraagAfwijkingen", new object[] {
                        Werkbonnen}, this.ListControlelijstVraagAfwijkingenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for the Werkbon-based deviation list. Subscribers receive the array through
        /// the typed args object, and should check Error first.
        /// </summary>
        private void OnListControlelijstVraagAfwijkingenOperationCompleted(object arg) {
            if ((this.ListControlelijstVraagAfwijkingenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListControlelijstVraagAfwijkingenCompleted(this, new ListControlelijstVraagAfwijkingenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The int result is unboxed from results[0]. The _V3 and _V4 variants have identical C#
        /// signatures and differ only in operation name and SOAP action, so the choice between them
        /// only decides which server operation receives the record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/UpdateControlelijstVraagAfwijkingen_V3", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateControlelijstVraagAfwijkingen_V3(ControlelijstVraagAfwijking ControlelijstVraagAfwijking) {
            // One ControlelijstVraagAfwijking object is serialized as the single child of the
            // wrapped request element.
            object[] results = this.Invoke("UpdateControlelijstVraagAfwijkingen_V3", new object[] {
                        ControlelijstVraagAfwijking});
            return ((int)(results[0]));
        }
        
        public void UpdateControlelijstVraagAfwijkingen_V3Async(ControlelijstVraagAfwijking ControlelijstVraagAfwijking) {
            this.UpdateControlelijstVraagAfwijkingen_V3Async(ControlelijstVraagAfwijking, null);
        }
        
        /// <summary>
        /// Keeps a callback field separate from the _V4 variant, so completions of the two versions
        /// raise their own events and never mix.
        /// </summary>
        public void UpdateControlelijstVraagAfwijkingen_V3Async(ControlelijstVraagAfwijking ControlelijstVraagAfwijking, object userState) {
            if ((this.UpdateControlelijstVraagAfwijkingen_V3OperationCompleted == null)) {
                this.UpdateControlelijstVraagAfwijkingen_V3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVraagAfwijkingen_V3OperationCompleted);
            }
            this.InvokeAsync("UpdateControlelijstVraagAfwijkingen_V3", new object[] {
                        ControlelijstVraagAfwijking}, this.UpdateControlelijstVraagAfwijkingen_V3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per started call. If several _V3 calls are pending, handlers match each
        /// result to its request only through UserState.
        /// </summary>
        private void OnUpdateControlelijstVraagAfwijkingen_V3OperationCompleted(object arg) {
            if ((this.UpdateControlelijstVraagAfwijkingen_V3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVraagAfwijkingen_V3Completed(this, new UpdateControlelijstVraagAfwijkingen_V3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as the _V3 operation above. Only the action name and operation string
        /// differ, so changes to the record type affect both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/UpdateControlelijstVraagAfwijkingen_V4", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateControlelijstVraagAfwijkingen_V4(ControlelijstVraagAfwijking ControlelijstVraagAfwijking) {
            // The operation name here and the one in the attribute must stay in step with the
            // method name, as with every operation in this class.
            object[] results = this.Invoke("UpdateControlelijstVraagAfwijkingen_V4", new object[] {
                        ControlelijstVraagAfwijking});
            return ((int)(results[0]));
        }
        
        public void UpdateControlelijstVraagAfwijkingen_V4Async(ControlelijstVraagAfwijking ControlelijstVraagAfwijking) {
            this.UpdateControlelijstVraagAfwijkingen_V4Async(ControlelijstVraagAfwijking, null);
        }
        
        /// <summary>
        /// Asynchronous form of the _V4 update. It returns before the server answers, and the int
        /// arrives through the completed event.
        /// </summary>
        public void UpdateControlelijstVraagAfwijkingen_V4Async(ControlelijstVraagAfwijking ControlelijstVraagAfwijking, object userState) {
            if ((this.UpdateControlelijstVraagAfwijkingen_V4OperationCompleted == null)) {
                this.UpdateControlelijstVraagAfwijkingen_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVraagAfwijkingen_V4OperationCompleted);
            }
            this.InvokeAsync("UpdateControlelijstVraagAfwijkingen_V4", new object[] {
                        ControlelijstVraagAfwijking}, this.UpdateControlelijstVraagAfwijkingen_V4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the _V4 outcome unchanged. This handler does not interpret the int result; that
        /// is up to subscribers.
        /// </summary>
        private void OnUpdateControlelijstVraagAfwijkingen_V4OperationCompleted(object arg) {
            if ((this.UpdateControlelijstVraagAfwijkingen_V4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVraagAfwijkingen_V4Completed(this, new UpdateControlelijstVraagAfwijkingen_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same Werkbon array input as the deviation list but returns
        /// ControlelijstVraagAntwoord records, so the two calls can be made with one array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListControlelijstVraagAntwoorden", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ControlelijstVraagAntwoord[] ListControlelijstVraagAntwoorden(Werkbon[] Werkbonnen) {
            // Positional argument list with a single element, matching the one parameter.
            object[] results = this.Invoke("ListControlelijstVraagAntwoorden", new object[] {
                        Werkbonnen});
            return ((ControlelijstVraagAntwoord[])(results[0]));
        }
        
        public void ListControlelijstVraagAntwoordenAsync(Werkbon[] Werkbonnen) {
            this.ListControlelijstVraagAntwoordenAsync(Werkbonnen, null);
        }
        
        /// <summary>
        /// Reuses the stored callback on every call after the first, following the same lazy
        /// pattern as the other operations.
        /// </summary>
        public void ListControlelijstVraagAntwoordenAsync(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListControlelijstVraagAntwoordenOperationCompleted == null)) {
                this.ListControlelijstVraagAntwoordenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListControlelijstVraagAntwoordenOperationCompleted);
            }
            this.InvokeAsync("ListControlelijstVraagAntwoorden", new object[] {
                        Werkbonnen}, this.ListControlelijstVraagAntwoordenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the answer list to ListControlelijstVraagAntwoordenCompleted subscribers, with the
        /// error and cancel state attached.
        /// </summary>
        private void OnListControlelijstVraagAntwoordenOperationCompleted(object arg) {
            if ((this.ListControlelijstVraagAntwoordenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListControlelijstVraagAntwoordenCompleted(this, new ListControlelijstVraagAntwoordenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// In wrapped style the C# parameter name becomes the XML child element name, so renaming
        /// DeviceId changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetLicenseKey", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLicenseKey(string DeviceId) {
            // A single string argument. It is serialized as text inside its element.
            object[] results = this.Invoke("GetLicenseKey", new object[] {
                        DeviceId});
            // The key comes back as a string and is returned as is. This method does not check or
            // transform it.
            return ((string)(results[0]));
        }
        
        public void GetLicenseKeyAsync(string DeviceId) {
            this.GetLicenseKeyAsync(DeviceId, null);
        }
        
        /// <summary>
        /// The asynchronous license-key request. Its result is read from the completed event's args
        /// rather than returned.
        /// </summary>
        public void GetLicenseKeyAsync(string DeviceId, object userState) {
            if ((this.GetLicenseKeyOperationCompleted == null)) {
                this.GetLicenseKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseKeyOperationCompleted);
            }
            this.InvokeAsync("GetLicenseKey", new object[] {
                        DeviceId}, this.GetLicenseKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetLicenseKeyCompleted subscribers get the key string inside the typed args, together
        /// with error, cancel and user-state information.
        /// </summary>
        private void OnGetLicenseKeyOperationCompleted(object arg) {
            if ((this.GetLicenseKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseKeyCompleted(this, new GetLicenseKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses androidId as the request element name, unlike DeviceId in the first version. Each
        /// method's parameter name has to match the spelling its server operation expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetLicenseKey_V2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLicenseKey_V2(string androidId) {
            object[] results = this.Invoke("GetLicenseKey_V2", new object[] {
                        androidId});
            return ((string)(results[0]));
        }
        
        public void GetLicenseKey_V2Async(string androidId) {
            this.GetLicenseKey_V2Async(androidId, null);
        }
        
        /// <summary>
        /// The androidId value is passed to InvokeAsync when the call is started.
        /// </summary>
        public void GetLicenseKey_V2Async(string androidId, object userState) {
            if ((this.GetLicenseKey_V2OperationCompleted == null)) {
                this.GetLicenseKey_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseKey_V2OperationCompleted);
            }
            this.InvokeAsync("GetLicenseKey_V2", new object[] {
                        androidId}, this.GetLicenseKey_V2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for the _V2 key lookup. Like the others, it does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnGetLicenseKey_V2OperationCompleted(object arg) {
            if ((this.GetLicenseKey_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseKey_V2Completed(this, new GetLicenseKey_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing. Invoke still blocks until the server replies and still throws on a
        /// fault, so success is known only from the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/SetLicenseKey", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLicenseKey(string DeviceId, string LicenseKey) {
            // The results array from Invoke is discarded because the operation defines no return
            // value. The two arguments are given in the same order as the method's parameters.
            this.Invoke("SetLicenseKey", new object[] {
                        DeviceId,
                        LicenseKey});
        }
        
        public void SetLicenseKeyAsync(string DeviceId, string LicenseKey) {
            this.SetLicenseKeyAsync(DeviceId, LicenseKey, null);
        }
        
        /// <summary>
        /// The stored callback is created on first use, and DeviceId and LicenseKey are passed in
        /// signature order.
        /// </summary>
        public void SetLicenseKeyAsync(string DeviceId, string LicenseKey, object userState) {
            if ((this.SetLicenseKeyOperationCompleted == null)) {
                this.SetLicenseKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLicenseKeyOperationCompleted);
            }
            this.InvokeAsync("SetLicenseKey", new object[] {
                        DeviceId,
                        LicenseKey}, this.SetLicenseKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because there is no result value, the plain AsyncCompletedEventArgs is used. Handlers
        /// must read Error to find out whether the call failed.
        /// </summary>
        private void OnSetLicenseKeyOperationCompleted(object arg) {
            if ((this.SetLicenseKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetLicenseKeyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter names androidId and LlicenseKey are used exactly as written for the
        /// request element names, so they must keep the spelling the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/SetLicenseKey_V2", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLicenseKey_V2(string androidId, string LlicenseKey) {
            this.Invoke("SetLicenseKey_V2", new object[] {
                        androidId,
                        LlicenseKey});
        }
        
        public void SetLicenseKey_V2Async(string androidId, string LlicenseKey) {
            this.SetLicenseKey_V2Async(androidId, LlicenseKey, null);
        }
        
        /// <summary>
        /// Asynchronous form of the _V2 setter. Its outcome is reported only through
        /// SetLicenseKey_V2Completed.
        /// </summary>
        public void SetLicenseKey_V2Async(string androidId, string LlicenseKey, object userState) {
            if ((this.SetLicenseKey_V2OperationCompleted == null)) {
                this.SetLicenseKey_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLicenseKey_V2OperationCompleted);
            }
            this.InvokeAsync("SetLicenseKey_V2", new object[] {
                        androidId,
                        LlicenseKey}, this.SetLicenseKey_V2OperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the first setter, only error, cancellation and user state reach subscribers; no
        /// result is carried.
        /// </summary>
        private void OnSetLicenseKey_V2OperationCompleted(object arg) {
            if ((this.SetLicenseKey_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetLicenseKey_V2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Versie is a long and is serialized as an xsd:long element. The method returns the
        /// Configuratie array the server sends for that value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetConfiguratie", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Configuratie[] GetConfiguratie(long Versie) {
            object[] results = this.Invoke("GetConfiguratie", new object[] {
                        Versie});
            return ((Configuratie[])(results[0]));
        }
        
        public void GetConfiguratieAsync(long Versie) {
            this.GetConfiguratieAsync(Versie, null);
        }
        
        /// <summary>
        /// The Versie value is boxed into the argument array and passed to InvokeAsync when the
        /// call is started.
        /// </summary>
        public void GetConfiguratieAsync(long Versie, object userState) {
            if ((this.GetConfiguratieOperationCompleted == null)) {
                this.GetConfiguratieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfiguratieOperationCompleted);
            }
            this.InvokeAsync("GetConfiguratie", new object[] {
                        Versie}, this.GetConfiguratieOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetConfiguratieCompleted receives the Configuratie array through its typed args.
        /// </summary>
        private void OnGetConfiguratieOperationCompleted(object arg) {
            if ((this.GetConfiguratieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfiguratieCompleted(this, new GetConfiguratieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes Medewerker before Versie. Both the parameter list and the object array below must
        /// keep that order, because values are matched to parameters by position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetConfiguratie_V3", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Configuratie[] GetConfiguratie_V3(int Medewerker, long Versie) {
            // Both arguments are boxed into the array in signature order: the int first, then the
            // long.
            object[] results = this.Invoke("GetConfiguratie_V3", new object[] {
                        Medewerker,
                        Versie});
            return ((Configuratie[])(results[0]));
        }
        
        public void GetConfiguratie_V3Async(int Medewerker, long Versie) {
            this.GetConfiguratie_V3Async(Medewerker, Versie, null);
        }
        
        /// <summary>
        /// The asynchronous _V3 configuration fetch. It has its own callback field and event,
        /// separate from the unversioned GetConfiguratie.
        /// </summary>
        public void GetConfiguratie_V3Async(int Medewerker, long Versie, object userState) {
            if ((this.GetConfiguratie_V3OperationCompleted == null)) {
                this.GetConfiguratie_V3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfiguratie_V3OperationCompleted);
            }
            this.InvokeAsync("GetConfiguratie_V3", new object[] {
                        Medewerker,
                        Versie}, this.GetConfiguratie_V3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the _V3 Configuratie array to its own event, so subscribers of the unversioned
        /// event do not see these results.
        /// </summary>
        private void OnGetConfiguratie_V3OperationCompleted(object arg) {
            if ((this.GetConfiguratie_V3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfiguratie_V3Completed(this, new GetConfiguratie_V3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No parameters, so the wrapped request element is empty. The bool result is unboxed from
        /// results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/GetBarcodeWeergevenInMenu", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBarcodeWeergevenInMenu() {
            object[] results = this.Invoke("GetBarcodeWeergevenInMenu", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void GetBarcodeWeergevenInMenuAsync() {
            this.GetBarcodeWeergevenInMenuAsync(null);
        }
        
        /// <summary>
        /// Starts the parameterless call; it carries only userState along with the shared callback
        /// pattern.
        /// </summary>
        public void GetBarcodeWeergevenInMenuAsync(object userState) {
            if ((this.GetBarcodeWeergevenInMenuOperationCompleted == null)) {
                this.GetBarcodeWeergevenInMenuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBarcodeWeergevenInMenuOperationCompleted);
            }
            this.InvokeAsync("GetBarcodeWeergevenInMenu", new object[0], this.GetBarcodeWeergevenInMenuOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetBarcodeWeergevenInMenuCompleted handlers receive the bool through the typed args once
        /// the reply is in.
        /// </summary>
        private void OnGetBarcodeWeergevenInMenuOperationCompleted(object arg) {
            if ((this.GetBarcodeWeergevenInMenuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBarcodeWeergevenInMenuCompleted(this, new GetBarcodeWeergevenInMenuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a Werkbon array and gets back WerkbonSysteem records, in the same shape as the
        /// other Werkbon-based list calls in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/ListComponenten", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonSysteem[] ListComponenten(Werkbon[] Werkbonnen) {
            object[] results = this.Invoke("ListComponenten", new object[] {
                        Werkbonnen});
            return ((WerkbonSysteem[])(results[0]));
        }
        
        public void ListComponentenAsync(Werkbon[] Werkbonnen) {
            this.ListComponentenAsync(Werkbonnen, null);
        }
        
        /// <summary>
        /// Reuses the one stored callback for every ListComponenten call made through this proxy
        /// instance.
        /// </summary>
        public void ListComponentenAsync(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListComponentenOperationCompleted == null)) {
                this.ListComponentenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListComponentenOperationCompleted);
            }
            this.InvokeAsync("ListComponenten", new object[] {
                        Werkbonnen}, this.ListComponentenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListComponentenCompleted with the returned WerkbonSysteem array and the call's
        /// userState.
        /// </summary>
        private void OnListComponentenOperationCompleted(object arg) {
            if ((this.ListComponentenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListComponentenCompleted(this, new ListComponentenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six wrapped parameters. UserName and Password travel as ordinary body elements, separate
        /// from any Credentials set on the base class. IsLast and the long VerzendDatum are passed
        /// through unchanged for the server to interpret.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertLogBestanden", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertLogBestanden(Bestand[] Bestanden, int MedewerkerID, long VerzendDatum, string UserName, string Password, bool IsLast) {
            // The array order Bestanden, MedewerkerID, VerzendDatum, UserName, Password, IsLast
            // must mirror the signature exactly. Swapping two values of the same type, such as the
            // two strings, would not be caught at compile time.
            object[] results = this.Invoke("InsertLogBestanden", new object[] {
                        Bestanden,
                        MedewerkerID,
                        VerzendDatum,
                        UserName,
                        Password,
                        IsLast});
            return ((bool)(results[0]));
        }
        
        public void InsertLogBestandenAsync(Bestand[] Bestanden, int MedewerkerID, long VerzendDatum, string UserName, string Password, bool IsLast) {
            this.InsertLogBestandenAsync(Bestanden, MedewerkerID, VerzendDatum, UserName, Password, IsLast, null);
        }
        
        /// <summary>
        /// Builds the same six-element array as the blocking form. Any change to the parameter list
        /// has to be made here and in the overload above in the same way.
        /// </summary>
        public void InsertLogBestandenAsync(Bestand[] Bestanden, int MedewerkerID, long VerzendDatum, string UserName, string Password, bool IsLast, object userState) {
            if ((this.InsertLogBestandenOperationCompleted == null)) {
                this.InsertLogBestandenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLogBestandenOperationCompleted);
            }
            this.InvokeAsync("InsertLogBestanden", new object[] {
                        Bestanden,
                        MedewerkerID,
                        VerzendDatum,
                        UserName,
                        Password,
                        IsLast}, this.InsertLogBestandenOperationCompleted, userState);
        }
        
        /// <summary>
        /// InsertLogBestandenCompleted receives the server's bool reply through the typed args.
        /// </summary>
        private void OnInsertLogBestandenOperationCompleted(object arg) {
            if ((this.InsertLogBestandenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLogBestandenCompleted(this, new InsertLogBestandenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// notitieDatum is serialized as an xsd:dateTime, and its Kind decides whether a time-zone
        /// offset or Z is written. That changes how the server reads the moment. The three ids are
        /// plain ints.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/AddNote", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNote(int medewerkerId, int projectleiderId, int werkbonId, System.DateTime notitieDatum, string notitieText) {
            // Five positional values in signature order. The three int ids sit next to each other,
            // so a wrong order would compile and silently send the wrong ids.
            object[] results = this.Invoke("AddNote", new object[] {
                        medewerkerId,
                        projectleiderId,
                        werkbonId,
                        notitieDatum,
                        notitieText});
            return ((bool)(results[0]));
        }
        
        public void AddNoteAsync(int medewerkerId, int projectleiderId, int werkbonId, System.DateTime notitieDatum, string notitieText) {
            this.AddNoteAsync(medewerkerId, projectleiderId, werkbonId, notitieDatum, notitieText, null);
        }
        
        /// <summary>
        /// Asynchronous AddNote. It carries the same five values as the blocking form plus
        /// userState.
        /// </summary>
        public void AddNoteAsync(int medewerkerId, int projectleiderId, int werkbonId, System.DateTime notitieDatum, string notitieText, object userState) {
            if ((this.AddNoteOperationCompleted == null)) {
                this.AddNoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNoteOperationCompleted);
            }
            this.InvokeAsync("AddNote", new object[] {
                        medewerkerId,
                        projectleiderId,
                        werkbonId,
                        notitieDatum,
                        notitieText}, this.AddNoteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers AddNote's bool reply to AddNoteCompleted subscribers, or drops it when none are
        /// attached.
        /// </summary>
        private void OnAddNoteOperationCompleted(object arg) {
            if ((this.AddNoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNoteCompleted(this, new AddNoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends all SpoedWerkbon entries in one request and returns the server's single bool for
        /// the whole batch, not one value per entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.fieldservice.example/live/InsertSpoedWerkbonnen", RequestNamespace="https://androidws.fieldservice.example/live", ResponseNamespace="https://androidws.fieldservice.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSpoedWerkbonnen(SpoedWerkbon[] SpoedWerkbonnen) {
            object[] results = this.Invoke("InsertSpoedWerkbonnen", new object[] {
                        SpoedWerkbonnen});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, following the same pattern as the other convenience
        /// overloads.
        /// </summary>
        public void InsertSpoedWerkbonnenAsync(SpoedWerkbon[] SpoedWerkbonnen) {
            this.InsertSpoedWerkbonnenAsync(SpoedWerkbonnen, null);
        }
    }
}

#pragma warning restore 1591
