/*
 * Connects a paragraph's dynamic dialog parts to the live-change controller on a paragraph edit
 * form. Values are read from the article surface editor control. Each changed control value is
 * sent as a paragraph-scoped live change carrying the paragraph's Values. A reset is requested
 * when the form closes with any result other than OK. Initialize must run before any change or
 * close, since both paths read _paragraph.ID. The label width is kept in a paragraph-specific
 * property on the form.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Paragraphs;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
    public sealed class ParagraphEditSimpleLiveNameValueStorage : ISimpleLiveNameValueStorage, IDynamicDialogPartOwner
    {
        /// <summary>
        /// Set only by Initialize; null before that.
        /// </summary>
        private WebParagraph _paragraph;


        private readonly ParagraphEditForm _ownerForm;
        private readonly ArticleSurfaceEditorUserControl _articleSurfaceEditorUserControl;

        public ParagraphEditSimpleLiveNameValueStorage(
            ParagraphEditForm ownerForm,
            ArticleSurfaceEditorUserControl articleSurfaceEditorUserControl)
        {
            _ownerForm = ownerForm;
            _articleSurfaceEditorUserControl = articleSurfaceEditorUserControl;

            // Subscribed in the constructor, so Initialize must have run before a non-OK close, or
            // _paragraph is null here.
            _ownerForm.FormClosing += (a, b) =>
                {
                    if (_ownerForm.DialogResult != DialogResult.OK)
                    {
                        var logic = new ControlValueLiveChangingController();
                        // Paragraph scope: no container ID is set, and no ContextObject is passed
                        // for a reset.
                        var context = new LiveChangingContext()
                        {
                            ContextID = _paragraph.ID,
                            ContextType = LiveChangingContextType.Paragraph,
                            ContextParagraphID = _paragraph.ID
                        };
                        logic.HandleWantReset(context);
                    }
                };
        }

        public void Initialize(WebParagraph paragraph)
        {
            _paragraph = paragraph;
        }

        #region ISimpleLiveNameValueStorage Members

        /// <summary>
        /// The storage is flat: no parent, and Children returns null rather than an empty array.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
        {
            get { return null; }
        } // Parent

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
        {
            get { return null; }
        } // Children

        /// <summary>
        /// fallBack is ignored; the value comes only from ReadControlData's out parameter.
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
        /// Kept separate from WidestLabelWidthContainer, so paragraph and container parts on one
        /// form track their own widest label.
        /// </summary>
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get { return _ownerForm.WidestLabelWidthParagraph; }
            set { _ownerForm.WidestLabelWidthParagraph = value; }
        }

        /// <summary>
        /// control and isLive are unused, and unlike the container storage no extra flag dictionary
        /// is passed (null).
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(
            NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.
                WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            var logic = new ControlValueLiveChangingController();
            var context = new LiveChangingContext()
            {
                ContextID = _paragraph.ID,
                ContextObject = _paragraph.Values,
                ContextType = LiveChangingContextType.Paragraph,
                ContextParagraphID = _paragraph.ID
            };
            logic.HandleControlValueChanged(context, fieldDefinition, newControlValue, null);
        } // NotifyControlValueChanged()

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return false; }
        }

        /// <summary>
        /// Taken from the paragraph given to Initialize.
        /// </summary>
        RuntimeBusinessLogic.Webbing.Projects.WebProject IDynamicDialogPartOwner.WebProject
        {
            get { return _paragraph.WebProject; }
        }

        RuntimeBusinessLogic.Webbing.Pages.WebPage IDynamicDialogPartOwner.Page
        {
            get { return _paragraph.Page; }
        }

        RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle
            IDynamicDialogPartOwner.ArticleToEdit
        {
            // No article is offered to dialog parts.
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
        /// The owner doubles as the live storage.
        /// </summary>
        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return this; }
        }

        #endregion

    } // class ParagraphEditSimpleLiveNameValueStorage
} // namespace NorvoFen.Main.PageContent.ParagraphColumns
