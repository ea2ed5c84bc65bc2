/*
 * Two data holders with settable properties and no logic of their own; callers fill them and read
 * them back as they need.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.ContentOperations.Article.Delete
{
    /// <summary>
    /// The alternate messages and captions come in single and multiple variants, so a caller can
    /// set wording for one article and for several articles separately.
    /// </summary>
    public sealed class ArticleDeleteInformation
    {
        public int AdditionalCount { get; set; } // show "and n more..." message
        public bool AllowGoto { get; set; }
        public string AlternateConfirmMessageSingle { get; set; }
        public string AlternateConfirmMessageMultiple { get; set; }
        public string AlternateDeleteButtonCaptionSingle { get; set; }
        public string AlternateDeleteButtonCaptionMultiple { get; set; }
    }

    /// <summary>
    /// Pairs an ArticleDeleteResult with the page ID and article ID it belongs to, so a caller gets
    /// the outcome together with the identity of the article it concerns.
    /// </summary>
    internal sealed class ArticleDeleteResultInformation
    {
        public ArticleDeleteResult DeleteResult { get; set; }
        public int PageID { get; set; }
        public int ArticleID { get; set; }
    }
}
