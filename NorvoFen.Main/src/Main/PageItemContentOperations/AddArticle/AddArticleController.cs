/*
 * Creates a new article on a page area from an article style, lets the user edit it in a dialog
 * chosen by the style's meta info, and inserts it only when that dialog ends with OK. The article
 * is first filled from the style and placed after the highest existing position in the area. It
 * then gets style defaults and caller-supplied initial values. The style is checked against the
 * area's allowed article styles before any dialog opens, and the final insertion goes through the
 * inherited Insert method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.Main.Properties;
using NorvoFen.Main.PageItems.Articles;
using NorvoFen.Main.PageItems.Helper;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.Tabs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
    /// <summary>
    /// Holds only the window its dialogs open over; AddPageItemController creates a fresh instance
    /// for each insertion.
    /// </summary>
    internal sealed class AddArticleController : AddDiscreteControllerBase
    {
        private readonly IWin32Window _owner;

        public AddArticleController(
            ThreadPoolManager threadPoolManager,
            IWin32Window owner)
            : base(threadPoolManager)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns newly inserted article (or null!)
        /// </summary>
        public WebPageItem InsertNewArticle(
            AddPageItemInformation addInformation,
            WebArticleStyle articleStyleToInsert,
            StringObjectDictionary additionalValues = null)
        {
            // Page and area come from the caller; StyleName, MetaInfo and DontCache are copied
            // from the style, so the new item starts with its style's settings.
            WebArticle article = new WebArticle(addInformation.Page)
                                     {
                                         PageID = addInformation.Page.ID,
                                         AreaName = addInformation.AreaName,
                                         StyleName = articleStyleToInsert.Name,
                                         MetaInfo = articleStyleToInsert.PageItemMetaInfo,
                                         DontCache = articleStyleToInsert.DontCachePageItem
                                     };
            article.SetDefaultItemTemplate();

            // RSS inclusion follows the style. The next statement places the article one past the
            // highest position in the area, so it lands last: a highest position of 4 gives 5.
            article.FillRssFlagFromStyle(articleStyleToInsert.IncludePageItemInRssFeed);
            // ReSharper disable PossibleNullReferenceException
            article.OrderPosition = addInformation.WebProject.PageItemManager.GetHighestPageItemPosition(
                                        addInformation.Page,
                                        addInformation.AreaName) +
                                    1;
            // ReSharper restore PossibleNullReferenceException

            WebPageItemManager.FillDefaultValuesFromStyle(article);
            // Runs after the style defaults, so caller-supplied additionalValues (null when
            // omitted) are applied last. The permission check that follows runs before any dialog
            // is created, so a rejected style raises its message without opening an editor.
            WebPageItemManager.FillInitialValues(article, additionalValues);
            doCheckThrowInsertionAllowed(addInformation, article);

            PageItemArticleEditFormBase dialog;

            // The editor is picked from the style's meta info. Text, teaser, form, single-image,
            // minimal-text and relay styles share the general article editor, and any value not
            // listed, such as IsInheritPageItem, throws.
            switch (articleStyleToInsert.PageItemMetaInfo)
            {
                case PageItemMetaInfo.Unknown:
                case PageItemMetaInfo.HasHtmlTextTeaserContent:
                case PageItemMetaInfo.HasFormContent:
                case PageItemMetaInfo.HasSingleImageContent:
                case PageItemMetaInfo.HasHtmlTextMinimalContent:
                case PageItemMetaInfo.IsExternalFileRelay:
                    dialog = new ArticleEditForm();
                    break;
                case PageItemMetaInfo.HasImageAlbumContent:
                    dialog = new ImageAlbumEditForm();
                    break;
                case PageItemMetaInfo.HasSingleImageJustification:
                    dialog = new PageItemSingleImageEditForm();
                    break;
                case PageItemMetaInfo.HasPageHeaderContent:
                    dialog = new PageHeaderEditForm();
                    break;
                case PageItemMetaInfo.HasTabsContent:
                    dialog = new TabsEditForm();
                    break;
                default: throw new ArgumentOutOfRangeException();
            }

            // The dialog is disposed on every path out of this block, including both returns and
            // the throw.
            using (dialog)
            {
                // Marks the editor as creating a new article before the article is handed over and
                // the border option is applied.
                dialog.IsNew = true;
                dialog.Article = article;
                dialog.CheckApplyBorder();

                DialogResult result = dialog.DoShowDialog(_owner);

                switch (result)
                {
                    // On OK the dialog's values are written into the article before Insert, so the
                    // stored item carries the user's edits.
                    case DialogResult.OK:
                        {
                            dialog.DecideAndStore(article);

                            Insert(article, addInformation, false);
                            return article;
                        }
                    case DialogResult.Cancel:
                        {
                            // A cancel only returns null when the dialog did not ask to edit a
                            // page item; otherwise it throws instead of returning.
                            if (dialog.WantEditPageItem != null)
                            {
                                throw new NotImplementedException("Unexpected CANCEL dialog result when adding a new article.");
                            }
                            return null;
                        }
                }
            }

            // Any result other than OK or Cancel also yields no article and inserts nothing.
            return null;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for anything but an article. Throws a
        /// MessageBoxException when the area restricts article styles and this style is neither
        /// allowed nor invisible.
        /// </summary>
        private static void doCheckThrowInsertionAllowed(AddPageItemInformation addInformation, WebPageItem pageItem)
        {
            if (pageItem.Type != PageItemType.Article)
            {
                throw new ArgumentOutOfRangeException();
            }

            var article = (WebArticle)pageItem;

            var validStyleNames = new List<string>(addInformation.WebProject.PageManager.GetValidArticleStyleNames(
                addInformation.Page,
                addInformation.AreaName,
                insertionControlRelevant: true));
            // An empty list means no restriction. Example: with allowed names {News, Teaser} and
            // style Gallery, the insertion is refused if Gallery is visible and passes if its
            // VisibilityKind is Invisible.
            if(validStyleNames.Count > 0 &&
                !validStyleNames.Contains(article.StyleName))
            {
                var style = article.GetStyle();
                if (style.VisibilityKind != WebStyleVisibilityKind.Invisible)
                {
                    throw new MessageBoxException(
                        Resources.Str_UIMain_ArticleStyleNotAllowed,
                        MessageBoxIcon.Information);
                }
            }
        }
    }
}
