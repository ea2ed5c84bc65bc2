// The client proxy of the backend's SOAP service "Pinger" of the upload server (the web
// reference the project's build generated from the service description; written again from its
// callers): a ping before an upload tells whether the server (and the proxy) can be reached. Its
// address is set by WebServiceManager.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Main.ZetaUploaderPinger
{
    [WebServiceBinding(Name = "PingerSoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class Pinger : SoapHttpClientProtocol
    {
        public const string Ns = "http://webservices.example/ZetaUploaderPinger";

        public Pinger()
        {
            Url = "https://backend.product-site.example/WebServices/ZetaUploaderPinger.asmx";
        }

        [SoapDocumentMethod(Ns + "/Ping", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Ping(PingInformation information)
        {
            Invoke("Ping", new object[] { information });
        }
    }

    [Serializable]
    [XmlType(Namespace = Pinger.Ns)]
    public class PingInformation
    {
    }
}
