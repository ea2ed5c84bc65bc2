/*
 * Move-up and move-down entry points for articles in the preview. Both take an article ID, but
 * their bodies are empty: no lookup, no move, no preview rebuild and no UI refresh happen. The
 * constructor stores the owner in a read-only field that neither method reads.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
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
    internal sealed class PreviewArticleMoveUpDownController
    {
        // ReSharper disable once NotAccessedField.Local
        private readonly IUpdateUI _owner;
        
        public PreviewArticleMoveUpDownController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region MoveArticleUp

        /// <summary>
        /// Empty body: any articleID, including 0 or negative values, returns at once without
        /// effect.
        /// </summary>
        public void MoveArticleUp(int articleID)
        {
        }

        #endregion

        #region MoveArticleDown

        /// <summary>
        /// Same as MoveArticleUp: the ID is ignored and nothing changes.
        /// </summary>
        public void MoveArticleDown(int articleID)
        {
        }

        #endregion
    }
}
