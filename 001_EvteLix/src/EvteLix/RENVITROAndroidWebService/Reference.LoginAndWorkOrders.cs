/*
 * Exposes operations of a remote SOAP service as methods on this partial proxy class. There are
 * several login variants that return a User, several variants that list Werkbon arrays for a
 * Medewerker, a Datum and a position, and two that fetch WerkbonData for one Werkbon. Each
 * operation has a blocking method that calls Invoke and casts the first result, and a pair of
 * async overloads that call InvokeAsync with a callback delegate cached in a per-operation field.
 * When the service answers, that callback unpacks the base class's InvokeCompletedEventArgs and
 * raises the operation's Completed event with typed args. The operation name string given to
 * Invoke and InvokeAsync must equal the name of an attributed blocking method, because the base
 * class looks up serialization metadata by that name.
 */
namespace EvteLix.RENVITROAndroidWebService {
    public partial class Webservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the call without blocking and returns at once. The result reaches the caller only
        /// through the Login_V4Completed event. The userState object is handed back unchanged in
        /// the event args, so a caller with several logins in flight can tell the completions
        /// apart.
        /// </summary>
        public void Login_V4Async(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode, object userState) {
            // The callback delegate is created on the first async call and reused for every later
            // one. All pending Login_V4 calls therefore share one callback and differ only by
            // their userState.
            if ((this.Login_V4OperationCompleted == null)) {
                this.Login_V4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogin_V4OperationCompleted);
            }
            // The array is serialized by position against the metadata of the method named
            // "Login_V4". The six values must keep the order of that method's parameters, or each
            // value would go out under another parameter's element name.
            this.InvokeAsync("Login_V4", new object[] {
                        UserName,
                        Password,
                        DeviceId,
                        VersionApp,
                        VersionAndroid,
                        VersionCode}, this.Login_V4OperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class calls this once per async call, whether the call succeeded, failed with a
        /// fault or transport error, or was cancelled. The argument is the base class's
        /// InvokeCompletedEventArgs, so the cast needs no check.
        /// </summary>
        private void OnLogin_V4OperationCompleted(object arg) {
            // If no handler is subscribed when the call finishes, the outcome is dropped,
            // including any Error, and no other path reports it.
            if ((this.Login_V4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw object array from the response. Reading the typed value from
                // it is left to the args class, and Error, Cancelled and UserState are copied
                // through as they are.
                this.Login_V4Completed(this, new Login_V4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sets the SOAPAction header and the message shape. Literal use with Wrapped style puts
        /// one element named after the operation, in the request namespace, into the body, with one
        /// child element per parameter named after the C# parameter. Renaming a parameter here
        /// therefore changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/Login_V5", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User Login_V5(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode) {
            // Blocks the calling thread until the response arrives. A SOAP fault or a transport
            // failure comes back as an exception thrown from here, not as a null result.
            object[] results = this.Invoke("Login_V5", new object[] {
                        UserName,
                        Password,
                        DeviceId,
                        VersionApp,
                        VersionAndroid,
                        VersionCode});
            // The first slot of the results array is the operation's return value. If the response
            // carries no User element, the cast passes null through, so callers receive null
            // rather than an exception.
            return ((User)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. A caller that uses it cannot tell two
        /// concurrent Login_V5 completions apart by state.
        /// </summary>
        public void Login_V5Async(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode) {
            this.Login_V5Async(UserName, Password, DeviceId, VersionApp, VersionAndroid, VersionCode, null);
        }
        
        /// <summary>
        /// Non-blocking twin of Login_V5. It takes the same six values in the same order and
        /// reports through Login_V5Completed instead of returning a User.
        /// </summary>
        public void Login_V5Async(string UserName, string Password, string DeviceId, string VersionApp, string VersionAndroid, int VersionCode, object userState) {
            // Builds the Login_V5 callback delegate only once, so repeated calls do not allocate a
            // new delegate each time.
            if ((this.Login_V5OperationCompleted == null)) {
                this.Login_V5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogin_V5OperationCompleted);
            }
            // The "Login_V5" string must match the attributed method above exactly. The base class
            // uses that method's attribute to build the SOAPAction and the wrapped element names
            // for this request as well.
            this.InvokeAsync("Login_V5", new object[] {
                        UserName,
                        Password,
                        DeviceId,
                        VersionApp,
                        VersionAndroid,
                        VersionCode}, this.Login_V5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's generic completion into a typed Login_V5Completed event. The
        /// handler runs through the async operation that InvokeAsync created, so it runs under the
        /// synchronization context that was current when the call was started.
        /// </summary>
        private void OnLogin_V5OperationCompleted(object arg) {
            if ((this.Login_V5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error and Cancelled before reading the result. On a failed
                // call the Results array that was passed in may not hold a User.
                this.Login_V5Completed(this, new Login_V5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Login_V6 sends no DeviceId and adds androidModel as the last parameter. Its parameter
        /// names are lower camel case, so under wrapped style the child elements are userName,
        /// password and so on, while Login_V5 sends UserName, Password.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/Login_V6", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User Login_V6(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            // The order here is userName, password, versionApp, versionAndroid, versionCode,
            // androidModel. It matches the signature, which the base class needs to pair each
            // value with its element.
            object[] results = this.Invoke("Login_V6", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel});
            // Same return rule as the other logins: the first result is cast to User, and an
            // absent element yields null.
            return ((User)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the seven-argument overload with a null userState. The call is then started
        /// and reported in exactly the same way.
        /// </summary>
        public void Login_V6Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            this.Login_V6Async(userName, password, versionApp, versionAndroid, versionCode, androidModel, null);
        }
        
        /// <summary>
        /// Starts Login_V6 in the background and reports through Login_V6Completed. If the version
        /// and model values are built from device state, they are captured here when the call is
        /// started, not when the response arrives.
        /// </summary>
        public void Login_V6Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel, object userState) {
            // The delegate is cached in its own field. The Login_V6 completions never reach the
            // callbacks of the other login operations.
            if ((this.Login_V6OperationCompleted == null)) {
                this.Login_V6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogin_V6OperationCompleted);
            }
            // Uses the same six-value order as the blocking Login_V6. The base class serializes
            // async calls against the blocking method's metadata.
            this.InvokeAsync("Login_V6", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel}, this.Login_V6OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion for Login_V6. If nobody listens to Login_V6Completed, the
        /// call's result and any error are discarded.
        /// </summary>
        private void OnLogin_V6OperationCompleted(object arg) {
            if ((this.Login_V6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Login_V6Completed(this, new Login_V6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Login_V7 has the same parameters and names as Login_V6. On the wire it differs only in
        /// the operation element name and the SOAPAction, so choosing between them selects the
        /// server-side operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/Login_V7", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User Login_V7(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            // The values are passed in declaration order, which keeps each one under its own
            // element name in the wrapped request.
            object[] results = this.Invoke("Login_V7", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel});
            // Returns the deserialized User from the first result slot, or null if the response
            // holds none.
            return ((User)(results[0]));
        }

        /// <summary>
        /// Overload without state. It forwards to the full async overload with a null userState.
        /// </summary>
        public void Login_V7Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            this.Login_V7Async(userName, password, versionApp, versionAndroid, versionCode, androidModel, null);
        }
        
        /// <summary>
        /// Starts Login_V7 without blocking. The passed userState comes back in
        /// Login_V7CompletedEventArgs.UserState.
        /// </summary>
        public void Login_V7Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel, object userState) {
            // Lazily creates the Login_V7 callback once and keeps it for the lifetime of this
            // proxy instance.
            if ((this.Login_V7OperationCompleted == null)) {
                this.Login_V7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogin_V7OperationCompleted);
            }
            // The string "Login_V7" ties this async call to the attributed blocking method above,
            // from which the base class takes the SOAPAction and element layout.
            this.InvokeAsync("Login_V7", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel}, this.Login_V7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Login_V7Completed with the error, cancellation flag and user state taken from the
        /// base class's completion object.
        /// </summary>
        private void OnLogin_V7OperationCompleted(object arg) {
            if ((this.Login_V7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Login_V7Completed(this, new Login_V7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name here is LoginV8, with no underscore, unlike Login_V5 to Login_V7. The
        /// method name, the Invoke string and the server operation must all be spelled the same
        /// way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/LoginV8", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User LoginV8(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            // Passes the six values in the order of the LoginV8 signature.
            object[] results = this.Invoke("LoginV8", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel});
            // Casts the first result to User. A missing element gives null, and a fault has
            // already been thrown by Invoke.
            return ((User)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload for LoginV8. It is used when the caller has only one LoginV8 request
        /// outstanding or does not need to match completions.
        /// </summary>
        public void LoginV8Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            this.LoginV8Async(userName, password, versionApp, versionAndroid, versionCode, androidModel, null);
        }
        
        /// <summary>
        /// Starts LoginV8 asynchronously. Only the LoginV8Completed event delivers its outcome.
        /// </summary>
        public void LoginV8Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel, object userState) {
            // One cached delegate per operation. This field serves only LoginV8.
            if ((this.LoginV8OperationCompleted == null)) {
                this.LoginV8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginV8OperationCompleted);
            }
            // The spelling "LoginV8" must match the blocking method's name, because the base class
            // looks up that method's metadata by this string.
            this.InvokeAsync("LoginV8", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel}, this.LoginV8OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the LoginV8 completion to subscribers as typed event args.
        /// </summary>
        private void OnLoginV8OperationCompleted(object arg) {
            if ((this.LoginV8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginV8Completed(this, new LoginV8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LoginV9 keeps LoginV8's parameters and names and changes only the operation name and
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/LoginV9", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public User LoginV9(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            // Values go out in signature order, each as a child element named after its parameter.
            object[] results = this.Invoke("LoginV9", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel});
            // Returns the User from the first slot. A null User means the response held no User
            // element.
            return ((User)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful LoginV9Async overload with a null userState.
        /// </summary>
        public void LoginV9Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel) {
            this.LoginV9Async(userName, password, versionApp, versionAndroid, versionCode, androidModel, null);
        }
        
        /// <summary>
        /// Starts LoginV9 in the background. The userState lets a handler match the completion to
        /// this call.
        /// </summary>
        public void LoginV9Async(string userName, string password, string versionApp, string versionAndroid, int versionCode, string androidModel, object userState) {
            // Creates the LoginV9 callback delegate on first use and reuses it afterwards.
            if ((this.LoginV9OperationCompleted == null)) {
                this.LoginV9OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginV9OperationCompleted);
            }
            // Uses the same argument order as the blocking LoginV9, which the base class relies on
            // to serialize the request.
            this.InvokeAsync("LoginV9", new object[] {
                        userName,
                        password,
                        versionApp,
                        versionAndroid,
                        versionCode,
                        androidModel}, this.LoginV9OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LoginV9Completed, or does nothing if no handler is attached, in which case any
        /// error is lost.
        /// </summary>
        private void OnLoginV9OperationCompleted(object arg) {
            if ((this.LoginV9Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginV9Completed(this, new LoginV9CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists Werkbon records for one Medewerker. Versie is a single long here, and Datum is a
        /// string that this code sends unformatted, so the caller must supply it in whatever form
        /// the service expects. Latitude and Longitude are doubles, which the XML serializer writes
        /// culture-invariantly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnen_V7", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnen_V7(long Versie, int Medewerker, string Datum, double Latitude, double Longitude) {
            // The five values are passed in the order of the ListWerkbonnen_V7 signature, which
            // fixes how each is mapped to its element.
            object[] results = this.Invoke("ListWerkbonnen_V7", new object[] {
                        Versie,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // The first result is cast to a Werkbon array. If the response holds no array element,
            // null is returned, so callers should not assume a non-null array.
            return ((Werkbon[])(results[0]));
        }

        /// <summary>
        /// Null-state overload. The request is serialized and reported the same way as through the
        /// stateful overload.
        /// </summary>
        public void ListWerkbonnen_V7Async(long Versie, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnen_V7Async(Versie, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnen_V7 asynchronously. The array arrives through
        /// ListWerkbonnen_V7Completed.
        /// </summary>
        public void ListWerkbonnen_V7Async(long Versie, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // Builds the ListWerkbonnen_V7 callback only once and caches it in its own field.
            if ((this.ListWerkbonnen_V7OperationCompleted == null)) {
                this.ListWerkbonnen_V7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnen_V7OperationCompleted);
            }
            // The string must equal the blocking method's name so that the async call gets the
            // same SOAPAction and parameter layout.
            this.InvokeAsync("ListWerkbonnen_V7", new object[] {
                        Versie,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnen_V7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion for ListWerkbonnen_V7. Error and Cancelled must be checked before
        /// the Werkbon array is read from the args.
        /// </summary>
        private void OnListWerkbonnen_V7OperationCompleted(object arg) {
            if ((this.ListWerkbonnen_V7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnen_V7Completed(this, new ListWerkbonnen_V7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V8 replaces the long Versie with a string named Versies. Both the element name and its
        /// XML type change, so the V7 and V8 requests are not interchangeable even when the other
        /// values are the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnen_V8", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnen_V8(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // The order is Versies, Medewerker, Datum, Latitude, Longitude, matching the
            // signature.
            object[] results = this.Invoke("ListWerkbonnen_V8", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // Returns the Werkbon array from the first slot, or null when the response holds no
            // array.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void ListWerkbonnen_V8Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnen_V8Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnen_V8 asynchronously and reports through ListWerkbonnen_V8Completed.
        /// </summary>
        public void ListWerkbonnen_V8Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // The delegate is created on the first call only, so every V8 completion goes through
            // the same callback.
            if ((this.ListWerkbonnen_V8OperationCompleted == null)) {
                this.ListWerkbonnen_V8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnen_V8OperationCompleted);
            }
            // Keeps the blocking method's argument order. The base class serializes against that
            // method's metadata.
            this.InvokeAsync("ListWerkbonnen_V8", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnen_V8OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListWerkbonnen_V8Completed with the completion's error, cancellation flag and
        /// state copied in.
        /// </summary>
        private void OnListWerkbonnen_V8OperationCompleted(object arg) {
            if ((this.ListWerkbonnen_V8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnen_V8Completed(this, new ListWerkbonnen_V8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ListWerkbonnenV9 drops the underscore but keeps V8's parameters. The V9 to V14
        /// operations below share this exact signature and differ only in the operation name and
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV9", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV9(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // Values are sent in signature order under their parameter names.
            object[] results = this.Invoke("ListWerkbonnenV9", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // Casts the first result to a Werkbon array. An absent element gives null.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful overload with a null userState.
        /// </summary>
        public void ListWerkbonnenV9Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV9Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV9 without blocking. The array is delivered through
        /// ListWerkbonnenV9Completed.
        /// </summary>
        public void ListWerkbonnenV9Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // Lazily creates and caches the V9 callback delegate.
            if ((this.ListWerkbonnenV9OperationCompleted == null)) {
                this.ListWerkbonnenV9OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV9OperationCompleted);
            }
            // "ListWerkbonnenV9" must match the blocking method's name exactly, including the
            // missing underscore.
            this.InvokeAsync("ListWerkbonnenV9", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV9OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion into the typed V9 event. If no handler is attached,
        /// the result is dropped.
        /// </summary>
        private void OnListWerkbonnenV9OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV9Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV9Completed(this, new ListWerkbonnenV9CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as V9, sent under the ListWerkbonnenV10 operation name and
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV10", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV10(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // Values are ordered as in the signature, so each keeps its own element name.
            object[] results = this.Invoke("ListWerkbonnenV10", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // Returns the first result as a Werkbon array, which may be null.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload for V10.
        /// </summary>
        public void ListWerkbonnenV10Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV10Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV10 asynchronously. The userState returns in the completed event
        /// args.
        /// </summary>
        public void ListWerkbonnenV10Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // Creates the V10 callback once and keeps it in its own field.
            if ((this.ListWerkbonnenV10OperationCompleted == null)) {
                this.ListWerkbonnenV10OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV10OperationCompleted);
            }
            // This string selects the metadata of the attributed ListWerkbonnenV10 method.
            this.InvokeAsync("ListWerkbonnenV10", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV10OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListWerkbonnenV10Completed for subscribers, with error and cancellation passed
        /// through.
        /// </summary>
        private void OnListWerkbonnenV10OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV10Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV10Completed(this, new ListWerkbonnenV10CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identical parameters to V10. Only the operation name, and so the server-side handler,
        /// changes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV11", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV11(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // The five values are serialized in declaration order.
            object[] results = this.Invoke("ListWerkbonnenV11", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // The Werkbon array from the first slot, or null if the response holds none.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful V11 overload with a null userState.
        /// </summary>
        public void ListWerkbonnenV11Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV11Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV11 without blocking. The outcome comes only through
        /// ListWerkbonnenV11Completed.
        /// </summary>
        public void ListWerkbonnenV11Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // The V11 callback is built on first use and reused afterwards.
            if ((this.ListWerkbonnenV11OperationCompleted == null)) {
                this.ListWerkbonnenV11OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV11OperationCompleted);
            }
            // Matches the blocking method's name so the async request has the same layout.
            this.InvokeAsync("ListWerkbonnenV11", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV11OperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the completion data into V11's typed event args and raises the event.
        /// </summary>
        private void OnListWerkbonnenV11OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV11Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV11Completed(this, new ListWerkbonnenV11CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature again, sent under the ListWerkbonnenV12 name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV12", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV12(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // Signature order is kept so each value is written under its own parameter element.
            object[] results = this.Invoke("ListWerkbonnenV12", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // The cast passes a null array through unchanged when the response has none.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Null-state convenience overload for V12.
        /// </summary>
        public void ListWerkbonnenV12Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV12Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV12 in the background and reports through its Completed event.
        /// </summary>
        public void ListWerkbonnenV12Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // Caches the V12 callback delegate after the first call.
            if ((this.ListWerkbonnenV12OperationCompleted == null)) {
                this.ListWerkbonnenV12OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV12OperationCompleted);
            }
            // The string ties this call to the attributed ListWerkbonnenV12 method's metadata.
            this.InvokeAsync("ListWerkbonnenV12", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV12OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListWerkbonnenV12Completed. Nothing is reported if no handler is attached.
        /// </summary>
        private void OnListWerkbonnenV12OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV12Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV12Completed(this, new ListWerkbonnenV12CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape, sent under the ListWerkbonnenV13 operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV13", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV13(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // Values go out in declaration order.
            object[] results = this.Invoke("ListWerkbonnenV13", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // Returns the deserialized Werkbon array, or null.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful V13 overload with no userState.
        /// </summary>
        public void ListWerkbonnenV13Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV13Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV13 without blocking. The userState returns in the event args.
        /// </summary>
        public void ListWerkbonnenV13Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // Builds the V13 callback once per proxy instance.
            if ((this.ListWerkbonnenV13OperationCompleted == null)) {
                this.ListWerkbonnenV13OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV13OperationCompleted);
            }
            // Must spell the operation exactly as the blocking V13 method is named.
            this.InvokeAsync("ListWerkbonnenV13", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV13OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the V13 completion in typed args. Handlers should check Error before reading the
        /// result.
        /// </summary>
        private void OnListWerkbonnenV13OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV13Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV13Completed(this, new ListWerkbonnenV13CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V14 keeps the V9 to V13 signature and changes only the operation name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/ListWerkbonnenV14", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Werkbon[] ListWerkbonnenV14(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            // The five values are serialized in the order of the V14 signature.
            object[] results = this.Invoke("ListWerkbonnenV14", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude});
            // Casts the first result to a Werkbon array. A response without one yields null.
            return ((Werkbon[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload for V14.
        /// </summary>
        public void ListWerkbonnenV14Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude) {
            this.ListWerkbonnenV14Async(Versies, Medewerker, Datum, Latitude, Longitude, null);
        }
        
        /// <summary>
        /// Starts ListWerkbonnenV14 asynchronously and delivers the outcome through
        /// ListWerkbonnenV14Completed.
        /// </summary>
        public void ListWerkbonnenV14Async(string Versies, int Medewerker, string Datum, double Latitude, double Longitude, object userState) {
            // The V14 delegate is created lazily and kept for reuse.
            if ((this.ListWerkbonnenV14OperationCompleted == null)) {
                this.ListWerkbonnenV14OperationCompleted = new System.Threading.SendOrPostCallback(this.OnListWerkbonnenV14OperationCompleted);
            }
            // The string selects the blocking V14 method's metadata for serialization.
            this.InvokeAsync("ListWerkbonnenV14", new object[] {
                        Versies,
                        Medewerker,
                        Datum,
                        Latitude,
                        Longitude}, this.ListWerkbonnenV14OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ListWerkbonnenV14Completed, copying the error, cancellation flag and state.
        /// </summary>
        private void OnListWerkbonnenV14OperationCompleted(object arg) {
            if ((this.ListWerkbonnenV14Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListWerkbonnenV14Completed(this, new ListWerkbonnenV14CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole Werkbon object, serialized by the XML serializer as one child element, and
        /// returns the WerkbonData for it. An instance taken from one of the list calls above has
        /// the same type and can be passed straight back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/GetWerkbonData", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonData GetWerkbonData(Werkbon werkbon) {
            // The single Werkbon is the only request parameter. A null werkbon is passed on to the
            // serializer as it is.
            object[] results = this.Invoke("GetWerkbonData", new object[] {
                        werkbon});
            // Casts the first result to WerkbonData. It is null if the response holds no such
            // element.
            return ((WerkbonData)(results[0]));
        }

        /// <summary>
        /// Null-state overload for GetWerkbonData.
        /// </summary>
        public void GetWerkbonDataAsync(Werkbon werkbon) {
            this.GetWerkbonDataAsync(werkbon, null);
        }
        
        /// <summary>
        /// Fetches WerkbonData without blocking. The werkbon is serialized when the request is
        /// sent, so later changes to the object may or may not reach the server.
        /// </summary>
        public void GetWerkbonDataAsync(Werkbon werkbon, object userState) {
            // Caches the GetWerkbonData callback after first use.
            if ((this.GetWerkbonDataOperationCompleted == null)) {
                this.GetWerkbonDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWerkbonDataOperationCompleted);
            }
            // The string must match the blocking GetWerkbonData method so both paths share one
            // request layout.
            this.InvokeAsync("GetWerkbonData", new object[] {
                        werkbon}, this.GetWerkbonDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWerkbonDataCompleted with the completion's results, error, cancellation flag
        /// and state.
        /// </summary>
        private void OnGetWerkbonDataOperationCompleted(object arg) {
            if ((this.GetWerkbonDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWerkbonDataCompleted(this, new GetWerkbonDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single-Werkbon request as GetWerkbonData, sent under the GetWerkbonData_V2
        /// operation name and SOAPAction. The return type is also WerkbonData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://androidws.service.example/live/GetWerkbonData_V2", RequestNamespace="https://androidws.service.example/live", ResponseNamespace="https://androidws.service.example/live", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WerkbonData GetWerkbonData_V2(Werkbon werkbon) {
            // Sends the Werkbon as the only parameter of the V2 operation.
            object[] results = this.Invoke("GetWerkbonData_V2", new object[] {
                        werkbon});
            // Returns the WerkbonData from the first slot, or null when the response carries none.
            return ((WerkbonData)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void GetWerkbonData_V2Async(Werkbon werkbon) {
            this.GetWerkbonData_V2Async(werkbon, null);
        }
        
        /// <summary>
        /// Starts GetWerkbonData_V2 asynchronously. Its result reaches callers only through
        /// GetWerkbonData_V2Completed.
        /// </summary>
        public void GetWerkbonData_V2Async(Werkbon werkbon, object userState) {
            // Builds the V2 callback delegate once and keeps it in its own field.
            if ((this.GetWerkbonData_V2OperationCompleted == null)) {
                this.GetWerkbonData_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWerkbonData_V2OperationCompleted);
            }
            // "GetWerkbonData_V2" must match the blocking method's name for the base class to find
            // its metadata.
            this.InvokeAsync("GetWerkbonData_V2", new object[] {
                        werkbon}, this.GetWerkbonData_V2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion wrapper. Like the others, it raises the typed event only when a handler
        /// is subscribed.
        /// </summary>
        private void OnGetWerkbonData_V2OperationCompleted(object arg) {
            if ((this.GetWerkbonData_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWerkbonData_V2Completed(this, new GetWerkbonData_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
