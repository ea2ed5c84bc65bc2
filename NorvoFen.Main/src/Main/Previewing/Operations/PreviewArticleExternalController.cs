/*
 * Holds the UI-update owner it is built with, in a read-only field. It declares no methods, so an
 * instance offers nothing beyond construction. Code that needs the owner for external article
 * operations would read it from this field.
 */
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleSharing;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleTagging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Data;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
using NorvoFen.RuntimeBusinessLogic.Helpers;
using NorvoFen.RuntimeBusinessLogic.Rendering.Csv;
using NorvoFen.RuntimeBusinessLogic.Rendering.Plugins.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Zeta;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Pdf;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts.ResponsiveTable;
using NorvoFen.RuntimeBusinessLogic.Webbing.Mails.MailSending;
using NorvoFen.RuntimeBusinessLogic.Webbing.Members;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticleExternalController
    {
        private readonly IUpdateUI _owner;

        /// <summary>
        /// The owner is the same IUpdateUI shape the other preview controllers take; it is stored
        /// once and never reassigned.
        /// </summary>
        public PreviewArticleExternalController(IUpdateUI owner)
        {
            _owner = owner;
        }
    }
}
