/*
 * Confirms the deletion of pages, articles, images or files that other content may still
 * reference. The caller may first call SetIgnoreReferers and Initialize, then calls one SetElement
 * overload. That overload gathers object IDs, or keeps the image collection, and looks up
 * references at once, either through image usage determination or an SQL search of page item field
 * values. ShowDialog shows a plain yes/no message box when no references were found, and otherwise
 * opens this form with the referrers listed in a grid. Selecting a row enables Goto, whose click
 * stores ArticleID and a page ID for the caller to read after the dialog returns Retry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using NorvoFen.Data;
using EltaTor.Data.Caching;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.Assets.Images;
using NorvoFen.Main.Main.ContentOperations.Article.Delete;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using IWin32Window = System.Windows.Forms.IWin32Window;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;

namespace NorvoFen.Main.Project.Deletion
{
    public partial class DeleteUsedElementForm : DevExpressXtraFormBase
    {
        #region Fields

        /// <summary>
        /// Accumulates across calls: only SetCount clears it, so each SetElement overload appends
        /// to whatever is already here.
        /// </summary>
        private readonly List<string> _objectIDs = new List<string>();
        /// <summary>
        /// Read only inside GetReferences, so SetIgnoreReferers must be called before SetElement to
        /// have any effect.
        /// </summary>
        private DeleteIgnoreInformation _ignoreInformation;
        /// <summary>
        /// Set only by the image overload; when non-null, GetReferences takes the image-usage path
        /// and skips the SQL search.
        /// </summary>
        private WebImageAssetCollection _images;
        private string _plural;
        private string _singular;
        /// <summary>
        /// Result of the SQL reference search; stays null for images, when no IDs were gathered, or
        /// when the project has no DataQuerier.
        /// </summary>
        private DataTable _table;
        private ImageAssetUsage[] _imageUsages;
        private int _pageID;
        /// <summary>
        /// Null means defaults everywhere: Goto allowed and the standard confirmation texts and
        /// button captions.
        /// </summary>
        private ArticleDeleteInformation _allowGoto;

        #endregion


        #region Constructors

        public DeleteUsedElementForm()
        {
            InitializeComponent();

            // Grid initialisation is skipped in the designer, where the skinning runtime is not
            // available.
            if (!DesignModeHelper.IsDesignMode)
                elementsGridView.Init();
        }

        #endregion


        #region Properties

        public int ArticleID { get; private set; }
        /// <summary>
        /// Prefers the page ID stored by Goto. Otherwise it falls back to the article's page, for
        /// example when Goto stored an article ID from the SQL path with a page ID of 0. It yields
        /// 0 when no article is set or the article cannot be found.
        /// </summary>
        public int PageID
        {
            get
            {
                if (_pageID > 0) return _pageID;
                else if (ArticleID == 0) return 0;
                else
                {
                    var webArticle = MainHost.Instance.Project.ArticleManager.GetArticleByID(ArticleID);
                    return webArticle?.PageID ?? 0;
                }
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Replaces the ID list with count generated entries so that ShowDialog's element count
        /// equals count. It does not run GetReferences, so _table and _imageUsages keep their
        /// earlier values.
        /// </summary>
        public void SetCount(int count)
        {
            _objectIDs.Clear();

            for (var i = 0; i < count; i++)
                _objectIDs.Add(string.Format("oid://dummy/{0}", i));
        }

        public void SetElement(WebPage to)
        {
            getAffectedOiDs(to);

            // The count includes descendant pages, so deleting one page that has two child pages
            // gives 3 IDs and the plural text.
            infoLabel.Text = _objectIDs.Count == 1
                ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePageAboutToDelete
                : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePagesAboutToDelete;
            // Pages use one resource for both the singular and the plural wording.
            _singular = _plural = Resources.DeleteUsedElementForm_Page;

            GetReferences();
        }

        public void SetElement(IEnumerable<WebArticle> to)
        {
            getAffectedOiDs(to);

            infoLabel.Text = _objectIDs.Count == 1
                ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticleAboutToDelete
                : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheArticlesAboutToDelete;
            _singular = Resources.DeleteUsedElementForm_Article;
            _plural = Resources.DeleteUsedElementForm_Articles;

            GetReferences();
        }

        public void SetElement(WebImageAssetCollection to)
        {
            getAffectedOiDs(to);

            // Uses the collection's count because image IDs are never added to _objectIDs.
            infoLabel.Text = to.Count == 1
                ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImageAboutToDelete
                : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheImagesAboutToDelete;
            _singular = Resources.DeleteUsedElementForm_Image;
            _plural = Resources.DeleteUsedElementForm_Images;

            GetReferences();
        }

        public void SetElement(IEnumerable<WebFileAsset> to)
        {
            getAffectedOiDs(to);

            infoLabel.Text = _objectIDs.Count == 1
                ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFileAboutToDelete
                : Resources.Str_UIMain_TheFollowingElementsContainAReferenceToTheFilesAboutToDelete;

            _singular = Resources.DeleteUsedElementForm_File;
            _plural = Resources.DeleteUsedElementForm_Files;

            GetReferences();
        }

        /// <summary>
        /// Runs only outside the designer, while the application is not exiting and when the
        /// controller accepts the update. OK is always re-enabled here.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                buttonOK.Enabled = true;

                // Goto needs all four conditions: goto not disabled by Initialize, exactly one
                // selected row, that row being a data row, and its wrapper allowing goto. The cast
                // assumes the grid is bound to UsedElementUsageWrapper rows, as set in the Load
                // handler.
                buttonGoto.Enabled =
                    (_allowGoto?.AllowGoto ?? true) && elementsGridView.SelectedRowsCount == 1 &&
                    elementsGridView.IsDataRow(elementsGridView.GetSelectedRows()[0]) &&
                    ((UsedElementUsageWrapper) elementsGridView.GetRow(elementsGridView.GetSelectedRows()[0])).CanGoto;
            }
        }

        /// <summary>
        /// Hides the base method, so callers must hold a DeleteUsedElementForm reference to get
        /// this behaviour. If no image usages and no SQL rows were found, the form itself is never
        /// shown and a message box answers instead.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if ((_imageUsages == null || _imageUsages.Length <= 0) && (_table == null || !(_table.Rows.Count > 0)))
            {
                // Falls back to the image count, for example 3 images with no gathered IDs gives
                // elementCount 3 and the plural texts.
                var elementCount = _objectIDs.Count;

                if (elementCount <= 0 && _images != null)
                    elementCount = _images.Count;

                var confirmDeleteSingular = _allowGoto?.AlternateConfirmMessageSingle;
                var confirmDeleteMultiple = _allowGoto?.AlternateConfirmMessageMultiple;

                // Empty or missing alternate texts from Initialize fall back to the standard
                // resources, one check per text.
                if (string.IsNullOrEmpty(confirmDeleteSingular))
                    confirmDeleteSingular = Resources.Str_UIMain_ConfirmDeleteSingular;

                if (string.IsNullOrEmpty(confirmDeleteMultiple))
                    confirmDeleteMultiple = Resources.Str_UIMain_ConfirmDeletePlural;

                var buttonCaptionSingle = _allowGoto?.AlternateDeleteButtonCaptionSingle;
                var buttonCaptionMultiple = _allowGoto?.AlternateDeleteButtonCaptionMultiple;

                if (string.IsNullOrEmpty(buttonCaptionSingle))
                    buttonCaptionSingle = Resources.SR_ButtonDeleteElementSingular;

                if (string.IsNullOrEmpty(buttonCaptionMultiple))
                    buttonCaptionMultiple = Resources.SR_ButtonDeleteElementPlural;

                // The message takes the full noun, while the button takes makeShort's capitalised
                // last words.
                var messageText = elementCount == 1
                    ? string.Format(confirmDeleteSingular, _singular)
                    : string.Format(confirmDeleteMultiple, _plural);

                var buttonYesText = elementCount == 1
                    ? string.Format(buttonCaptionSingle, makeShort(_singular))
                    : string.Format(buttonCaptionMultiple, makeShort(_plural));

                // The second button is the default, so pressing Enter keeps the element.
                var dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Text = messageText,
                    Caption =
                        RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, buttonYesText)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel));

                // Only an explicit Yes becomes OK; No and closing the box both map to Cancel.
                return dr != DialogResult.Yes ? DialogResult.Cancel : DialogResult.OK;
            }

            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Drops everything up to the first space and capitalises the rest, for example "the file"
        /// gives index 3, then "file", then "File". A leading space (index 0) leaves the text as
        /// is, and null becomes an empty string.
        /// </summary>
        private static string makeShort(string text)
        {
            if (text == null)
                text = string.Empty;

            var indexOf = text.IndexOf(' ');

            if (indexOf > 0)
                text = text.Substring(indexOf + 1).Trim();

            if (text.Length > 0)
                text = text.Substring(0, 1).ToUpperInvariant() + text.Substring(1);

            return text;
        }

        /// <summary>
        /// Walks the page and all its descendants depth-first. A page without an ObjectID is
        /// skipped, but its child pages are still visited.
        /// </summary>
        private void getAffectedOiDs(WebPage page)
        {
            if (page != null)
            {
                var webPageCollection = page.WebProject.PageManager.GetPageChildPages(page);

                if (!string.IsNullOrEmpty(page.ObjectID))
                    _objectIDs.Add(WebHelper.BuildObjectIDString(page));

                foreach (var webPage in webPageCollection)
                    getAffectedOiDs(webPage);
            }
        }

        /// <summary>
        /// Images are not turned into IDs; GetReferences queries their usages from the collection
        /// directly.
        /// </summary>
        private void getAffectedOiDs(WebImageAssetCollection images)
        {
            _images = images;
        }

        private void getAffectedOiDs(IEnumerable<WebFileAsset> files)
        {
            if (files != null)
            {
                foreach (var file in files)
                {
                    if (!string.IsNullOrEmpty(file.ObjectID))
                        _objectIDs.Add(WebHelper.BuildObjectIDString(file));
                }
            }
        }

        private void getAffectedOiDs(IEnumerable<WebArticle> items)
        {
            if (items != null)
            {
                foreach (var webArticle in items)
                {
                    if (!string.IsNullOrEmpty(webArticle.ObjectID))
                    {
                        // Article IDs are built inline here, while pages and files use
                        // WebHelper.BuildObjectIDString.
                        var oid = $"oid://article/{webArticle.ObjectID}";

                        _objectIDs.Add(oid);
                    }
                }
            }
        }

        /// <summary>
        /// The image path always returns early. After it, _imageUsages may be null, empty, or
        /// filtered down to nothing, and ShowDialog then falls back to the message box.
        /// </summary>
        private void GetReferences()
        {
            if (_images != null)
            {
                if ((_imageUsages =
                        ImageAssetUsageDeterminationController.GetUsages(_images, false)) is { Length: > 0 })
                {
                    // Only one ignore list applies: shop article IDs are used only when the
                    // article ID list is null or empty.
                    if (_ignoreInformation?.IgnoredRefererArticleIDs is { Length: > 0 })
                    {
                        _imageUsages = _imageUsages.Where(u =>
                            _ignoreInformation.IgnoredRefererArticleIDs.All(i => i != u.ArticleID)).ToArray();
                    }
                    else if (_ignoreInformation?.IgnoredRefererShopArticleIDs is { Length: > 0 })
                    {
                        _imageUsages = _imageUsages.Where(u =>
                            _ignoreInformation.IgnoredRefererShopArticleIDs.All(i => i != u.ShopArticleID)).ToArray();
                    }
                }

                return;
            }

            // With no IDs, _table keeps its previous value, which is null unless an earlier call
            // set it.
            if (_objectIDs.Count <= 0) return;

            var sqlText = string.Empty;

            var count = 0;

            foreach (var s in _objectIDs)
            {
                if (!string.IsNullOrEmpty(sqlText))
                    sqlText += " OR ";

                // Each ID becomes one substring match on the serialized field values, and single
                // quotes are doubled for the SQL literal.
                sqlText += "[PageItem].[FieldValues] LIKE '%" + s.Replace("'", "''") + "%' ";
                count++;

                // count rises after each clause is appended and the loop stops once it passes 25,
                // so at most 26 IDs are searched.
                if (count > 25)
                    break;
            }

            // Returns at most 50 page and page item pairs. Name1 and ID1 are the page's, Name2 and
            // ID2 the page item's, and the Load handler reads them by these aliases.
            var sql = @"SELECT TOP 50
                        [Page].[Name] AS Name1,
                        [PageItem].[Name] AS Name2,
                        [Page].[ID] as ID1,
                        [PageItem].[ID] as ID2
                    FROM [Page]
                        LEFT OUTER JOIN [PageItem]
                        ON [Page].[ID] = [PageItem].[PageID]
                    WHERE " + sqlText;

            // The cache information names both queried tables, so the result is associated with
            // Page and PageItem.
            _table = MainHost.Instance.Project.DataQuerier?.ExecuteTable(sql,
                new DataCacheInformation(new[] { "Page", "PageItem" }));
        }

        private void DeleteUsedElementForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();

                var ws = new List<UsedElementUsageWrapper>();

                // Image usages win when both sources exist. If neither source has data, the grid
                // is bound to an empty array and shows its empty text.
                if (_images != null && _imageUsages != null)
                {
                    ws.AddRange(_imageUsages.Select(usage => new UsedElementUsageWrapper
                    {
                        UnderlyingImageUsage = usage,
                        ArticleID = usage.ArticleID,
                        PageID = usage.PageID,
                        CanGoto = usage.CanGoto(),
                        UIName = usage.GetUIName()
                    }));
                }
                else if (_objectIDs.Count > 0 && _table != null)
                {
                    const string page = @"Seite";

                    ws.AddRange(_table.Rows.Cast<DataRow>().Select(row =>
                    {
                        var name1 = DBHelper.ReadFieldString(row["Name1"]);
                        var name2 = DBHelper.ReadFieldString(row["Name2"]);

                        // SQL rows carry the page item ID as ArticleID and leave PageID at 0, so
                        // the PageID property later resolves the page through the article.
                        var usage = new UsedElementUsageWrapper
                        {
                            ArticleID = DBHelper.ReadFieldInteger(row["ID2"]),
                            CanGoto = true
                        };

                        // With both names the row reads as page plus article, with only the item
                        // name it reads as article, and with neither UIName stays unset.
                        if (!string.IsNullOrEmpty(name1))
                        {
                            usage.UIName = string.IsNullOrEmpty(name2)
                                ? page + " „" + name1 + "“"
                                : page + " „" + name1 + "“, Artikel „" + name2 + "“";
                        }
                        else if (!string.IsNullOrEmpty(name2))
                            usage.UIName = @"Artikel „" + name2 + "“";

                        return usage;
                    }));
                }

                elementsGridControl.DataSource = ws.ToArray();

                // Refreshes the button states once the grid has data, since no selection event may
                // fire.
                PerformUpdateUI(null);
            }
        }

        private void DeleteUsedElementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The UI is refreshed first so that Enabled reflects the row just double-clicked. Clicking
        /// buttonGoto records the target and gives the form the button's Retry result.
        /// </summary>
        private void elementsGridView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

            if ((_allowGoto?.AllowGoto ?? true) && buttonGoto.Enabled)
                buttonGoto.PerformClick();
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Reads the first selected row only. With no data row selected, the previous ArticleID
            // and page ID are kept, and the button's Retry result still closes the dialog.
            if (elementsGridView.SelectedRowsCount > 0 &&
                elementsGridView.IsDataRow(elementsGridView.GetSelectedRows()[0]))
            {
                var value =
                    (UsedElementUsageWrapper) elementsGridView.GetRow(elementsGridView.GetSelectedRows()[0]);
                ArticleID = value.ArticleID;
                _pageID = value.PageID;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Focus and selection changes both refresh the UI so the Goto state follows the current
        /// row.
        /// </summary>
        private void elementsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void elementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        public void SetIgnoreReferers(DeleteIgnoreInformation ignoreInformation)
        {
            _ignoreInformation = ignoreInformation;
        }

        public void Initialize(ArticleDeleteInformation allowGoto)
        {
            _allowGoto = allowGoto;

            // Hiding and disabling the button also makes the double-click shortcut do nothing,
            // because that handler checks Enabled.
            if (!(allowGoto?.AllowGoto ?? true))
            {
                buttonGoto.Visible = false;
                buttonGoto.Enabled = false;
            }
        }

        #endregion
    }
}
