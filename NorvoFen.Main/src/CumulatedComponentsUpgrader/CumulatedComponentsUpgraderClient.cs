// The client proxy of the backend's SOAP service "CumulatedComponentsUpgrader" (the web reference the project's
// build generated from the service description; written again from its callers, which only set it up: its
// address comes from the "backendUrl" setting or "ws.url.CumulatedComponentsUpgrader").
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace NorvoFen.Main.CumulatedComponentsUpgrader
{
    [WebServiceBinding(Name = "CumulatedComponentsUpgraderSoap", Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    [DesignerCategory("code")]
    public class CumulatedComponentsUpgrader : SoapHttpClientProtocol
    {
        public CumulatedComponentsUpgrader()
        {
            Url = "https://backend.product-site.example/WebServices/CumulatedComponentsUpgrader.asmx";
        }
    }
}
