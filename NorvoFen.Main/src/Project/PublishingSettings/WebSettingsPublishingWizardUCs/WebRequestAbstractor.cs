/*
 * Adapts the application's web access to IWebRequestAbstractor. The proxy comes from
 * WebServiceManager.Current, and protected calls run through ProxyProtect2 with the form given at
 * construction.
 */
using System.Net;
using System.Windows.Forms;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    internal class WebRequestAbstractor : IWebRequestAbstractor
    {
        /// <summary>
        /// Kept for the object's lifetime and passed on every DoProxyProtect call.
        /// </summary>
        private readonly Form _form;

        public WebRequestAbstractor(Form form)
        {
            _form = form;
        }

        IWebProxy IWebRequestAbstractor.WebProxy
        {
            get
            {
                // Read anew on each access rather than cached here.
                return WebServiceManager.Current.WebProxy;
            }
        }

        void IWebRequestAbstractor.DoProxyProtect(ProxyProtecteeDelegate protectee)
        {
            ProxyProtect2.DoProxyProtect(_form, () => protectee());
        }
    }
}
