/*
 * Edits an existing article in a modal dialog that works on a clone of it. EditArticle wraps
 * doEditArticle and turns the dialog result into a bool. doEditArticle holds an edit access check
 * and clones the article. It looks up the article's style, fills the style's defaults into the
 * clone and creates a concrete editor form through a switch over the style's EditorType. On OK,
 * the clone is copied back into the original between BeforeModification and AfterModification
 * inheritance notifications, the form stores its part and an "articleEdited" event is sent. On
 * Cancel, the page tree can jump to an article the form requests.
 */
using System;
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericHtmlArticleEditor;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Normal;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.ExpressionEvaluation;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleEdit
{
   internal sealed class ArticleEditController
   {
      private readonly IUpdateUI _owner;

      public ArticleEditController(IUpdateUI owner)
      {
         _owner = owner;
      }

      /// <summary>
      /// Returns true only for DialogResult.OK; Cancel and every other result give false.
      /// </summary>
      public bool EditArticle(WebArticle article)
      {
         DialogResult dialogResult = doEditArticle(article);
         return dialogResult == DialogResult.OK;
      }

      private static DialogResult doEditArticle(WebArticle article)
      {
         // The disposable from the access check encloses the whole flow, including the dialog and
         // the copy-back.
         using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, article))
         {
            Control parentForm = MainHost.GetIntelligentActiveForm();

            // origArticle holds the clone that the form edits; the caller's article is written
            // only in the OK branch, so cancelling leaves it untouched.
            WebArticle origArticle = (WebArticle)article.Clone(StoreInformation.All);
            // A style that cannot be found by name stops the edit with a message box exception
            // before any form is created.
            WebArticleStyle styleForInheritDefaults = origArticle.WebProject.StyleManager.GetArticleStyleByName(origArticle.StyleName);
            if (styleForInheritDefaults == null)
            {
               throw new MessageBoxException("Sie können das Element nicht bearbeiten, weil der Stil „" + origArticle.StyleName + "“ nicht gefunden wurde.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            WebArticleManager.FillDefaultValuesFromStyle(origArticle, styleForInheritDefaults);

            ArticleEditFormBase frm;
            ArticleEditorType editorType = styleForInheritDefaults.EditorType;
            // Each supported editor type maps to exactly one form class. Any other value throws
            // ArgumentOutOfRangeException, so a new editor type needs its own case here before it
            // can be edited.
            switch (editorType)
            {
               case ArticleEditorType.Normal:
                  frm = new ArticleEditForm();
                  break;

               case ArticleEditorType.ImageAlbum:
                  frm = new ImageAlbumEditForm();
                  break;

               case ArticleEditorType.SingleImage:
                  frm = new ArticleSingleImageEditForm();
                  break;

               case ArticleEditorType.PageHeader:
                  frm = new PageHeaderEditForm();
                  break;

               case ArticleEditorType.Tabs:
                  frm = new TabsEditForm();
                  break;

               case ArticleEditorType.HtmlForm:
                  frm = new HtmlFormEditForm();
                  break;

               case ArticleEditorType.GenericHtmlArticleEditor:
                  frm = new GenericHtmlArticleEditForm();
                  break;

               case ArticleEditorType.GenericListArticleEditor:
                  frm = new GenericListArticleEditForm();
                  break;

               default:
                  throw new ArgumentOutOfRangeException();
            }

            // The using block disposes the form on every path out of it, including the return
            // below.
            using (frm)
            {
               frm.Article = origArticle;
               frm.CheckApplyBorder();
               DialogResult dialogResult = frm.DoShowDialog(parentForm);
                switch (dialogResult)
                {
                    case DialogResult.OK:
                        // BeforeModification is sent while the article still holds its old data.
                        // CopyFrom then takes all stored information from the clone,
                        // DecideAndStore lets the form persist what it decides, and
                        // AfterModification closes the change.
                        article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.BeforeModification);

                        article.CopyFrom(origArticle, StoreInformation.All);
                        frm.DecideAndStore(article);

                        article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.AfterModification);

                        WebNotificationsController.Instance.AsyncNotifyEvent("articleEdited", MainHost.Instance.WebProject, null);
                        break;

                    case DialogResult.Cancel:
                        if (frm.WantEditArticle != null)
                        {
                            // Jumps to the page and ID of the article the form asked for, with the
                            // three flags passed as they stand.
                            TreeGotoController.Goto(frm.WantEditArticle.PageID, frm.WantEditArticle.ID, false, true, false);
                        }
                        break;
                }

                // Results other than OK and Cancel skip both branches and are returned as they
                // are.
                return dialogResult;
            }
         }
      }
   }
}
