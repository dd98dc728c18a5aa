// Stand-in for the RENVITRO web service host (the ASMX SOAP 1.1 service at .../live/Webservice.asmx) on 127.0.0.1.
// An HttpListener reads each call by its SOAPAction header with the app's own proxy classes and answers from
// WebserviceMethods; the service's real address stays the app's default for its WebserviceUrl setting.
//
// Token header: the app sends "Token: base64(user:md5-password:licence:1)" with every call; the real service reads it
// to find the user. This stand-in holds no user accounts and no licence keys, so it cannot validate a token:
// - GetLicenseKey_V2 is asked before any login with an empty token; it needs none.
// - SetLicenseKey_V2 refuses with a fault and LoginV9 answers no user, whatever the token says.
// - Every other method needs a token that reads as "user:...": without one it answers with a fault, as the real
//   service would for a caller it cannot find. The user name is only logged; the licence part is never read.
//   The method then works for the employee id it is given (Medewerker, MedID, medewerkerId), as the web methods take it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Serilog;

namespace EvteLix.WebserviceStub
{
    public class WebserviceServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string DataFile = "Data/webservice.json";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, WebMethod> webMethods;
        private readonly WebserviceMethods methods;
        private readonly Thread thread;

        private WebserviceServer(int port, WebserviceState state)
        {
            Port = port;
            Url = $"http://127.0.0.1:{port}/live/Webservice.asmx";
            methods = new WebserviceMethods(state);
            webMethods = WebMethod.ReadAll();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            thread = new Thread(Listen) { IsBackground = true, Name = "Webservice" };
        }

        /// <summary>The port it listens on (also the app's internet probe here).</summary>
        public int Port { get; }

        /// <summary>The address the app's WebserviceUrl setting takes.</summary>
        public string Url { get; }

        /// <summary>
        /// Starts the stand-in on 127.0.0.1. Port 0 takes a free port. The state folder keeps the state between runs;
        /// an empty folder starts from the shipped data file.
        /// </summary>
        public static WebserviceServer Start(int port, string stateFolder)
        {
            if (port == 0)
            {
                port = FreePort();
            }
            var dataFile = Path.Combine(Path.GetDirectoryName(typeof(WebserviceServer).Assembly.Location), DataFile);
            var server = new WebserviceServer(port, WebserviceState.Load(dataFile, stateFolder));
            server.listener.Start();
            server.thread.Start();
            Log.Information("{method} - RENVITRO web-service stand-in listens on {url}, state in {folder}", nameof(Start), server.Url, stateFolder);
            return server;
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
            thread.Join(5000);
            Log.Information("{method} - RENVITRO web-service stand-in on {url} stopped", nameof(Stop), Url);
        }

        /// <summary>
        /// The service's own back office (planning, not a web method): reads or changes its state while it runs, as a
        /// planner would; saved after.
        /// </summary>
        public void UseState(Action<WebserviceState> use)
        {
            methods.UseState(use);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var soapAction = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim().Trim('"');
            try
            {
                if (context.Request.HttpMethod != "POST")
                {
                    WriteFault(context, "soap:Client", "Only SOAP 1.1 POST requests are served.");
                    return;
                }

                WebMethod webMethod;
                if (!webMethods.TryGetValue(soapAction, out webMethod))
                {
                    WriteFault(context, "soap:Client", $"Server did not recognize the value of HTTP Header SOAPAction: {soapAction}.");
                    return;
                }

                object[] parameters;
                using (var reader = XmlReader.Create(context.Request.InputStream, new XmlReaderSettings { IgnoreWhitespace = true }))
                {
                    reader.ReadToFollowing("Body", SoapNamespace);
                    reader.Read();
                    parameters = (object[])webMethod.RequestSerializer.Deserialize(reader);
                }

                if (webMethod.Name != nameof(WebserviceMethods.GetLicenseKey_V2))
                {
                    var user = ReadTokenUser(context.Request.Headers["Token"]);
                    if (user == null)
                    {
                        Log.Error("{method} - refused: no valid Token header", webMethod.Name);
                        WriteFault(context, "soap:Client", "The Token header is missing or invalid.");
                        return;
                    }
                    Log.Information("{method} - called by {user}", webMethod.Name, user);
                }
                else
                {
                    Log.Information("{method} - called", webMethod.Name);
                }

                object result;
                try
                {
                    result = webMethod.Handler.Invoke(methods, parameters);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
                WriteResponse(context, webMethod, result);
            }
            catch (SoapException ex)
            {
                Log.Error("{method} - fault: {message}", soapAction, ex.Message);
                WriteFault(context, "soap:" + ex.Code.Name, ex.Message);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{method} - failed", soapAction);
                WriteFault(context, "soap:Server", ex.Message);
            }
        }

        /// <summary>
        /// The user name in the app's token, base64 of "user:password:licence:1"; null when there is no such token.
        /// </summary>
        private static string ReadTokenUser(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            try
            {
                var parts = Encoding.UTF8.GetString(Convert.FromBase64String(token)).Split(':');
                return parts.Length > 1 && parts[0].Length > 0 ? parts[0] : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static void WriteResponse(HttpListenerContext context, WebMethod webMethod, object result)
        {
            WriteEnvelope(context, 200, writer =>
            {
                webMethod.ResponseSerializer.Serialize(writer, webMethod.ReturnsVoid ? new object[0] : new[] { result });
            });
        }

        private static void WriteFault(HttpListenerContext context, string code, string message)
        {
            WriteEnvelope(context, 500, writer =>
            {
                writer.WriteStartElement("soap", "Fault", SoapNamespace);
                writer.WriteElementString("faultcode", code);
                writer.WriteElementString("faultstring", message);
                writer.WriteElementString("detail", string.Empty);
                writer.WriteEndElement();
            });
        }

        private static void WriteEnvelope(HttpListenerContext context, int statusCode, Action<XmlWriter> writeBody)
        {
            var buffer = new MemoryStream();
            using (var writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            var response = context.Response;
            response.StatusCode = statusCode;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = buffer.Length;
            buffer.Position = 0;
            buffer.CopyTo(response.OutputStream);
            response.OutputStream.Close();
        }

        /// <summary>
        /// One web method, read from the proxy's SoapDocumentMethod attribute and serialized the way the proxy does it:
        /// a wrapped, literal request element holding the parameters and a response element holding XResult.
        /// </summary>
        private class WebMethod
        {
            public string Name;
            public bool ReturnsVoid;
            public XmlSerializer RequestSerializer;
            public XmlSerializer ResponseSerializer;
            public MethodInfo Handler;

            public static Dictionary<string, WebMethod> ReadAll()
            {
                var webMethods = new Dictionary<string, WebMethod>();
                var importer = new XmlReflectionImporter();
                foreach (var method in typeof(RENVITROAndroidWebService.Webservice).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var attribute = method.GetCustomAttribute<SoapDocumentMethodAttribute>();
                    var parameters = method.GetParameters();
                    var handler = typeof(WebserviceMethods).GetMethod(method.Name, parameters.Select(p => p.ParameterType).ToArray());
                    if (attribute == null || handler == null)
                    {
                        continue;
                    }

                    var requestMembers = parameters.Select(p => new XmlReflectionMember
                    {
                        MemberName = p.Name,
                        MemberType = p.ParameterType,
                        XmlAttributes = new XmlAttributes(p)
                    }).ToArray();
                    var returnsVoid = method.ReturnType == typeof(void);
                    var responseMembers = returnsVoid ? new XmlReflectionMember[0] : new[]
                    {
                        new XmlReflectionMember
                        {
                            MemberName = method.Name + "Result",
                            MemberType = method.ReturnType,
                            XmlAttributes = new XmlAttributes(method.ReturnParameter)
                        }
                    };

                    var requestName = string.IsNullOrEmpty(attribute.RequestElementName) ? method.Name : attribute.RequestElementName;
                    var responseName = string.IsNullOrEmpty(attribute.ResponseElementName) ? method.Name + "Response" : attribute.ResponseElementName;
                    // One serializer per mapping: Mono keys generated serializers by member types only, so a request
                    // and a response of the same types cannot share one FromMappings call.
                    var requestMapping = importer.ImportMembersMapping(requestName, attribute.RequestNamespace, requestMembers, true);
                    var responseMapping = importer.ImportMembersMapping(responseName, attribute.ResponseNamespace, responseMembers, true);

                    webMethods[attribute.Action] = new WebMethod
                    {
                        Name = method.Name,
                        ReturnsVoid = returnsVoid,
                        RequestSerializer = XmlSerializer.FromMappings(new XmlMapping[] { requestMapping })[0],
                        ResponseSerializer = XmlSerializer.FromMappings(new XmlMapping[] { responseMapping })[0],
                        Handler = handler
                    };
                }
                return webMethods;
            }
        }
    }
}
