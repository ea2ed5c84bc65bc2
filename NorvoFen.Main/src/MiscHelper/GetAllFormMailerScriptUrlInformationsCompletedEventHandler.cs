using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Main.MiscHelper
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAllFormMailerScriptUrlInformationsCompletedEventHandler(object sender, GetAllFormMailerScriptUrlInformationsCompletedEventArgs e);
}
