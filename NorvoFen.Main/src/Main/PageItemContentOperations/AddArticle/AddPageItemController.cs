/*
 * Adds a page item to a page area after checking edit rights on the page. It either inserts an
 * article of a preset style directly, or lets the user choose what to insert and hands off to the
 * article, database or form controller. Choosing a style whose meta info marks it as inheriting
 * switches to a path that copies the content of a page item picked by the user. The owner object
 * must also be a window, because both dialog paths cast it to IWin32Window. Each path returns the
 * new item, or null when the user backs out.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.StylesCaching;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.Main.Properties;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageItems.Selection;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.ThreadPooling;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
    internal sealed class AddPageItemController
    {
        private readonly IUpdateUI _owner;
        private readonly ThreadPoolManager _threadPoolManager;

        public AddPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
        {
            _threadPoolManager = threadPoolManager;
            _owner = owner;
        }

        // ReSharper disable UnusedMember.Global
        public WebPageItem AddInheritedPageItem(AddPageItemInformation addInformation)
        // ReSharper restore UnusedMember.Global
        {
            WebPageItem result = doAddInheritedPageItem(addInformation);
            return result;
        }

        private WebPageItem doAddInheritedPageItem(AddPageItemInformation addInformation)
        {
            // Opens an edit-page-item access scope on the target page around the whole selection
            // and copy; it is disposed on every return.
            using (addInformation.WebProject.AccessControlCentral.Check(
                PageAccessOperation.EditPageItem,
                addInformation.Page))
            {
                // Throws InvalidCastException if the owner passed to the constructor does not also
                // implement IWin32Window.
                IWin32Window owner = (IWin32Window)_owner;

                using (SelectInheritanceParentPageItemForm dialog = new SelectInheritanceParentPageItemForm())
                {
                    dialog.Initialize(addInformation.Page, addInformation.AreaName);

                    // When Has is false there is nothing to inherit from, so the picker is never
                    // shown and the user gets an information message instead.
                    if (dialog.Has)
                    {
                        WebPageItem resultPageItem;
                        // Cancelling the picker, or confirming with no item selected, returns
                        // null.
                        if (dialog.ShowDialog(owner) == DialogResult.OK)
                        {
                            resultPageItem = dialog.SelectedItem;
                        }
                        else
                        {
                            return null;
                        }

                        // here we clone the resultPageItem and make it our own.
                        if (resultPageItem == null)
                        {
                            return null;
                        }

                        // The chosen item's content is copied onto the current page, and that copy
                        // is returned as the new item.
                        var newItem = PageItemInheritanceContentCopier.CopyContent(

                            addInformation.Page,
                            resultPageItem);

                        return newItem;
                    }

                    MainHost.Current.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = owner,
                            Text = Resources.NoInheritedArticles,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Information
                        });

                    return null;
                }
            }
        }

        /// <summary>
        /// inserts new page item and returns the new one.
        /// </summary>
        public WebPageItem AddPageItem(AddPageItemInformation addInformation)
        {
            WebPageItem newPageItem = doAddPageItem(addInformation);
            return newPageItem;
        }

        private WebPageItem doAddPageItem(AddPageItemInformation addInformation)
        {
            // The same edit-page-item scope wraps every branch, including the inherited path,
            // which opens a second scope of its own.
            using (addInformation.WebProject.AccessControlCentral.Check(
                PageAccessOperation.EditPageItem,
                addInformation.Page))
            {
                IWin32Window owner = (IWin32Window)_owner;

                // A preset style name skips the chooser. The style is looked up in
                // MainHost.Current.WebProject, not in addInformation.WebProject, and is always
                // inserted as an article.
                if (!String.IsNullOrEmpty(addInformation.ArticleStyleName))
                {
                    var urgentController = new AddArticleController(_threadPoolManager, owner);

                    WebPageItem resultPageItem = urgentController.InsertNewArticle(
                        addInformation,
                        MainHost.Current.WebProject.StyleManager.GetArticleStyleByName(addInformation.ArticleStyleName));
                    return resultPageItem;
                }
                else
                {
                    using (SelectPageItemToInsertForm dialog = new SelectPageItemToInsertForm())
                    {
                        dialog.Initialize(addInformation.Page, addInformation.AreaName, addInformation.IgnoreMarked);

                        // Throws when the page area offers no article styles at all, before any
                        // dialog is shown.
                        if (dialog.GetHasNoArticleStylesToSelect())
                        {
                            throw new Exception(Resources.AreaPageItemListUserControl_InsertNewPageItem_NoArticleStyles);
                        }

                        // Because of the short-circuit, when only one style is available
                        // ShowDialog is never called and that style is used directly. Otherwise
                        // only OK continues, and anything else returns null.
                        if (dialog.GetHasOnlyOneStyleToSelect() || dialog.ShowDialog(owner) == DialogResult.OK)
                        {
                            // An inheriting style is not inserted as an article; it redirects to
                            // the inherited path with the same addInformation.
                            if (dialog.ArticleStyleToInsert != null && dialog.ArticleStyleToInsert.PageItemMetaInfo ==
                                PageItemMetaInfo.IsInheritPageItem)
                            {
                                // inherit!
                                return AddInheritedPageItem(addInformation);
                            }

                            WebPageItem resultPageItem;

                            // ElementToInsertType picks the controller. Each controller returns
                            // null when its own editor is cancelled, and an unknown type throws
                            // ArgumentOutOfRangeException.
                            switch (dialog.ElementToInsertType)
                            {
                                case PageItemSelectElementType.Article:
                                    {
                                        var controller = new AddArticleController(_threadPoolManager, owner);
                                        resultPageItem = controller.InsertNewArticle(
                                            addInformation,
                                            dialog.ArticleStyleToInsert);
                                        break;
                                    }
                                case PageItemSelectElementType.Database:
                                    {
                                        var controller = new AddDatabaseController(_threadPoolManager, owner);
                                        resultPageItem = controller.InsertNewDatabase(
                                            addInformation,
                                            dialog.DatabaseStyleToInsert);
                                        break;
                                    }
                                case PageItemSelectElementType.Form:
                                    {
                                        var controller = new AddFormController(_threadPoolManager, owner);
                                        resultPageItem = controller.InsertExistingForm(addInformation, dialog.FormToInsert);
                                        break;
                                    }
                                default: throw new ArgumentOutOfRangeException();
                            }
                            return resultPageItem;
                        }
                        return null;
                    }
                }
            }
        }
    }
}
