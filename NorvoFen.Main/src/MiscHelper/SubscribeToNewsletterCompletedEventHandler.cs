using System.ComponentModel;
using System.Web.Services;

namespace NorvoFen.Main.MiscHelper
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SubscribeToNewsletterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
