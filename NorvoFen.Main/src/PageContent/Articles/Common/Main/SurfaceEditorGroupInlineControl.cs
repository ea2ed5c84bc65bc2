/*
 * A collapsible group that shows an article surface editor in a bordered panel below a clickable
 * title label and a +/- button. Initialize stores the owner, layout host and field definitions,
 * connects the inner editor once, applies the starting expanded state and hooks the parent form's
 * closing. Expand and Collapse raise the before event, resize the control and swap the button
 * text, then ask the layout host for a new layout and raise the after event. The button text is
 * the only record of the current state. Most IDynamicDialogPartOwner members read the owner given
 * to Initialize, so Initialize must run before those members, the expand methods or UpdateTitle
 * are used.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeGui.MiscControls;
using MyInDialogButton=NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton;

namespace NorvoFen.Main.PageContent.Articles.Common.Main 
{
    public partial class SurfaceEditorGroupInlineControl : DevExpressXtraUserControlBase, IDynamicDialogPartOwner, IModifyAware, ISurfaceEditorGroupControl
    {
        private WebStyleFieldDefinitionStyleGroup _fieldDefinition;
		private IPseudoLayoutEngineHost _layoutEngineHost;
		private IDynamicDialogPartOwner _owner;
		private UIOptimizedFieldDefinition _uiFieldDefinition;
		/// <summary>
		/// These two fields hold the form and handler attached last, so a later Initialize can
		/// detach them before attaching new ones.
		/// </summary>
		private Form _closingForm;
		private FormClosingEventHandler _closingHandler;

        public SurfaceEditorGroupInlineControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
                buttonExpandCollapse.WantDrawFocusRectangle = false;
        }

        public bool IsExpanded
        {
            // Only "+" counts as collapsed. Any other text counts as expanded, including the
            // designer's "-", so a new control reads as expanded before Initialize.
            get { return buttonExpandCollapse.Text != "+"; }
            set
            {
                // Expand and Collapse do nothing when the state already matches, so setting the
                // current value raises no events.
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

#region IDynamicDialogPartOwner Members


        [Browsable(false), 
        EditorBrowsable(EditorBrowsableState.Never), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Control IDynamicDialogPartOwner.OwningControl
        {
            get { return this; }
        }

        [Browsable(false), 
        EditorBrowsable(EditorBrowsableState.Never), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            // The remaining owner members either return fixed values or pass through to the owner
            // given to Initialize.
            get { return 0; }
        }

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
        {
            get { return null; }
        }

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
        {
			get { return true; }
        }

        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get { return 0; }
			// Writes are ignored, so reads always return 0.
			set { }
        }

        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            // A new controller is made for each change. The change is keyed to the owner's article
            // ID with the Article context type. The control and isLive arguments are not passed
            // on, and the last argument is null.
            ControlValueLiveChangingController controller=new ControlValueLiveChangingController();
            controller.HandleControlValueChanged(new LiveChangingContext()
                                                     {
                                                         ContextID = _owner.ArticleToEdit.ID,
                                                         ContextType = LiveChangingContextType.Article,
                                                     },
                                                 fieldDefinition,
                                                 newControlValue,
                                                 null);
        }

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get
            {
                return _owner.AdditionalConfigurationInformation;
            }
        }

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return _owner.WantSetFocus; }
        }

        WebArticle IDynamicDialogPartOwner.ArticleToEdit
        {
            get { return _owner.ArticleToEdit; }
        }

        WebPage IDynamicDialogPartOwner.Page
        {
            get { return _owner.Page; }
        }

        WebProject IDynamicDialogPartOwner.WebProject
        {
            get { return _owner.WebProject; }
        }

        bool IDynamicDialogPartOwner.NoLabels
        {
            get { return _owner.NoLabels; }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return _owner.LiveStorage; }
        }

#endregion

        #region IModifyAware Members

        bool IModifyAware.IsModified
        {
            // The modified flag lives entirely in the inner editor. Both get and set go straight
            // to it.
            get { return ((IModifyAware)dynamicDialogPartControl).IsModified; }
            set { ((IModifyAware)dynamicDialogPartControl).IsModified = value; }
        }

        #endregion

        #region Events

        public event EventHandler BeforeExpandOrCollapse;

        public event EventHandler AfterExpandedOrCollapsed;

        #endregion

        #region Event Notifications

        private void notifyBeforeExpandOrCollapse()
        {
            // The null check lets the event be raised when there are no subscribers.
            if (BeforeExpandOrCollapse != null)
                BeforeExpandOrCollapse(this, EventArgs.Empty);
        }

        private void notifyAfterExpandedOrCollapsed()
        {
            // The layout is requested before the after-event subscribers run, so they see the new
            // layout. This needs the host from Initialize.
            _layoutEngineHost.NotifyNeedLayout();
            if (AfterExpandedOrCollapsed != null)
                AfterExpandedOrCollapsed(this, EventArgs.Empty);
        }

        #endregion

        #region UI Updating and Event Handlings

        private void buttonExpandCollapse_Click(object sender, EventArgs e)
        {
            // The designer wires both the button and the title label to this handler, so clicking
            // either one toggles the group.
            IsExpanded = !IsExpanded;
        }

        public ArticleSurfaceEditorUserControl SurfaceControl
        {
            get
            {
                return dynamicDialogPartControl;
            }
        }

        #endregion

        #region ISurfaceEditorGroupControl Members

        void ISurfaceEditorGroupControl.Initialize(IDynamicDialogPartOwner owner, 
            IDynamicDialogPartProvider provider,
			IPseudoLayoutEngineHost layoutEngineHost, 
            WebStyleFieldDefinitionBase fieldDefinition,
			UIOptimizedFieldDefinition uiFieldDefinition)
        {
			_owner = owner;
            _layoutEngineHost = layoutEngineHost;
            _fieldDefinition = (WebStyleFieldDefinitionStyleGroup)fieldDefinition;
			_uiFieldDefinition = uiFieldDefinition;

            // The inner editor is connected only once. A second Initialize keeps its first
            // connection.
            if (!dynamicDialogPartControl.HasEverConnected)
            {
                dynamicDialogPartControl.Connect(this, provider, _fieldDefinition);
            }
            // The starting state is applied directly rather than through Expand or Collapse. This
            // raises no events and requests no layout while initializing.
            updateExpandedCollapsedUI(_fieldDefinition.InitiallyExpanded);

            // If the owner's control is not on a form yet, no closing hook is attached.
            Form parentForm = _owner.OwningControl.FindForm();
            if (parentForm != null)
            {
                // When the dialog closes with anything other than OK, the live preview changes for
                // this article are reset. Only the handler from the latest Initialize stays
                // attached, so repeated initialization leads to a single reset.
                if (_closingForm != null)
                    _closingForm.FormClosing -= _closingHandler;
                _closingForm = parentForm;
                _closingHandler = (a, b) =>
                                              {
                                                  // The article ID is read from the owner when the
                                                  // form closes, not when the handler is attached.
                                                  if (parentForm.DialogResult != DialogResult.OK)
                                                  {
                                                      ControlValueLiveChangingController controller = new ControlValueLiveChangingController();
                                                      controller.HandleWantReset(new LiveChangingContext()
                                                          {
                                                              ContextID = _owner.ArticleToEdit.ID,
                                                              ContextType = LiveChangingContextType.Article,
                                                          });
                                                  }
                                              };
                parentForm.FormClosing += _closingHandler;
            }
        }

		public void UpdateTitle()
		{
            // The stored expanded flag picks which title is rebuilt, and the current placeholder
            // values are filled in again.
            doUpdateTitle(_uiFieldDefinition.IsExpanded);
		}

        #endregion

        public void Expand()
        {
            if (!IsExpanded)
            {
                notifyBeforeExpandOrCollapse();
                updateExpandedCollapsedUI(true);
                notifyAfterExpandedOrCollapsed();
            }
        }

        public void Collapse()
        {
            if (IsExpanded)
            {
                notifyBeforeExpandOrCollapse();
                updateExpandedCollapsedUI(false);
                notifyAfterExpandedOrCollapsed();
            }
        }

        private void updateExpandedCollapsedUI(bool wantExpanded)
        {
            // The flag is written to the UI field definition so that UpdateTitle later chooses the
            // matching title.
            _uiFieldDefinition.IsExpanded = wantExpanded;
            if (wantExpanded)
            {
                buttonExpandCollapse.Text = "-";
				// The expanded height comes from the UI field definition. The collapsed height is
				// the panel's top, 21 from the designer, which leaves only the title row with its
				// 20-pixel button.
				Height = _uiFieldDefinition.Height;
                mainPanel.Visible = true;
            }
            else
            {
                buttonExpandCollapse.Text = "+";
                Height = mainPanel.Top;
                mainPanel.Visible = false;
            }
			doUpdateTitle(wantExpanded);
        }

		private void doUpdateTitle(bool wantExpanded)
		{
            // Before Initialize the field definition is null, and the title is left unchanged.
            if (wantExpanded)
            {
                if (_fieldDefinition != null)
                {
                    SetTitle(_fieldDefinition.NameIntelligent);
                }
            }
            else
            {
                if (_fieldDefinition != null)
                {
                    SetTitle(_fieldDefinition.CollapsedNameIntelligent);
                }
            }
		}

        public void SetTitle(String title)
        {
			this.expandCollapseLabel.Text = checkReplacePlaceholders(title);
            // The label trims long text with an ellipsis, so the tooltip shows the full title.
            this.expandCollapseLabel.ToolTip = this.expandCollapseLabel.Text;
        }

        private string checkReplacePlaceholders(string text)
        {
            // Replace '{...}' with values 

            if (String.IsNullOrEmpty(text))
                return text;

            // These quick checks skip the regex when there is no '{' or when the first '}' does
            // not come after the first '{'. For example, "a}{b}" has '}' at index 1 and '{' at
            // index 2, so it is returned unchanged even though it contains {b}.
            int startSepPos = text.IndexOf('{');
            if (startSepPos < 0)
                return text;

            int endSepPos = text.IndexOf('}');
            if (endSepPos <= startSepPos)
                return text;

            // Each match captures non-empty text between braces that contains no '}'.
            MatchCollection matches = Regex.Matches(text, @"\{([^}]+)\}");
            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    string fieldName = match.Groups[1].Value;
                    // A field with no value turns its placeholder into an empty string.
                    string fieldNewValue = this.dynamicDialogPartControl.IntelligentGetFieldValue(fieldName) ?? String.Empty;

                    // Replace removes every occurrence of the placeholder, so a repeated
                    // placeholder is fully handled on its first match. For example, "{Name},
                    // {Size}." with Name "Box" and no Size value becomes "Box, .", which
                    // trimClever reduces to "Box".
                    text = text.Replace("{" + fieldName + "}", fieldNewValue);
                }
                return trimClever(text);
            }

            return text;
        }

        private static string trimClever(string text)
        {
            // Spaces, dots and commas are trimmed only at the ends. Separators left between filled
            // values stay.
            return !String.IsNullOrEmpty(text) 
                ? text.Trim(' ', '.', ',') 
                : text;
        }
    }
}
