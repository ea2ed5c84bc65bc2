/*
 * Adds articles to a page area, either by a style picked in a dialog or by a style name given in
 * the add information. AddArticle checks edit access on the page, then sends the choice one of
 * three ways: article groups go to ArticleGroupAddController, inheritance-type styles go to the
 * inherited-article path, and all other styles go to InsertNewArticle. InsertNewArticle builds the
 * article with style defaults and the next order position, and rejects styles the area does not
 * allow. It then opens the editor dialog that matches the style's editor type, and on OK stores,
 * inserts and announces the article. Every path returns null when the user cancels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericHtmlArticleEditor;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Normal;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Articles.Selection;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroupAdd;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.MessageBox;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd
{
  internal sealed class ArticleAddController : ArticleAddDiscreteBaseController
  {
    /// <summary>
    /// Used as the owner of each dialog. The new-article and picker paths fall back to the active
    /// form when this is not an IWin32Window, but the inherited-article path casts it directly, so
    /// there it must be a window.
    /// </summary>
    private readonly IUpdateUI _owner;

    public ArticleAddController( IUpdateUI owner )
    {
      _owner = owner;
    }

    /// <summary>
    /// Returns a one-element array holding the inserted article when the editor closes with OK, and
    /// null for any other ordinary close. A null style throws at once, and the message names
    /// addInformation.ArticleStyleName.
    /// </summary>
    public IEnumerable<WebArticle> InsertNewArticle( ArticleAddInformation addInformation,
                                                     WebArticleStyle articleStyleToInsert,
                                                     StringObjectDictionary additionalValues = null )
    {
      if ( articleStyleToInsert == null )
      {
        throw new Exception( string.Format( "Artikelstil '{0}' wurde nicht gefunden.", addInformation.ArticleStyleName ) );
      }

      WebArticle newArticle = new WebArticle( addInformation.Page )
                              {
                                PageID = addInformation.Page.ID,
                                AreaName = addInformation.AreaName,
                                StyleName = articleStyleToInsert.Name,
                                EditorType = articleStyleToInsert.EditorType
                              };

      newArticle.SetDefaultItemTemplate();
      newArticle.FillRssFlagFromStyle( articleStyleToInsert.IncludeArticleInRssFeed );

      WebProject webProject = addInformation.WebProject;

      // Puts the article after every existing article in the same page and area; for example, if
      // the highest position is 4, the new article gets 5.
      newArticle.OrderPosition = webProject.ArticleManager.GetHighestArticlePosition( addInformation.Page,
        addInformation.AreaName )
                                 + 1;

      // Standardwerte hier festlegen. Ist wichtig, wenn es keine Artikeldialoge für den Artikel gibt sondern
      // der Artikel mit Standardwerten sofort eingefügt werden soll.
      WebArticleManager.FillDefaultValuesFromStyle( newArticle, null );
      // Runs after the style defaults are filled, so any additionalValues are applied on top of a
      // fully defaulted article.
      WebArticleManager.FillInitialValues( newArticle, additionalValues );

      // making this a throw, as we don't even want to have this method called in the first place  
      // resp.  let it pop up the error message box and bail out; the user needs to know about this!
      doCheckThrowInsertionAllowed( addInformation, newArticle );

      ArticleEditFormBase articleEdit;

      // Picks the dialog class from the style's editor type. Inheritance has no case here and
      // would hit the default throw; when the user picks an inheritance style, doAddArticle sends
      // it to AddInheritedArticle before this point.
      switch ( articleStyleToInsert.EditorType )
      {
        case ArticleEditorType.Normal:
          articleEdit = new ArticleEditForm();
          break;
        case ArticleEditorType.ImageAlbum:
          articleEdit = new ImageAlbumEditForm();
          break;
        case ArticleEditorType.SingleImage:
          articleEdit = new ArticleSingleImageEditForm();
          break;
        case ArticleEditorType.PageHeader:
          articleEdit = new PageHeaderEditForm();
          break;
        case ArticleEditorType.Tabs:
          articleEdit = new TabsEditForm();
          break;
        case ArticleEditorType.HtmlForm:
          articleEdit = new HtmlFormEditForm();
          break;

        case ArticleEditorType.GenericHtml:
          articleEdit = new GenericHtmlArticleEditForm();
          break;
        case ArticleEditorType.GenericList:
          articleEdit = new GenericListArticleEditForm();
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }

      // Disposes the editor on every exit, including the return and the throw inside the block.
      using ( articleEdit )
      {
        articleEdit.IsNew = true;
        articleEdit.Article = newArticle;
        articleEdit.CheckApplyBorder();

        // Shows the dialog modally, using the owner window when there is one and otherwise the
        // form the host picks as active.
        DialogResult result = articleEdit.DoShowDialog( _owner as IWin32Window ?? MainHost.GetIntelligentActiveForm() );

        if ( result == DialogResult.OK )
        {
          // Copies the dialog's values into the article before InsertArticle runs, so the inserted
          // article carries what the user entered; the web notification fires only after the
          // insert.
          articleEdit.DecideAndStore( newArticle );
          InsertArticle( newArticle, addInformation );
          WebNotificationsController.Instance.AsyncNotifyEvent( "articleCreated", MainHost.Instance.WebProject );
          return new[] { newArticle };
        }
        else if ( result == DialogResult.Cancel && articleEdit.WantEditArticle != null )
        {
          // A Cancel combined with a WantEditArticle value is treated as unsupported and raises an
          // error instead of returning null.
          throw new NotImplementedException( "Unexpected CANCEL dialog result when adding a new article." );
        }
      }

      // Reached for a plain Cancel or any other result; nothing has been inserted.
      return null;
    }

    /// <summary>
    /// An empty list of valid style names means the area puts no limit on styles. The method throws
    /// only when the list is non-empty and lacks the article's style; for example, with the list
    /// ["Text", "Image"], a "Gallery" article raises a MessageBoxException.
    /// </summary>
    private static void doCheckThrowInsertionAllowed( ArticleAddInformation addInformation,
                                                      WebArticle article )
    {
      List<string> validStyleNames = new List<string>( addInformation.WebProject.PageManager.GetValidArticleStyleNames( addInformation.Page,
        addInformation.AreaName,
        true ) );

      if ( validStyleNames.Count > 0 && ( validStyleNames.Contains( article.StyleName ) == false ) )
      {
        throw new MessageBoxException( Resources.Str_UIMain_ArticleStyleNotAllowed,
          MessageBoxIcon.Asterisk );
      }
    }

    /// <summary>
    /// Fügt einen Artikel ein, der erst geerbt wird.
    /// </summary>
    /// <returns>Null wenn abgebrochen.</returns>
    public IEnumerable<WebArticle> AddInheritedArticle( ArticleAddInformation addInformation )
    {
      return doAddInheritedArticle( addInformation );
    }

    private IEnumerable<WebArticle> doAddInheritedArticle( ArticleAddInformation addInformation )
    {
      // The disposable returned by Check spans the whole selection dialog and the content copy.
      using ( addInformation.WebProject.AccessControlCentral.Check( PageAccessOperation.EditArticle, addInformation.Page ) )
      {
        IWin32Window owner = (IWin32Window)_owner;

        using ( SelectInheritanceParentArticleForm articleSelect = new SelectInheritanceParentArticleForm() )
        {
          articleSelect.Initialize( addInformation.Page,
            addInformation.AreaName );

          // Has is false when the picker found no parent articles; the user then gets an
          // information box and the method returns null.
          if ( articleSelect.Has )
          {
            WebArticle parent;

            if ( articleSelect.ShowDialog( owner ) == DialogResult.OK )
            {
              parent = articleSelect.SelectedItem;
            }
            else
            {
              return null;
            }

            // An OK with no selected item is handled the same way as a cancel.
            if ( parent == null )
            {
              return null;
            }

            // The copied child is returned directly, without the editor dialog, InsertArticle or
            // the notification that InsertNewArticle uses.
            WebArticle newChild = ArticleInheritanceContentCopier.CopyContent( addInformation.Page,
              parent );

            return new[] { newChild };
          }
          else
          {
            MainHost.Instance.MessageBoxShow( new MyMessageBoxInformation
                                              {
                                                Owner = owner,
                                                Text = Resources.NoInheritedArticles,
                                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                Buttons = MessageBoxButtons.OK,
                                                Icon = MessageBoxIcon.Asterisk
                                              } );
          }
        }
      }

      return null;
    }

    public IEnumerable<WebArticle> AddArticle( ArticleAddInformation addInformation )
    {
      return doAddArticle( addInformation );
    }

    private IEnumerable<WebArticle> doAddArticle( ArticleAddInformation addInformation )
    {
        // The whole choice, including any delegated insert, runs inside the edit-article access
        // scope for the page.
        using (addInformation.WebProject.AccessControlCentral.Check( PageAccessOperation.EditArticle, addInformation.Page ))
        {
            // With no style name given, the user chooses a style or group in the picker; otherwise
            // the named style is inserted directly below.
            if (string.IsNullOrEmpty(addInformation.ArticleStyleName))
            {
                using (InsertWidgetForm f = new InsertWidgetForm())
                {
                    f.Initialize(addInformation.Page, addInformation.AreaName, addInformation.IgnoreMarked);
                    // Throws rather than opening an empty picker.
                    if (f.GetHasNoArticleStylesToSelect())
                    {
                        throw new Exception(Resources.NoArticleStylesToInsert);
                    }

                    // When only one style can be chosen, the short-circuit skips the dialog and
                    // uses that style as it stands.
                    if (f.GetHasOnlyOneStyleToSelect()
                        || f.ShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                    {
                        // A null selection means the choice was cancelled.
                        if (f.ArticleStyleToInsert == null)
                        {
                            // Abgebrochen.
                            return null;
                        }

                        // The selection can be either an article style or an article group, so
                        // both casts are tried in turn.
                        WebArticleStyle inheritanceParentStyle = f.ArticleStyleToInsert as WebArticleStyle;

                        if (inheritanceParentStyle == null)
                        {
                            ArticleGroup articleGroup = f.ArticleStyleToInsert as ArticleGroup;

                            if (articleGroup == null)
                            {
                                // Any other selection type is an error, and the message shows the
                                // selected object.
                                throw new Exception(
                                    $"Typ '{f.ArticleStyleToInsert}' ist weder Artikelstil noch Artikelgruppe.");
                            }

                            return new ArticleGroupAddController().InsertNewArticleGroup(addInformation, articleGroup);
                        }

                        // Inheritance styles have no editor dialog in InsertNewArticle, so they
                        // take the parent-selection path instead.
                        if (inheritanceParentStyle.EditorType == ArticleEditorType.Inheritance)
                        {
                            return AddInheritedArticle(addInformation);
                        }

                        return InsertNewArticle(addInformation, inheritanceParentStyle);
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            // Looks the name up in MainHost.Instance.WebProject's style manager rather than in
            // addInformation.WebProject. A null result makes InsertNewArticle throw with that
            // name.
            var article = InsertNewArticle(addInformation,
                MainHost.Instance.WebProject.StyleManager.GetArticleStyleByName(addInformation.ArticleStyleName));
            return article;
        }
    }
  }
}
