#pragma warning disable 1591

namespace EvteLix.RENVITROAndroidWebService {
    
    
    public partial class Webservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The first argument is the SOAPAction sent with the request. Literal use with the Wrapped
        /// style means the body is one element named after the operation, in the given request
        /// namespace, with one child element per parameter named after that parameter. Renaming the
        /// C# parameter Werkbonnen therefore changes the XML sent to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListControlelijstVragenV8", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ControlelijstVraag[] ListControlelijstVragenV8(Werkbon[] Werkbonnen) {
            // Invoke finds this method's serialization settings by the name string, so the string
            // must equal the C# method name exactly. The call blocks until the reply is read. SOAP
            // faults and transport failures surface here as exceptions, not as a return value.
            object[] results = this.Invoke("ListControlelijstVragenV8", new object[] {
                        Werkbonnen});
            // The results array holds the operation's return value first, followed by any out
            // parameters. This operation has none, so only index 0 is read and cast to the
            // declared array type.
            return ((ControlelijstVraag[])(results[0]));
        }

        /// <summary>
        /// A convenience overload that passes a null userState, so the UserState in the resulting
        /// event arguments is null.
        /// </summary>
        public void ListControlelijstVragenV8Async(Werkbon[] Werkbonnen) {
            this.ListControlelijstVragenV8Async(Werkbonnen, null);
        }

        /// <summary>
        /// Event-based asynchronous entry point. It returns as soon as the request is started, and
        /// the outcome arrives later through ListControlelijstVragenV8Completed.
        /// </summary>
        public void ListControlelijstVragenV8Async(Werkbon[] Werkbonnen, object userState) {
            // The callback delegate is created on the first asynchronous call and kept in the
            // field, so every later call reuses the same instance instead of allocating a new one.
            if ((this.ListControlelijstVragenV8OperationCompleted == null)) {
                this.ListControlelijstVragenV8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListControlelijstVragenV8OperationCompleted);
            }
            // Passes the same operation name as the blocking method, so both share the settings
            // from the attribute above. The userState object travels with the call and is handed
            // back unchanged in the completion arguments, which lets a caller match replies to
            // requests.
            this.InvokeAsync("ListControlelijstVragenV8", new object[] {
                        Werkbonnen}, this.ListControlelijstVragenV8OperationCompleted, userState);
        }

        /// <summary>
        /// Invoked through the cached callback once the call has finished, whether it succeeded,
        /// failed or was cancelled. The arg object carries the base class's completion data.
        /// </summary>
        private void OnListControlelijstVragenV8OperationCompleted(object arg) {
            // With no subscribers the outcome is dropped, including any Error, so a failed
            // asynchronous call goes unnoticed unless a handler is attached before the call.
            if ((this.ListControlelijstVragenV8Completed != null)) {
                // The cast holds because this handler is only ever passed to InvokeAsync, which
                // supplies InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across as they are. The typed
                // arguments class exposes them for this operation, and sender is the client
                // instance that made the call.
                this.ListControlelijstVragenV8Completed(this, new ListControlelijstVragenV8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding settings as the operation above. Only the SOAPAction and the wrapper
        /// element name differ, which is how the server tells the operations apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListVerborgenVragen", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] ListVerborgenVragen(Werkbon[] Werkbonnen) {
            // The request carries the same Werkbonnen element name as ListControlelijstVragenV8,
            // but inside a wrapper named ListVerborgenVragen.
            object[] results = this.Invoke("ListVerborgenVragen", new object[] {
                        Werkbonnen});
            // The reply's first value is cast to an int array. A reference-type cast lets a
            // missing array come back as null, so callers should allow for that.
            return ((int[])(results[0]));
        }

        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void ListVerborgenVragenAsync(Werkbon[] Werkbonnen) {
            this.ListVerborgenVragenAsync(Werkbonnen, null);
        }

        /// <summary>
        /// Starts ListVerborgenVragen without blocking. The outcome is delivered through
        /// ListVerborgenVragenCompleted.
        /// </summary>
        public void ListVerborgenVragenAsync(Werkbon[] Werkbonnen, object userState) {
            // Lazy creation of the cached delegate, following the same pattern as every other
            // operation here.
            if ((this.ListVerborgenVragenOperationCompleted == null)) {
                this.ListVerborgenVragenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListVerborgenVragenOperationCompleted);
            }
            // The operation name must match the blocking method ListVerborgenVragen for the base
            // class to find its settings.
            this.InvokeAsync("ListVerborgenVragen", new object[] {
                        Werkbonnen}, this.ListVerborgenVragenOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the base class's completion data into ListVerborgenVragenCompletedEventArgs.
        /// </summary>
        private void OnListVerborgenVragenOperationCompleted(object arg) {
            // Skipped entirely when no handler is attached, so errors from this call are then not
            // reported anywhere.
            if ((this.ListVerborgenVragenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListVerborgenVragenCompleted(this, new ListVerborgenVragenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One of several update operations (_V3, _V5, _V6) with identical signatures. Each is a
        /// separate server operation, selected only by its SOAPAction and wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateControlelijstVragen_V3", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateControlelijstVragen_V3(ControlelijstVraag[] ControlelijstVragen) {
            // Sends the whole ControlelijstVragen array in a single request, so every element is
            // serialized into one body.
            object[] results = this.Invoke("UpdateControlelijstVragen_V3", new object[] {
                        ControlelijstVragen});
            // The bool cast is an unboxing conversion, so results[0] must hold a boxed bool of
            // exactly that type for it to succeed.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Null-userState shortcut for the asynchronous update.
        /// </summary>
        public void UpdateControlelijstVragen_V3Async(ControlelijstVraag[] ControlelijstVragen) {
            this.UpdateControlelijstVragen_V3Async(ControlelijstVragen, null);
        }

        public void UpdateControlelijstVragen_V3Async(ControlelijstVraag[] ControlelijstVragen, object userState) {
            // Caches the completion delegate on first use.
            if ((this.UpdateControlelijstVragen_V3OperationCompleted == null)) {
                this.UpdateControlelijstVragen_V3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVragen_V3OperationCompleted);
            }
            // Passing the array itself keeps the reference. Changes made to its elements before
            // serialization takes place may end up in the request.
            this.InvokeAsync("UpdateControlelijstVragen_V3", new object[] {
                        ControlelijstVragen}, this.UpdateControlelijstVragen_V3OperationCompleted, userState);
        }

        /// <summary>
        /// Reports the update's outcome through UpdateControlelijstVragen_V3Completed.
        /// </summary>
        private void OnUpdateControlelijstVragen_V3OperationCompleted(object arg) {
            if ((this.UpdateControlelijstVragen_V3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVragen_V3Completed(this, new UpdateControlelijstVragen_V3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as _V3. Only the operation name differs, so swapping one for the other
        /// changes which server operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateControlelijstVragen_V5", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateControlelijstVragen_V5(ControlelijstVraag[] ControlelijstVragen) {
            object[] results = this.Invoke("UpdateControlelijstVragen_V5", new object[] {
                        ControlelijstVragen});
            // Unboxes the server's boolean reply.
            return ((bool)(results[0]));
        }

        public void UpdateControlelijstVragen_V5Async(ControlelijstVraag[] ControlelijstVragen) {
            this.UpdateControlelijstVragen_V5Async(ControlelijstVragen, null);
        }

        public void UpdateControlelijstVragen_V5Async(ControlelijstVraag[] ControlelijstVragen, object userState) {
            // The delegate is created once and kept, as with the other operations.
            if ((this.UpdateControlelijstVragen_V5OperationCompleted == null)) {
                this.UpdateControlelijstVragen_V5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVragen_V5OperationCompleted);
            }
            // Uses the _V5 name, which must match the blocking method above.
            this.InvokeAsync("UpdateControlelijstVragen_V5", new object[] {
                        ControlelijstVragen}, this.UpdateControlelijstVragen_V5OperationCompleted, userState);
        }

        private void OnUpdateControlelijstVragen_V5OperationCompleted(object arg) {
            // Raises UpdateControlelijstVragen_V5Completed only when it has subscribers.
            if ((this.UpdateControlelijstVragen_V5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVragen_V5Completed(this, new UpdateControlelijstVragen_V5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Third variant with the same signature. The wrapper element is named
        /// UpdateControlelijstVragen_V6.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateControlelijstVragen_V6", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateControlelijstVragen_V6(ControlelijstVraag[] ControlelijstVragen) {
            object[] results = this.Invoke("UpdateControlelijstVragen_V6", new object[] {
                        ControlelijstVragen});
            // Reads the single boolean return value.
            return ((bool)(results[0]));
        }

        public void UpdateControlelijstVragen_V6Async(ControlelijstVraag[] ControlelijstVragen) {
            this.UpdateControlelijstVragen_V6Async(ControlelijstVragen, null);
        }

        public void UpdateControlelijstVragen_V6Async(ControlelijstVraag[] ControlelijstVragen, object userState) {
            // Lazily builds the cached callback for _V6.
            if ((this.UpdateControlelijstVragen_V6OperationCompleted == null)) {
                this.UpdateControlelijstVragen_V6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVragen_V6OperationCompleted);
            }
            // Sends the request without waiting. The reply is handled by
            // OnUpdateControlelijstVragen_V6OperationCompleted.
            this.InvokeAsync("UpdateControlelijstVragen_V6", new object[] {
                        ControlelijstVragen}, this.UpdateControlelijstVragen_V6OperationCompleted, userState);
        }

        private void OnUpdateControlelijstVragen_V6OperationCompleted(object arg) {
            // No subscriber means the result of this update is discarded.
            if ((this.UpdateControlelijstVragen_V6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVragen_V6Completed(this, new UpdateControlelijstVragen_V6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the array-based updates, this operation sends one ControlelijstVraag together
        /// with an int MedID. It returns an int rather than a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateControlelijstVraagV7", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateControlelijstVraagV7(ControlelijstVraag ControlelijstVraag, int MedID) {
            // Parameter values are matched to the method's parameters by position, so the array
            // order (ControlelijstVraag first, then MedID) must follow the signature.
            object[] results = this.Invoke("UpdateControlelijstVraagV7", new object[] {
                        ControlelijstVraag,
                        MedID});
            // Unboxes an int. A reply whose first value is not a boxed int fails this cast.
            return ((int)(results[0]));
        }

        /// <summary>
        /// The three-argument form with a null userState.
        /// </summary>
        public void UpdateControlelijstVraagV7Async(ControlelijstVraag ControlelijstVraag, int MedID) {
            this.UpdateControlelijstVraagV7Async(ControlelijstVraag, MedID, null);
        }

        /// <summary>
        /// Asynchronous variant taking the same two values plus the caller's userState.
        /// </summary>
        public void UpdateControlelijstVraagV7Async(ControlelijstVraag ControlelijstVraag, int MedID, object userState) {
            if ((this.UpdateControlelijstVraagV7OperationCompleted == null)) {
                this.UpdateControlelijstVraagV7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControlelijstVraagV7OperationCompleted);
            }
            // Both arguments are packed in signature order, exactly as in the blocking call.
            this.InvokeAsync("UpdateControlelijstVraagV7", new object[] {
                        ControlelijstVraag,
                        MedID}, this.UpdateControlelijstVraagV7OperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the int outcome through UpdateControlelijstVraagV7Completed.
        /// </summary>
        private void OnUpdateControlelijstVraagV7OperationCompleted(object arg) {
            if ((this.UpdateControlelijstVraagV7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateControlelijstVraagV7Completed(this, new UpdateControlelijstVraagV7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single long Versie value, which is serialized as a 64-bit integer element named
        /// Versie.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListMaterialen", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Materiaal[] ListMaterialen(long Versie) {
            // The value is boxed into the parameter array. For example, passing 0 sends a Versie
            // element whose content is 0.
            object[] results = this.Invoke("ListMaterialen", new object[] {
                        Versie});
            // Casts the first reply value to a Materiaal array.
            return ((Materiaal[])(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ListMaterialenAsync(long Versie) {
            this.ListMaterialenAsync(Versie, null);
        }

        public void ListMaterialenAsync(long Versie, object userState) {
            // Caches the callback for ListMaterialen.
            if ((this.ListMaterialenOperationCompleted == null)) {
                this.ListMaterialenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListMaterialenOperationCompleted);
            }
            // Starts ListMaterialen in the background, keyed by the given userState.
            this.InvokeAsync("ListMaterialen", new object[] {
                        Versie}, this.ListMaterialenOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the reply in ListMaterialenCompletedEventArgs and raises the event if it has
        /// subscribers.
        /// </summary>
        private void OnListMaterialenOperationCompleted(object arg) {
            if ((this.ListMaterialenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListMaterialenCompleted(this, new ListMaterialenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same input and return types as ListMaterialen, under a separate operation name and
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListMaterialen_V2", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Materiaal[] ListMaterialen_V2(long Versie) {
            object[] results = this.Invoke("ListMaterialen_V2", new object[] {
                        Versie});
            // Returns the Materiaal array from the reply's first value.
            return ((Materiaal[])(results[0]));
        }

        public void ListMaterialen_V2Async(long Versie) {
            this.ListMaterialen_V2Async(Versie, null);
        }

        public void ListMaterialen_V2Async(long Versie, object userState) {
            // First-use creation of the _V2 callback.
            if ((this.ListMaterialen_V2OperationCompleted == null)) {
                this.ListMaterialen_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListMaterialen_V2OperationCompleted);
            }
            // The _V2 name must match the blocking method so that the correct settings are used.
            this.InvokeAsync("ListMaterialen_V2", new object[] {
                        Versie}, this.ListMaterialen_V2OperationCompleted, userState);
        }

        private void OnListMaterialen_V2OperationCompleted(object arg) {
            // Nothing is raised when ListMaterialen_V2Completed has no subscribers.
            if ((this.ListMaterialen_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListMaterialen_V2Completed(this, new ListMaterialen_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a Werkbon array and returns WerkbonMateriaal records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonMaterialen", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonMateriaal[] ListWerkbonMaterialen(Werkbon[] Werkbonnen) {
            object[] results = this.Invoke("ListWerkbonMaterialen", new object[] {
                        Werkbonnen});
            // The array cast yields WerkbonMateriaal records, the same element type that the
            // UpdateWerkbonMaterialen operations send back.
            return ((WerkbonMateriaal[])(results[0]));
        }

        public void ListWerkbonMaterialenAsync(Werkbon[] Werkbonnen) {
            this.ListWerkbonMaterialenAsync(Werkbonnen, null);
        }

        public void ListWerkbonMaterialenAsync(Werkbon[] Werkbonnen, object userState) {
            // Builds the cached callback on first use.
            if ((this.ListWerkbonMaterialenOperationCompleted == null)) {
                this.ListWerkbonMaterialenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonMaterialenOperationCompleted);
            }
            // Non-blocking form of ListWerkbonMaterialen.
            this.InvokeAsync("ListWerkbonMaterialen", new object[] {
                        Werkbonnen}, this.ListWerkbonMaterialenOperationCompleted, userState);
        }

        private void OnListWerkbonMaterialenOperationCompleted(object arg) {
            // Reports the result through ListWerkbonMaterialenCompleted when it has subscribers.
            if ((this.ListWerkbonMaterialenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonMaterialenCompleted(this, new ListWerkbonMaterialenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as ListWerkbonMaterialen, but the reply is decoded as
        /// WerkbonMateriaalBesteld records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonMaterialenBesteld", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonMateriaalBesteld[] ListWerkbonMaterialenBesteld(Werkbon[] Werkbonnen) {
            object[] results = this.Invoke("ListWerkbonMaterialenBesteld", new object[] {
                        Werkbonnen});
            // Casts the first reply value to the WerkbonMateriaalBesteld array.
            return ((WerkbonMateriaalBesteld[])(results[0]));
        }

        public void ListWerkbonMaterialenBesteldAsync(Werkbon[] Werkbonnen) {
            this.ListWerkbonMaterialenBesteldAsync(Werkbonnen, null);
        }

        public void ListWerkbonMaterialenBesteldAsync(Werkbon[] Werkbonnen, object userState) {
            // Lazy one-time creation of the delegate.
            if ((this.ListWerkbonMaterialenBesteldOperationCompleted == null)) {
                this.ListWerkbonMaterialenBesteldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonMaterialenBesteldOperationCompleted);
            }
            // Starts the call and returns at once.
            this.InvokeAsync("ListWerkbonMaterialenBesteld", new object[] {
                        Werkbonnen}, this.ListWerkbonMaterialenBesteldOperationCompleted, userState);
        }

        private void OnListWerkbonMaterialenBesteldOperationCompleted(object arg) {
            // Skips raising the event when it has no subscribers.
            if ((this.ListWerkbonMaterialenBesteldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonMaterialenBesteldCompleted(this, new ListWerkbonMaterialenBesteldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// First of the bool-returning WerkbonMateriaal updates (_V2, _V3, _V4). All three send the
        /// array under the element name WerkbonMaterialen.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateWerkbonMaterialen_V2", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonMaterialen_V2(WerkbonMateriaal[] WerkbonMaterialen) {
            object[] results = this.Invoke("UpdateWerkbonMaterialen_V2", new object[] {
                        WerkbonMaterialen});
            // Unboxes the boolean reply.
            return ((bool)(results[0]));
        }

        public void UpdateWerkbonMaterialen_V2Async(WerkbonMateriaal[] WerkbonMaterialen) {
            this.UpdateWerkbonMaterialen_V2Async(WerkbonMaterialen, null);
        }

        public void UpdateWerkbonMaterialen_V2Async(WerkbonMateriaal[] WerkbonMaterialen, object userState) {
            // Caches the completion delegate.
            if ((this.UpdateWerkbonMaterialen_V2OperationCompleted == null)) {
                this.UpdateWerkbonMaterialen_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonMaterialen_V2OperationCompleted);
            }
            // Starts the _V2 update without blocking.
            this.InvokeAsync("UpdateWerkbonMaterialen_V2", new object[] {
                        WerkbonMaterialen}, this.UpdateWerkbonMaterialen_V2OperationCompleted, userState);
        }

        private void OnUpdateWerkbonMaterialen_V2OperationCompleted(object arg) {
            // Raises UpdateWerkbonMaterialen_V2Completed only when it has subscribers.
            if ((this.UpdateWerkbonMaterialen_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonMaterialen_V2Completed(this, new UpdateWerkbonMaterialen_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identical signature to _V2. The operation name alone selects the server operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateWerkbonMaterialen_V3", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonMaterialen_V3(WerkbonMateriaal[] WerkbonMaterialen) {
            object[] results = this.Invoke("UpdateWerkbonMaterialen_V3", new object[] {
                        WerkbonMaterialen});
            // Returns the boxed boolean from index 0.
            return ((bool)(results[0]));
        }

        public void UpdateWerkbonMaterialen_V3Async(WerkbonMateriaal[] WerkbonMaterialen) {
            this.UpdateWerkbonMaterialen_V3Async(WerkbonMaterialen, null);
        }

        public void UpdateWerkbonMaterialen_V3Async(WerkbonMateriaal[] WerkbonMaterialen, object userState) {
            // One-time creation of the _V3 callback.
            if ((this.UpdateWerkbonMaterialen_V3OperationCompleted == null)) {
                this.UpdateWerkbonMaterialen_V3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonMaterialen_V3OperationCompleted);
            }
            // The name passed here must match the blocking _V3 method.
            this.InvokeAsync("UpdateWerkbonMaterialen_V3", new object[] {
                        WerkbonMaterialen}, this.UpdateWerkbonMaterialen_V3OperationCompleted, userState);
        }

        private void OnUpdateWerkbonMaterialen_V3OperationCompleted(object arg) {
            // The outcome is lost if no handler is attached.
            if ((this.UpdateWerkbonMaterialen_V3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonMaterialen_V3Completed(this, new UpdateWerkbonMaterialen_V3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Third bool-returning variant, with the wrapper element named UpdateWerkbonMaterialen_V4.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateWerkbonMaterialen_V4", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonMaterialen_V4(WerkbonMateriaal[] WerkbonMaterialen) {
            object[] results = this.Invoke("UpdateWerkbonMaterialen_V4", new object[] {
                        WerkbonMaterialen});
            // Reads the boolean result.
            return ((bool)(results[0]));
        }

        public void UpdateWerkbonMaterialen_V4Async(WerkbonMateriaal[] WerkbonMaterialen) {
            this.UpdateWerkbonMaterialen_V4Async(WerkbonMaterialen, null);
        }

        public void UpdateWerkbonMaterialen_V4Async(WerkbonMateriaal[] WerkbonMaterialen, object userState) {
            // Caches the _V4 callback on first use.
            if ((this.UpdateWerkbonMaterialen_V4OperationCompleted == null)) {
                this.UpdateWerkbonMaterialen_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonMaterialen_V4OperationCompleted);
            }
            // Queues the _V4 request.
            this.InvokeAsync("UpdateWerkbonMaterialen_V4", new object[] {
                        WerkbonMaterialen}, this.UpdateWerkbonMaterialen_V4OperationCompleted, userState);
        }

        private void OnUpdateWerkbonMaterialen_V4OperationCompleted(object arg) {
            // Wraps and raises the completion only when it has subscribers.
            if ((this.UpdateWerkbonMaterialen_V4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonMaterialen_V4Completed(this, new UpdateWerkbonMaterialen_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This variant adds an int MedID after the array and returns an int instead of a bool. The
        /// two values are sent in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/UpdateWerkbonMaterialenV5", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWerkbonMaterialenV5(WerkbonMateriaal[] WerkbonMaterialen, int MedID) {
            // The array order (WerkbonMaterialen, then MedID) must match the parameter order.
            object[] results = this.Invoke("UpdateWerkbonMaterialenV5", new object[] {
                        WerkbonMaterialen,
                        MedID});
            // An unboxing cast to int, so the reply must hold an int value.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Delegates to the three-argument form with a null userState.
        /// </summary>
        public void UpdateWerkbonMaterialenV5Async(WerkbonMateriaal[] WerkbonMaterialen, int MedID) {
            this.UpdateWerkbonMaterialenV5Async(WerkbonMaterialen, MedID, null);
        }

        public void UpdateWerkbonMaterialenV5Async(WerkbonMateriaal[] WerkbonMaterialen, int MedID, object userState) {
            // Lazily creates the delegate for UpdateWerkbonMaterialenV5.
            if ((this.UpdateWerkbonMaterialenV5OperationCompleted == null)) {
                this.UpdateWerkbonMaterialenV5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonMaterialenV5OperationCompleted);
            }
            // Sends both values asynchronously in signature order.
            this.InvokeAsync("UpdateWerkbonMaterialenV5", new object[] {
                        WerkbonMaterialen,
                        MedID}, this.UpdateWerkbonMaterialenV5OperationCompleted, userState);
        }

        /// <summary>
        /// Reports the int outcome through UpdateWerkbonMaterialenV5Completed.
        /// </summary>
        private void OnUpdateWerkbonMaterialenV5OperationCompleted(object arg) {
            if ((this.UpdateWerkbonMaterialenV5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonMaterialenV5Completed(this, new UpdateWerkbonMaterialenV5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a Message array and returns a bool. _V3 and _V4 have identical signatures and
        /// differ only in operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/SendMessages_V3", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendMessages_V3(Message[] Messages) {
            object[] results = this.Invoke("SendMessages_V3", new object[] {
                        Messages});
            // Unboxes the boolean reply.
            return ((bool)(results[0]));
        }

        public void SendMessages_V3Async(Message[] Messages) {
            this.SendMessages_V3Async(Messages, null);
        }

        public void SendMessages_V3Async(Message[] Messages, object userState) {
            // Builds the cached _V3 callback once.
            if ((this.SendMessages_V3OperationCompleted == null)) {
                this.SendMessages_V3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessages_V3OperationCompleted);
            }
            // Starts SendMessages_V3 without blocking.
            this.InvokeAsync("SendMessages_V3", new object[] {
                        Messages}, this.SendMessages_V3OperationCompleted, userState);
        }

        private void OnSendMessages_V3OperationCompleted(object arg) {
            // Raises SendMessages_V3Completed only when it has subscribers.
            if ((this.SendMessages_V3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMessages_V3Completed(this, new SendMessages_V3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as SendMessages_V3, sent as the SendMessages_V4 operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/SendMessages_V4", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendMessages_V4(Message[] Messages) {
            object[] results = this.Invoke("SendMessages_V4", new object[] {
                        Messages});
            // Returns the first reply value as a bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SendMessages_V4Async(Message[] Messages) {
            this.SendMessages_V4Async(Messages, null);
        }

        public void SendMessages_V4Async(Message[] Messages, object userState) {
            // The _V4 delegate is created on first use and reused afterwards.
            if ((this.SendMessages_V4OperationCompleted == null)) {
                this.SendMessages_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessages_V4OperationCompleted);
            }
            // Passes the cached callback, which the base class invokes when the call completes.
            this.InvokeAsync("SendMessages_V4", new object[] {
                        Messages}, this.SendMessages_V4OperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
