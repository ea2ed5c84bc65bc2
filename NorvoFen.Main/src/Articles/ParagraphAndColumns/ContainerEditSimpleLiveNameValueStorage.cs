/*
 * Connects a container's dynamic dialog parts to the live-change controller on a paragraph edit
 * form. Values are read back from the article surface editor control. Each changed control value
 * is forwarded as a container-scoped live change carrying the container's Values. A reset is
 * requested when the owner form closes with any result other than OK. Initialize must run before
 * any value change or close, because both paths read the IDs of _container and _paragraph.
 * ChangeContainer later swaps only the container and keeps the paragraph and the captured
 * new-start flag.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Paragraphs;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
    public sealed class ContainerEditSimpleLiveNameValueStorage
        : ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IIsNew
    {

        /// <summary>
        /// Null until Initialize or ChangeContainer sets it; its ID, Values, WebProject and Page
        /// are read on demand, so after ChangeContainer every later call uses the new container.
        /// </summary>
        private WebContainer _container;

        private readonly ParagraphEditForm _ownerForm;
        private readonly ArticleSurfaceEditorUserControl _articleSurfaceEditorUserControl;

        /// <summary>
        /// Captured once in Initialize from ContainerUIExtensions.IsNewContainerStart;
        /// ChangeContainer does not recompute it.
        /// </summary>
        private bool _initialNewContainerStart;
        /// <summary>
        /// May be null; NotifyControlValueChanged then reports the initial flag as the current one.
        /// </summary>
        private System.Func<bool> _getNewContainerStartFunc;

        private WebParagraph _paragraph;

        public ContainerEditSimpleLiveNameValueStorage(ParagraphEditForm ownerForm,
                                                       ArticleSurfaceEditorUserControl articleSurfaceEditorUserControl)
        {
            _ownerForm = ownerForm;
            _articleSurfaceEditorUserControl = articleSurfaceEditorUserControl;

            // Subscribed in the constructor, so Initialize must have set _container and _paragraph
            // before the form can close with a non-OK result.
            _ownerForm.FormClosing += (a, b) =>
            {
                // Any result other than OK (Cancel, None, and so on) makes the controller reset
                // the live changes for this container context.
                if (_ownerForm.DialogResult != DialogResult.OK)
                {
                    var logic = new ControlValueLiveChangingController();
                    // Unlike NotifyControlValueChanged, this context carries no ContextObject,
                    // only the container and paragraph IDs.
                    var context = new LiveChangingContext()
                    {
                        ContextID = _container.ID,
                        ContextType = LiveChangingContextType.Container,
                        ContextContainerID = _container.ID,
                        ContextParagraphID = _paragraph.ID
                    };
                    logic.HandleWantReset(context);
                }
            };
        }

        public void ChangeContainer(WebContainer container)
        {
            _container = container;
        }

        public void Initialize(WebContainer container, WebParagraph paragraph, System.Func<bool> getNewContainerStartFunc)
        {
            _container = container;
            _paragraph = paragraph;
            // Computed from the container and paragraph passed here; the result stays fixed for
            // the life of this object.
            _initialNewContainerStart = ContainerUIExtensions.IsNewContainerStart(_container, paragraph);
            _getNewContainerStartFunc = getNewContainerStartFunc;
        }

        #region ISimpleLiveNameValueStorage Members

        /// <summary>
        /// The storage is flat: there is no parent, and Children is null rather than an empty
        /// array.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
        {
            get { return null; }
        }

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
        {
            get { return null; }
        }

        /// <summary>
        /// fallBack is ignored; the result is whatever ReadControlData writes to its out parameter
        /// for the key.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string value;
            _articleSurfaceEditorUserControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());
            return value;
        } // GetValueForKey()

        #endregion

        #region IDynamicDialogPartOwner Members

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl { get { return true; } }

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get { return new DynamicDialogPartConfigurationInformation(); }
        }

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
        {
            get { return _ownerForm; }
        }

        Control IDynamicDialogPartOwner.OwningControl
        {
            get { return _ownerForm; }
        }

        /// <summary>
        /// Stored on the owner form under a container-specific property, kept apart from
        /// WidestLabelWidthParagraph on the same form.
        /// </summary>
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get { return _ownerForm.WidestLabelWidthContainer; }
            set { _ownerForm.WidestLabelWidthContainer = value; }
        }

        /// <summary>
        /// control and isLive are not used. The extra dictionary reports both flags. For example,
        /// with a null func and an initial flag of true, both entries are true.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(
            NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase
                fieldDefinition, object control, object newControlValue, bool isLive)
        {
            var logic = new ControlValueLiveChangingController();
            var context = new LiveChangingContext()
            {
                ContextID = _container.ID,
                ContextObject = _container.Values,
                ContextType = LiveChangingContextType.Container,
                ContextContainerID = _container.ID,
                ContextParagraphID = _paragraph.ID
            };
            logic.HandleControlValueChanged(context, fieldDefinition, newControlValue, new Dictionary<string, object>()
                {
                    {"initialNewContainerStart", _initialNewContainerStart},
                    {"currentNewContainerStart", _getNewContainerStartFunc != null ? _getNewContainerStartFunc() : _initialNewContainerStart}
                });
        } // NotifyControlValueChanged()

        /// <summary>
        /// Any non-positive ID, such as 0 or -1, counts as a container that is not yet saved.
        /// </summary>
        bool IIsNew.CheckIsNew()
        {
            return _container.ID <= 0;
        } // CheckIsNew

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return false; }
        }

        /// <summary>
        /// Read from the current container, so it follows ChangeContainer.
        /// </summary>
        RuntimeBusinessLogic.Webbing.Projects.WebProject IDynamicDialogPartOwner.WebProject
        {
            get { return _container.WebProject; }
        }

        RuntimeBusinessLogic.Webbing.Pages.WebPage IDynamicDialogPartOwner.Page
        {
            get { return _container.Page; }
        }

        /// <summary>
        /// No article is offered to dialog parts.
        /// </summary>
        RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle
            IDynamicDialogPartOwner.ArticleToEdit
        {
            get { return null; }
        }

        bool IDynamicDialogPartOwner.NoLabels
        {
            get { return false; }
        }

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get { return 0; }
        }

        /// <summary>
        /// The owner and the live storage are the same object.
        /// </summary>
        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return this; }
        }
        #endregion

    } // class ContainerEditSimpleLiveNameValueStorage
} // namespace NorvoFen.Main.PageContent.ParagraphColumns
