#pragma warning disable 1591

namespace EvteLix.RENVITROAndroidWebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Webservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonnen_V4", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonnen_V4(Werkbon[] Werkbonnen) {
            // Invoke looks up this operation's SOAP metadata by the string name, so the string
            // must match this method's own name exactly. The SoapDocumentMethod attribute above
            // supplies the SOAPAction and namespaces. Because the parameter style is Wrapped, the
            // array is sent inside an element named after the operation, as a child element named
            // Werkbonnen after the parameter. Element 0 of the result array is the return value. A
            // SOAP fault reply throws a SoapException rather than returning false.
            return ((bool)(this.Invoke("UpdateWerkbonnen_V4", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonnen_V4Async(Werkbon[] Werkbonnen) {
            // Passing a null userState means the completed event gets no state object that tells
            // this call apart from other pending calls.
            this.UpdateWerkbonnen_V4Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonnen_V4Async(Werkbon[] Werkbonnen, object userState) {
            // The delegate is created only on the first asynchronous call and stored in the field,
            // so every later call reuses the same instance instead of allocating a new one.
            if ((this.UpdateWerkbonnen_V4OperationCompleted == null)) {
                this.UpdateWerkbonnen_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonnen_V4OperationCompleted);
            }
            // This passes the same operation name as the blocking method, so InvokeAsync reuses
            // that method's attribute metadata; this overload has no SOAP attribute of its own.
            // InvokeAsync posts the callback through the synchronization context that was current
            // when the call started, so in a UI context the Completed event is raised on that
            // thread.
            this.InvokeAsync("UpdateWerkbonnen_V4", new object[] {
                        Werkbonnen}, this.UpdateWerkbonnen_V4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonnen_V4 call has finished, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnUpdateWerkbonnen_V4OperationCompleted(object arg) {
            // If nothing has subscribed to the event, the outcome is discarded, and so is any
            // error it carries.
            if ((this.UpdateWerkbonnen_V4Completed != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs as a plain object,
                // so it must be cast back before its fields can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, Error, Cancelled flag and UserState are repackaged into
                // the operation's own args type, from which subscribers read the typed result; the
                // sender is this client.
                this.UpdateWerkbonnen_V4Completed(this, new UpdateWerkbonnen_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonnenV5", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonnenV5(Werkbon[] Werkbonnen) {
            // The request has the same shape as UpdateWerkbonnen_V4; only the operation name and
            // SOAPAction differ. This name has no underscore before the V, and the string must be
            // spelled exactly like the method name for Invoke to find the metadata.
            return ((bool)(this.Invoke("UpdateWerkbonnenV5", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV5Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object, like the other short asynchronous overloads.
            this.UpdateWerkbonnenV5Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV5Async(Werkbon[] Werkbonnen, object userState) {
            // The check ensures the delegate is built only once per client instance.
            if ((this.UpdateWerkbonnenV5OperationCompleted == null)) {
                this.UpdateWerkbonnenV5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonnenV5OperationCompleted);
            }
            // The argument array has the same order and contents as in the blocking
            // UpdateWerkbonnenV5.
            this.InvokeAsync("UpdateWerkbonnenV5", new object[] {
                        Werkbonnen}, this.UpdateWerkbonnenV5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonnenV5 call has finished, with the outcome
        /// wrapped as an InvokeCompletedEventArgs.
        /// </summary>
        private void OnUpdateWerkbonnenV5OperationCompleted(object arg) {
            if ((this.UpdateWerkbonnenV5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this client as the sender.
                this.UpdateWerkbonnenV5Completed(this, new UpdateWerkbonnenV5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonnenV6", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonnenV6(Werkbon[] Werkbonnen) {
            // The request has the same shape as the other batch Werkbon updates, and the server's
            // answer arrives as a single bool in element 0.
            return ((bool)(this.Invoke("UpdateWerkbonnenV6", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV6Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.UpdateWerkbonnenV6Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV6Async(Werkbon[] Werkbonnen, object userState) {
            // The delegate field is created only on the first call and reused afterwards.
            if ((this.UpdateWerkbonnenV6OperationCompleted == null)) {
                this.UpdateWerkbonnenV6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonnenV6OperationCompleted);
            }
            // The operation name must match the blocking method so that its SOAP attribute is
            // reused.
            this.InvokeAsync("UpdateWerkbonnenV6", new object[] {
                        Werkbonnen}, this.UpdateWerkbonnenV6OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome of the asynchronous UpdateWerkbonnenV6 call and raises the
        /// UpdateWerkbonnenV6Completed event, but only when there is a subscriber.
        /// </summary>
        private void OnUpdateWerkbonnenV6OperationCompleted(object arg) {
            if ((this.UpdateWerkbonnenV6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonnenV6Completed(this, new UpdateWerkbonnenV6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonnenV7", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonnenV7(Werkbon[] Werkbonnen) {
            // The request has the same shape as the other batch Werkbon updates; the result is
            // cast to bool from element 0.
            return ((bool)(this.Invoke("UpdateWerkbonnenV7", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV7Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.UpdateWerkbonnenV7Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV7Async(Werkbon[] Werkbonnen, object userState) {
            if ((this.UpdateWerkbonnenV7OperationCompleted == null)) {
                this.UpdateWerkbonnenV7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonnenV7OperationCompleted);
            }
            // The single argument goes in the array in the same position as in the blocking call.
            this.InvokeAsync("UpdateWerkbonnenV7", new object[] {
                        Werkbonnen}, this.UpdateWerkbonnenV7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonnenV7 call has finished and hands its outcome to
        /// any subscriber.
        /// </summary>
        private void OnUpdateWerkbonnenV7OperationCompleted(object arg) {
            if ((this.UpdateWerkbonnenV7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonnenV7Completed(this, new UpdateWerkbonnenV7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonnenV8", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWerkbonnenV8(Werkbon[] Werkbonnen) {
            // The last of the batch Werkbon updates that return bool; the next versions take one
            // Werkbon at a time.
            return ((bool)(this.Invoke("UpdateWerkbonnenV8", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV8Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.UpdateWerkbonnenV8Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonnenV8Async(Werkbon[] Werkbonnen, object userState) {
            if ((this.UpdateWerkbonnenV8OperationCompleted == null)) {
                this.UpdateWerkbonnenV8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonnenV8OperationCompleted);
            }
            // InvokeAsync starts the request and returns without waiting, and the result is
            // delivered later through the stored callback.
            this.InvokeAsync("UpdateWerkbonnenV8", new object[] {
                        Werkbonnen}, this.UpdateWerkbonnenV8OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonnenV8 call has finished and forwards its outcome
        /// to the UpdateWerkbonnenV8Completed event.
        /// </summary>
        private void OnUpdateWerkbonnenV8OperationCompleted(object arg) {
            if ((this.UpdateWerkbonnenV8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonnenV8Completed(this, new UpdateWerkbonnenV8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonV9", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWerkbonV9(Werkbon Werkbon, int MedID) {
            // Sends one Werkbon plus an integer instead of an array, and casts the result to int
            // rather than bool. The values are matched to the operation's parameters by position,
            // so the order in the array must follow the method signature. The element names on the
            // wire come from the parameter names Werkbon and MedID. These differ in case from the
            // werkbon and medId used by the later versions, and XML element names are
            // case-sensitive.
            return ((int)(this.Invoke("UpdateWerkbonV9", new object[] {
                        Werkbon,
                        MedID})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonV9Async(Werkbon Werkbon, int MedID) {
            // Forwards with a null state object; the asynchronous form still takes both arguments.
            this.UpdateWerkbonV9Async(Werkbon, MedID, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonV9Async(Werkbon Werkbon, int MedID, object userState) {
            if ((this.UpdateWerkbonV9OperationCompleted == null)) {
                this.UpdateWerkbonV9OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonV9OperationCompleted);
            }
            // The Werkbon goes first and MedID second, matching the blocking method's parameter
            // order.
            this.InvokeAsync("UpdateWerkbonV9", new object[] {
                        Werkbon,
                        MedID}, this.UpdateWerkbonV9OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonV9 call has finished; the int result is
        /// available only through the event args.
        /// </summary>
        private void OnUpdateWerkbonV9OperationCompleted(object arg) {
            if ((this.UpdateWerkbonV9Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonV9Completed(this, new UpdateWerkbonV9CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonV10", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWerkbonV10(Werkbon werkbon, int medId) {
            // Nothing else sets the element names, so renaming werkbon or medId here would change
            // the element names in the request body.
            return ((int)(this.Invoke("UpdateWerkbonV10", new object[] {
                        werkbon,
                        medId})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonV10Async(Werkbon werkbon, int medId) {
            // Forwards with a null state object.
            this.UpdateWerkbonV10Async(werkbon, medId, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonV10Async(Werkbon werkbon, int medId, object userState) {
            if ((this.UpdateWerkbonV10OperationCompleted == null)) {
                this.UpdateWerkbonV10OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonV10OperationCompleted);
            }
            // The argument order and the parameter names must stay the same as in the blocking
            // UpdateWerkbonV10.
            this.InvokeAsync("UpdateWerkbonV10", new object[] {
                        werkbon,
                        medId}, this.UpdateWerkbonV10OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonV10 call has finished and raises
        /// UpdateWerkbonV10Completed if anything has subscribed.
        /// </summary>
        private void OnUpdateWerkbonV10OperationCompleted(object arg) {
            if ((this.UpdateWerkbonV10Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonV10Completed(this, new UpdateWerkbonV10CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonV11", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWerkbonV11(Werkbon werkbon, int medId) {
            // Same request shape and element names as UpdateWerkbonV10; only the operation name
            // and SOAPAction differ.
            return ((int)(this.Invoke("UpdateWerkbonV11", new object[] {
                        werkbon,
                        medId})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonV11Async(Werkbon werkbon, int medId) {
            // Forwards with a null state object.
            this.UpdateWerkbonV11Async(werkbon, medId, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonV11Async(Werkbon werkbon, int medId, object userState) {
            if ((this.UpdateWerkbonV11OperationCompleted == null)) {
                this.UpdateWerkbonV11OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonV11OperationCompleted);
            }
            // The werkbon goes first and medId second, as in the blocking call.
            this.InvokeAsync("UpdateWerkbonV11", new object[] {
                        werkbon,
                        medId}, this.UpdateWerkbonV11OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonV11 call has finished and wraps its outcome for
        /// UpdateWerkbonV11Completed.
        /// </summary>
        private void OnUpdateWerkbonV11OperationCompleted(object arg) {
            if ((this.UpdateWerkbonV11Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonV11Completed(this, new UpdateWerkbonV11CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/UpdateWerkbonV12", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWerkbonV12(Werkbon werkbon, int medId) {
            // Same request shape as UpdateWerkbonV10 and UpdateWerkbonV11; the int result is
            // unboxed from element 0.
            return ((int)(this.Invoke("UpdateWerkbonV12", new object[] {
                        werkbon,
                        medId})[0]));
        }
        
        /// <remarks/>
        public void UpdateWerkbonV12Async(Werkbon werkbon, int medId) {
            // Forwards with a null state object.
            this.UpdateWerkbonV12Async(werkbon, medId, null);
        }
        
        /// <remarks/>
        public void UpdateWerkbonV12Async(Werkbon werkbon, int medId, object userState) {
            if ((this.UpdateWerkbonV12OperationCompleted == null)) {
                this.UpdateWerkbonV12OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWerkbonV12OperationCompleted);
            }
            // The operation name and the argument order must match the blocking UpdateWerkbonV12.
            this.InvokeAsync("UpdateWerkbonV12", new object[] {
                        werkbon,
                        medId}, this.UpdateWerkbonV12OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous UpdateWerkbonV12 call has finished and forwards its outcome
        /// to UpdateWerkbonV12Completed.
        /// </summary>
        private void OnUpdateWerkbonV12OperationCompleted(object arg) {
            if ((this.UpdateWerkbonV12Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWerkbonV12Completed(this, new UpdateWerkbonV12CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/SetAppointmentNotDue", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetAppointmentNotDue(int appointmentId, int employeeId, int medId) {
            // Takes three plain ints in the order appointmentId, employeeId, medId, each sent as
            // an element named after its parameter. All three share one type, so swapping two
            // arguments at a call site still compiles and sends the wrong values without any
            // error.
            return ((int)(this.Invoke("SetAppointmentNotDue", new object[] {
                        appointmentId,
                        employeeId,
                        medId})[0]));
        }
        
        /// <remarks/>
        public void SetAppointmentNotDueAsync(int appointmentId, int employeeId, int medId) {
            // Forwards with a null state object, keeping the three integers in the same order.
            this.SetAppointmentNotDueAsync(appointmentId, employeeId, medId, null);
        }
        
        /// <remarks/>
        public void SetAppointmentNotDueAsync(int appointmentId, int employeeId, int medId, object userState) {
            if ((this.SetAppointmentNotDueOperationCompleted == null)) {
                this.SetAppointmentNotDueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAppointmentNotDueOperationCompleted);
            }
            // The array order here must match the blocking method's order, because the values are
            // bound to the parameters by position.
            this.InvokeAsync("SetAppointmentNotDue", new object[] {
                        appointmentId,
                        employeeId,
                        medId}, this.SetAppointmentNotDueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous SetAppointmentNotDue call has finished and raises
        /// SetAppointmentNotDueCompleted if anything has subscribed.
        /// </summary>
        private void OnSetAppointmentNotDueOperationCompleted(object arg) {
            if ((this.SetAppointmentNotDueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAppointmentNotDueCompleted(this, new SetAppointmentNotDueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/ListWerkzaamheden", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkzaamheid[] ListWerkzaamheden(Werkbon[] Werkbonnen) {
            // The only operation in this group that returns a collection. The reply is
            // deserialized according to the method's declared return type, which is what makes the
            // cast of element 0 to Werkzaamheid[] hold.
            return ((Werkzaamheid[])(this.Invoke("ListWerkzaamheden", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void ListWerkzaamhedenAsync(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.ListWerkzaamhedenAsync(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void ListWerkzaamhedenAsync(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListWerkzaamhedenOperationCompleted == null)) {
                this.ListWerkzaamhedenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkzaamhedenOperationCompleted);
            }
            // The Werkbon array is passed as the single wrapped parameter, the same as in the
            // blocking call.
            this.InvokeAsync("ListWerkzaamheden", new object[] {
                        Werkbonnen}, this.ListWerkzaamhedenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous ListWerkzaamheden call has finished; subscribers read the
        /// Werkzaamheid array from the event args.
        /// </summary>
        private void OnListWerkzaamhedenOperationCompleted(object arg) {
            if ((this.ListWerkzaamhedenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkzaamhedenCompleted(this, new ListWerkzaamhedenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/InsertWerkzaamheden", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertWerkzaamheden(Werkzaamheid[] Werkzaamheden) {
            // The batch insert takes a Werkzaamheid array rather than Werkbon items, and the
            // result is cast to bool from element 0.
            return ((bool)(this.Invoke("InsertWerkzaamheden", new object[] {
                        Werkzaamheden})[0]));
        }
        
        /// <remarks/>
        public void InsertWerkzaamhedenAsync(Werkzaamheid[] Werkzaamheden) {
            // Forwards with a null state object.
            this.InsertWerkzaamhedenAsync(Werkzaamheden, null);
        }
        
        /// <remarks/>
        public void InsertWerkzaamhedenAsync(Werkzaamheid[] Werkzaamheden, object userState) {
            if ((this.InsertWerkzaamhedenOperationCompleted == null)) {
                this.InsertWerkzaamhedenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertWerkzaamhedenOperationCompleted);
            }
            // Sent under the element name Werkzaamheden, which comes from the parameter name.
            this.InvokeAsync("InsertWerkzaamheden", new object[] {
                        Werkzaamheden}, this.InsertWerkzaamhedenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous InsertWerkzaamheden call has finished and forwards its
        /// outcome to InsertWerkzaamhedenCompleted.
        /// </summary>
        private void OnInsertWerkzaamhedenOperationCompleted(object arg) {
            if ((this.InsertWerkzaamhedenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertWerkzaamhedenCompleted(this, new InsertWerkzaamhedenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/InsertWerkzaamheidV2", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertWerkzaamheidV2(Werkzaamheid Werkzaamheid, int MedID) {
            // Sends one Werkzaamheid plus MedID, in that order. Like UpdateWerkbonV9, it uses
            // capitalised parameter names, which become the element names in the request.
            return ((int)(this.Invoke("InsertWerkzaamheidV2", new object[] {
                        Werkzaamheid,
                        MedID})[0]));
        }
        
        /// <remarks/>
        public void InsertWerkzaamheidV2Async(Werkzaamheid Werkzaamheid, int MedID) {
            // Forwards with a null state object.
            this.InsertWerkzaamheidV2Async(Werkzaamheid, MedID, null);
        }
        
        /// <remarks/>
        public void InsertWerkzaamheidV2Async(Werkzaamheid Werkzaamheid, int MedID, object userState) {
            if ((this.InsertWerkzaamheidV2OperationCompleted == null)) {
                this.InsertWerkzaamheidV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertWerkzaamheidV2OperationCompleted);
            }
            // The Werkzaamheid goes first and MedID second, matching the blocking method.
            this.InvokeAsync("InsertWerkzaamheidV2", new object[] {
                        Werkzaamheid,
                        MedID}, this.InsertWerkzaamheidV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous InsertWerkzaamheidV2 call has finished and wraps the int
        /// result for InsertWerkzaamheidV2Completed.
        /// </summary>
        private void OnInsertWerkzaamheidV2OperationCompleted(object arg) {
            if ((this.InsertWerkzaamheidV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertWerkzaamheidV2Completed(this, new InsertWerkzaamheidV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/InsertWerkzaamheidV3", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertWerkzaamheidV3(Werkzaamheid Werkzaamheid, int MedID) {
            // Same request shape as InsertWerkzaamheidV2, with the same parameter names; only the
            // operation name and SOAPAction differ.
            return ((int)(this.Invoke("InsertWerkzaamheidV3", new object[] {
                        Werkzaamheid,
                        MedID})[0]));
        }
        
        /// <remarks/>
        public void InsertWerkzaamheidV3Async(Werkzaamheid Werkzaamheid, int MedID) {
            // Forwards with a null state object.
            this.InsertWerkzaamheidV3Async(Werkzaamheid, MedID, null);
        }
        
        /// <remarks/>
        public void InsertWerkzaamheidV3Async(Werkzaamheid Werkzaamheid, int MedID, object userState) {
            if ((this.InsertWerkzaamheidV3OperationCompleted == null)) {
                this.InsertWerkzaamheidV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertWerkzaamheidV3OperationCompleted);
            }
            // The operation name must match the blocking InsertWerkzaamheidV3 so that its
            // attribute metadata is found.
            this.InvokeAsync("InsertWerkzaamheidV3", new object[] {
                        Werkzaamheid,
                        MedID}, this.InsertWerkzaamheidV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous InsertWerkzaamheidV3 call has finished and forwards its
        /// outcome to InsertWerkzaamheidV3Completed.
        /// </summary>
        private void OnInsertWerkzaamheidV3OperationCompleted(object arg) {
            if ((this.InsertWerkzaamheidV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertWerkzaamheidV3Completed(this, new InsertWerkzaamheidV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/ListControlelijstVragen_V5", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ControlelijstVraag[] ListControlelijstVragen_V5(Werkbon[] Werkbonnen) {
            // Takes the Werkbon array and returns a ControlelijstVraag array. The cast works
            // because the reply is deserialized according to this method's declared return type.
            return ((ControlelijstVraag[])(this.Invoke("ListControlelijstVragen_V5", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void ListControlelijstVragen_V5Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.ListControlelijstVragen_V5Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void ListControlelijstVragen_V5Async(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListControlelijstVragen_V5OperationCompleted == null)) {
                this.ListControlelijstVragen_V5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListControlelijstVragen_V5OperationCompleted);
            }
            // The Werkbon array is the single wrapped parameter, named Werkbonnen in the request.
            this.InvokeAsync("ListControlelijstVragen_V5", new object[] {
                        Werkbonnen}, this.ListControlelijstVragen_V5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous ListControlelijstVragen_V5 call has finished and raises
        /// ListControlelijstVragen_V5Completed if anything has subscribed.
        /// </summary>
        private void OnListControlelijstVragen_V5OperationCompleted(object arg) {
            if ((this.ListControlelijstVragen_V5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListControlelijstVragen_V5Completed(this, new ListControlelijstVragen_V5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.vendor.example/live/ListControlelijstVragen_V7", RequestNamespace="https://androidws.vendor.example/live", ResponseNamespace="https://androidws.vendor.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ControlelijstVraag[] ListControlelijstVragen_V7(Werkbon[] Werkbonnen) {
            // Same request and reply shape as ListControlelijstVragen_V5, sent under a different
            // operation name and SOAPAction.
            return ((ControlelijstVraag[])(this.Invoke("ListControlelijstVragen_V7", new object[] {
                        Werkbonnen})[0]));
        }
        
        /// <remarks/>
        public void ListControlelijstVragen_V7Async(Werkbon[] Werkbonnen) {
            // Forwards with a null state object.
            this.ListControlelijstVragen_V7Async(Werkbonnen, null);
        }
        
        /// <remarks/>
        public void ListControlelijstVragen_V7Async(Werkbon[] Werkbonnen, object userState) {
            if ((this.ListControlelijstVragen_V7OperationCompleted == null)) {
                this.ListControlelijstVragen_V7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListControlelijstVragen_V7OperationCompleted);
            }
            // The operation name matches the blocking method, so the reply is deserialized against
            // ControlelijstVraag[].
            this.InvokeAsync("ListControlelijstVragen_V7", new object[] {
                        Werkbonnen}, this.ListControlelijstVragen_V7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the asynchronous ListControlelijstVragen_V7 call has finished and passes its
        /// outcome, error and state to ListControlelijstVragen_V7Completed.
        /// </summary>
        private void OnListControlelijstVragen_V7OperationCompleted(object arg) {
            if ((this.ListControlelijstVragen_V7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListControlelijstVragen_V7Completed(this, new ListControlelijstVragen_V7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
