/*
 * Supplies a fixed preview address template made of two '$(...)' placeholders, which must be
 * expanded elsewhere before use.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Tools.Controls;
using NorvoFen.Main.Membership;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Code.WebServer
{
    internal static class PreviewUIManager
    {
        /// <summary>
        /// URL for internal use, with the '$(...)' placeholders not resolved.
        /// </summary>
        public static string DefaultLocalPreviewUrlUnexpanded
        {
            get
            {
                // Returns the same literal on every read: the server placeholder comes first, then
                // a single slash, then the page path placeholder.
                return "$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)";
            }
        }
    }
}
