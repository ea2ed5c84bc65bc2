/*
 * Hosts one child editing area of the generic list article editor: it gives dynamic dialog parts
 * the article, a sub-style derived from the article's style and the current entry's value
 * dictionary, and acts as their live name-value storage. The constructor builds the sub-style and
 * keeps a clone of it, and SetIndex later switches which entry's values the parts see. Control
 * changes go to the live-changing controller under the article's ID. Closing the owner form
 * without OK asks that controller to reset the article's live changes.
 */
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.Articles.Common.LiveChanging;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper
{
  class ChildAreaHost : IDynamicDialogPartOwner, ISimpleLiveNameValueStorage, IDynamicDialogPartProvider
  {
    private readonly GenericListArticleEditForm _ownerForm;
    private readonly WebArticle _article;
    private readonly ArticleSurfaceEditorUserControl _localTempControl;

    /// <summary>
    /// Position of the list entry being edited; only SetIndex changes it after construction.
    /// </summary>
    private int _index = 0;

    private readonly WebArticleStyle _subArticleStyle;
    private readonly WebArticleStyle _initialSubArticleStyle;

    /// <summary>
    /// Stays null until the first SetIndex call, so Values returns null before then.
    /// </summary>
    private StringObjectDictionary _localValues;

    public ChildAreaHost(GenericListArticleEditForm ownerForm, WebArticle article, ArticleSurfaceEditorUserControl localTempControl)
    {
      _ownerForm = ownerForm;
      _article = article;
      _localTempControl = localTempControl;

      // A null article passes a null style to CreateSubStyle.
      _subArticleStyle = SubArticleStyleController.CreateSubStyle((WebArticleStyle)_article?.ArticleStyle);
      // Snapshot of the sub-style as first created, held apart from the working copy.
      _initialSubArticleStyle = _subArticleStyle.Clone();

      adjustArticleStyleFields(0);

      // Registered once per host. DialogResult is read at closing time, so Cancel or any other
      // non-OK result triggers the reset.
      _ownerForm.FormClosing += (a, b) =>
      {
        if (_ownerForm.DialogResult != DialogResult.OK)
        {
          new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext
          {
            ContextID = _article.ID,
            ContextType = LiveChangingContextType.Article
          });
        }
      };
    }

    /// <summary>
    /// Replaces the values dictionary instead of merging into it.
    /// </summary>
    public void SetIndex(int index, StringObjectDictionary localValues)
    {
      _index = index;
      _localValues = localValues;
      adjustArticleStyleFields(index);
    }

    private void adjustArticleStyleFields(int index)
    {
    }

    bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => false;

    int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;

    WebArticle IDynamicDialogPartOwner.ArticleToEdit => _article;

    /// <summary>
    /// With no parent and no children, this storage is a standalone root.
    /// </summary>
    ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

    ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

    bool IDynamicDialogPartOwner.NoLabels => false;

    IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm => _ownerForm;

    Control IDynamicDialogPartOwner.OwningControl => _ownerForm;

    WebPage IDynamicDialogPartOwner.Page => _article?.Page;

    ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

    bool IDynamicDialogPartOwner.WantSetFocus => false;

    WebProject IDynamicDialogPartOwner.WebProject => _article?.WebProject;

    /// <summary>
    /// The getter always returns 0 and the setter discards whatever is assigned.
    /// </summary>
    int IDynamicDialogPartOwner.WidestLabelWidth { get => 0; set { } }

    void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition,
      object control, object newControlValue)
    {
      var x = new ControlValueLiveChangingController();
      x.HandleControlValueChanged(new LiveChangingContext { ContextID = _article.ID, ContextType = LiveChangingContextType.Article },
        fieldDefinition, control, newControlValue, null);
    }

    IArticleStyleLike IDynamicDialogPartProvider.ArticleStyle => _subArticleStyle;

    /// <summary>
    /// Falls back to true when there is no article.
    /// </summary>
    bool IDynamicDialogPartProvider.IsNew => ((IDynamicDialogPartProvider)_article)?.IsNew ?? true;

    StringObjectDictionary IDynamicDialogPartProvider.Values => _localValues;

    WebArticle IDynamicDialogPartProvider.Article => _article;

    /// <summary>
    /// Reads the live value from the temporary surface control rather than _localValues; a null or
    /// empty reading returns fallBack.
    /// </summary>
    string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
    {
      _localTempControl.ReadControlData(key, out var newValue, false, false);
      return string.IsNullOrEmpty(newValue) ? fallBack : newValue;
    }
  }
}
