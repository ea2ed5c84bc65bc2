/*
 * Hosts one list entry's fields in the generic list editor dialog. It serves the dynamic dialog
 * parts as their owner, value provider and live value storage. It builds a sub-style from the
 * article's style that holds only the list's local fields, and it hands out the values dictionary
 * set through SetIndex. Live values are read back from the local temporary control, and each value
 * change is forwarded to the live-changing controller under the article's context. When the owning
 * form closes without OK, it asks that controller to reset the article.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper {
    internal class ChildAreaHost : IDynamicDialogPartOwner, ISimpleLiveNameValueStorage, IDynamicDialogPartProvider {
        #region Construction and Destruction

        public ChildAreaHost(GenericListArticleEditForm ownerForm, WebArticle article, ArticleSurfaceEditorUserControl localTempControl) {
            // Felder initialisieren
            _ownerForm = ownerForm;
            _article = article;
            _localTempControl = localTempControl;
            // The sub-style is built once here and never replaced, since the field is readonly;
            // switching entries only swaps the values dictionary.
            _subArticleStyle = BusinessLogic.SubArticleStyleController.CreateSubStyle(_article?.ArticleStyle);
            _initialSubArticleStyle = _subArticleStyle.Clone();

            // Erste Anpassungen
            adjustArticleStyleFields(0);

            // Die Daten werden im Browser angepasst, wenn man "OK" wählt; ansonsten macht das Form implizit einen Reset
            _ownerForm.FormClosing += (a, b) => {
                // Cancel and every other non-OK result trigger the reset. The handler is attached
                // once per host, so each host created for the same form adds its own handler.
                if (_ownerForm.DialogResult != System.Windows.Forms.DialogResult.OK) {
                    // Da das eine Liste ist, kann der Artikel sowie der ArticleStyle "mitwachsen". Der muss deshalb explizit auf die Ausgangsdaten zurückgesetzt werden.
                    var controller = new ControlValueLiveChangingController();
                    controller.HandleWantReset(new() { ContextID = _article.ID, ContextType = LiveChangingContextType.Article });
                }
            };
        }
        #endregion

        /// <summary>
        /// Switches the host to another list entry. The given dictionary is stored as the same
        /// instance, not copied, and from then on it is what the Values property returns.
        /// </summary>
        public void SetIndex(int index, StringObjectDictionary localValues) {
            _index = index;
            _localValues = localValues;
            adjustArticleStyleFields(index);
        }

        private void adjustArticleStyleFields(int index) {
        }
        #region IDynamicDialogPartOwner Members

        /// <summary>
        /// A new, empty configuration object is created on every access.
        /// </summary>
        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation => new();

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => false;
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd { get { return 0; } }

        WebArticle IDynamicDialogPartOwner.ArticleToEdit => _article;

        /// <summary>
        /// Children and Parent are both null, so this storage stands alone and is not part of a
        /// storage tree.
        /// </summary>
        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children { get { return null; } }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        bool IDynamicDialogPartOwner.NoLabels { get { return false; } }
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm { get { return _ownerForm; } }

        System.Windows.Forms.Control IDynamicDialogPartOwner.OwningControl { get { return _ownerForm; } }
        WebPage IDynamicDialogPartOwner.Page => _article?.Page;
       
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent { get { return null; } }
        bool IDynamicDialogPartOwner.WantSetFocus { get { return false; } }

        WebProject IDynamicDialogPartOwner.WebProject => _article?.WebProject;

        int IDynamicDialogPartOwner.WidestLabelWidth {
            get {
                // Nur bei ParentArea stehen die Zeilen vertikal untereinander
                return 0;
            }
            set {
                // Nur bei ParentArea stehen die Zeilen vertikal untereinander
            }
        }

        /// <summary>
        /// The control and isLive arguments are not used, and the entry index is not passed on. The
        /// change is reported under the article's ID as an Article context.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive) {
            var controller = new ControlValueLiveChangingController();
            controller.HandleControlValueChanged(new() { ContextID = _article.ID, ContextType = LiveChangingContextType.Article }, fieldDefinition, newControlValue, null);
        }
        #endregion

        #region IDynamicDialogPartProvider Members
        IArticleStyleLike IDynamicDialogPartProvider.ArticleStyle => _subArticleStyle;
        /// <summary>
        /// The article is cast to the provider interface to ask it; a null article is reported as
        /// new.
        /// </summary>
        bool IDynamicDialogPartProvider.IsNew => ((IDynamicDialogPartProvider)_article)?.IsNew ?? true;

        /// <summary>
        /// This is null until SetIndex has been called for the first time.
        /// </summary>
        StringObjectDictionary IDynamicDialogPartProvider.Values => _localValues;

        WebArticle IDynamicDialogPartProvider.Article => _article;
        #endregion

        #region ISimpleLiveNameValueStorage Members

        /// <summary>
        /// The value comes from the local control; fallBack is returned when the control reports
        /// nothing.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack) {
            // Reads from the temporary control rather than from _localValues, so the result
            // reflects what the control currently holds. An empty string counts as nothing.
            _localTempControl.ReadControlData(key, out var result, false, false, new AdditionalExchangeOptions());

            return string.IsNullOrEmpty(result) ? fallBack : result;
        }
        #endregion

        #region Fields

        private readonly GenericListArticleEditForm _ownerForm;

        private readonly WebArticle _article;
        private readonly ArticleSurfaceEditorUserControl _localTempControl;

        private int _index;
        private StringObjectDictionary _localValues;

        private readonly WebArticleStyle _subArticleStyle;

        private readonly WebArticleStyle _initialSubArticleStyle;
        #endregion
    }
}
