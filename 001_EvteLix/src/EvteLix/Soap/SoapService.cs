/*
 * SOAP client built on the generated webservice proxy so that each HTTP request it creates carries
 * the token passed to the constructor.
 */
using System;
using System.Net;

namespace EvteLix.Soap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "WebserviceSoap", Namespace = "https://androidws.service.example/live")]
    public class SoapService : RENVITROAndroidWebService.Webservice
    {
        private string token;
        public SoapService(string token)
        {
            this.token = token;
        }


        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            // Sent as a header named Token on every request the base proxy builds.
            request.Headers.Add("Token", token);
            return request;
        }
    }
}
