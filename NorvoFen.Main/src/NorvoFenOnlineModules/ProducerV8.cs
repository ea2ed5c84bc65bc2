// The client proxy of the online modules SOAP service "ProducerV8" (the web reference the project's build
// generated from the service description; written again from its callers, which only set it up).
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace NorvoFen.Main.NorvoFenOnlineModules
{
    [WebServiceBinding(Name = "ProducerV8Soap", Namespace = "http://www.product-site.example/webservices/")]
    [DesignerCategory("code")]
    public class ProducerV8 : SoapHttpClientProtocol
    {
        public ProducerV8()
        {
            Url = "https://backend.product-site.example/WebServices/ProducerV8.asmx";
        }
    }
}
