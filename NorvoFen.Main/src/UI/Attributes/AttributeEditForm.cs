/*
 * Edits a WebAttribute through a working clone, so the caller's attribute changes only when OK
 * succeeds. Initialize must run before the form loads, because the Load handler reads the clone.
 * The Load handler fills the controls from the clone. The OK handler writes the controls back,
 * validates, and copies the clone onto the original. The hyperlink opens an extended dialog, and
 * its results are held in fields until they are written to the clone on OK. The dynamic editor
 * control shows exactly one field definition, which this form keeps in _fieldStyleDef.
 */
namespace NorvoFen.Main.UI.Attributes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using NorvoFen.Main.Code.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.Main.UI.PageItems.Common.DataExchange;
    using NorvoFen.Main.UI.PageItems.Common.Main;
    using NorvoFen.Main.UI.PageItems.Controls.SurfaceEditors;
    using NorvoFen.RuntimeBase;
    using NorvoFen.RuntimeBase.App;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
    using SolsaRel.General.Base;
    using SolsaRel.Skinning;

    public partial class AttributeEditForm : DevExpressXtraFormBase, IDynamicDialogPartOwner
    {
        /// <summary>
        /// The caller's attribute; it is modified only by CopyFrom in buttonOK_Click.
        /// </summary>
        private WebAttribute _attributeOriginal;

        /// <summary>
        /// Deep clone made with OutputInformation.All; every edit goes here, so Cancel leaves the
        /// original as it was.
        /// </summary>
        private WebAttribute _attributeToWork;

        /// <summary>
        /// Global when Initialize received no element, otherwise Element; it selects the category
        /// source and is passed to the extended dialog.
        /// </summary>
        private AttributeMode _mode;

        /// <summary>
        /// Names a new name may not take, compared case-insensitively, and checked only when the
        /// name actually changes.
        /// </summary>
        private List<string> _forbiddenNames;

        private WebPage _elementToEdit;

        /// <summary>
        /// The single field definition that the clone's FieldStyle is reduced to before connecting
        /// and again on save; the extended dialog can replace it.
        /// </summary>
        private WebStyleFieldDefinitionBase _fieldStyleDef;

        /// <summary>
        /// Only ever set to true, so one reported change from any extended dialog run stays visible
        /// to the caller.
        /// </summary>
        private bool _hasFieldStyleChanged = false;

        private bool _isEntailedAttribute;

        private bool _allowNameChange;

        /// <summary>
        /// This and the next two fields cache values from the extended dialog until
        /// FillControlsToItem writes them to the clone.
        /// </summary>
        private string _uiNameText;

        private string _categoryControlText;

        private bool _entailCheckBoxChecked;

        /// <summary>
        /// Set when the extended dialog asks for it; it marks the original for propagation on OK.
        /// </summary>
        private bool _needUpdateFirstTab;

        public AttributeEditForm()
        {
            this.InitializeComponent();

            // fuer Design-Mode werden die Skins evtl. nicht voll geladen
            if (!this.DesignMode)
            {
                this.buttonFullDialog.ForeColor = SkinHelper.FormElementTextColor;
            }
        }

        /// <summary>
        /// Expects a non-null attribute whose FieldStyle has at least one definition, because index
        /// 0 is read unguarded.
        /// </summary>
        public void Initialize(
            WebAttribute attribute,
            List<string> forbiddenNames,
            bool allowNameChange,
            WebPage elementToEdit,
            bool isEntailedAttribute,
            bool allowMore)
        {
            this._attributeOriginal = attribute;
            this._attributeToWork = (WebAttribute)attribute.Clone(OutputInformation.All);
            // Read from the original; any further definitions are dropped when
            // initializeDynamicPart rebuilds the clone's style.
            this._fieldStyleDef = attribute.FieldStyle.FieldDefinitions[0];

            this._allowNameChange = allowNameChange;

            this._mode = elementToEdit == null ? AttributeMode.Global : AttributeMode.Element;

            this._forbiddenNames = forbiddenNames;
            this._elementToEdit = elementToEdit;
            this._isEntailedAttribute = isEntailedAttribute;

            // When renaming is not allowed, the editor moves up into the name box's slot and grows
            // by the gap. For example, name top 10 and editor top 40 gives editor top 10 and a
            // height 30 larger.
            if (!allowNameChange)
            {
                this.nameTextEdit.Visible = false;
                int myDif = this.dynamicDialogPartControl.Top - this.nameTextEdit.Top;
                this.dynamicDialogPartControl.Top = this.nameTextEdit.Top;
                this.dynamicDialogPartControl.Height += myDif;

                // The hidden name is shown in the caption instead.
                this.Text += " - " + this._attributeToWork.UINameIntelligent;
            }

            this.buttonFullDialog.Visible = allowMore;

            this.initializeDynamicPart();
        }

        /// <summary>
        /// Replaces the editor control so that it reconnects to the clone's current field
        /// definition. The existing control reports HasEverConnected, so initializeDynamicPart
        /// would skip it.
        /// </summary>
        private void recreateDynamicPart()
        {
            // Saves pending edits into the clone first, so that the reload at the end does not
            // lose them.
            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false);

            this.panelControl1.Controls.Remove(this.dynamicDialogPartControl);
            PageItemSurfaceEditorUserControl old = this.dynamicDialogPartControl;

            this.dynamicDialogPartControl = new PageItemSurfaceEditorUserControl();
            this.dynamicDialogPartControl.Size = old.Size;
            this.dynamicDialogPartControl.Location = old.Location;
            this.dynamicDialogPartControl.Anchor = old.Anchor;

            this.initializeDynamicPart();
            this.panelControl1.Controls.Add(this.dynamicDialogPartControl);
            // The old control is disposed only after its replacement is in the panel.
            old.Dispose();

            // Loads the clone, now carrying the new definition, into the new control.
            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false);
        }

        /// <summary>
        /// Connects a control only once; before connecting, it rebuilds the clone's FieldStyle so
        /// it holds exactly _fieldStyleDef.
        /// </summary>
        private void initializeDynamicPart()
        {
            this.dynamicDialogPartControl.HideLabels = true;

            if (!this.dynamicDialogPartControl.HasEverConnected)
            {
                var myStyle = this._attributeToWork.FieldStyle;
                myStyle.DeleteAllFieldDefinitions();
                myStyle.AddFieldDefinition(this._fieldStyleDef);

                this.dynamicDialogPartControl.Connect(this, this._attributeToWork, null);
            }
        }

        /// <summary>
        /// Gathers existing categories: project-wide in Global mode, or for _elementToEdit
        /// otherwise. A null result counts as an empty list.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            List<string> myCatList = new List<string>();
            if (this._mode == AttributeMode.Global)
            {
                string[] distincts = MainHost.Current.WebProject.AttributeManager.GetDistinctCategories();
                if (distincts != null)
                {
                    myCatList.AddRange(distincts);
                }
            }
            else
            {
                string[] distincts = MainHost.Current.WebProject.AttributeManager.GetDistinctCategories(
                    this._elementToEdit);
                if (distincts != null)
                {
                    myCatList.AddRange(distincts);
                }
            }
        }

        /// <summary>
        /// Loads the clone into the editor and the name box, and caches the fields that only the
        /// extended dialog edits.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false);

            this.nameTextEdit.Text = this._attributeToWork.Name;

            this._uiNameText = this._attributeToWork.UIName;
            this._categoryControlText = this._attributeToWork.CategoryName;
            this._entailCheckBoxChecked = this._attributeToWork.Entail;

            this.checkFillNameLabel();

            // Taken from the clone after the exchange, so the definition saved later is the one
            // the editor works on.
            this._fieldStyleDef = this._attributeToWork.FieldStyle.FieldDefinitions[0];
        }

        private void checkFillNameLabel()
        {
        }

        /// <summary>
        /// Pulls the control values into the clone, and throws ValidationException on a bad name
        /// before the name is assigned.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false);

            // Whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(this.nameTextEdit.Text.Trim()))
            {
                throw new ValidationException(Resources.Str_UIAttributes_PleaseEnterAName);
            }

            // Only a real rename is checked against the forbidden list. For example, renaming
            // "Color" to " color " compares equal ignoring case, so the list is skipped, yet the
            // stored name still becomes "color".
            if (string.Compare(this._attributeToWork.Name, this.nameTextEdit.Text.Trim(),
                StringComparison.OrdinalIgnoreCase) != 0)
            {
                foreach (string myName in this._forbiddenNames)
                {
                    if (String.Compare(myName, this.nameTextEdit.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        throw new ValidationException(Resources.Str_UIAttributes_PleaseEnterAnotherName);
                    }
                }
            }

            this._attributeToWork.Name = this.nameTextEdit.Text.Trim();

            this._attributeToWork.UIName = this._uiNameText;
            this._attributeToWork.CategoryName = this._categoryControlText;
            this._attributeToWork.Entail = this._entailCheckBoxChecked;

            // Restores the single-definition invariant, using whatever definition the extended
            // dialog last chose.
            WebArticleStyle myStyle = this._attributeToWork.FieldStyle;
            myStyle.DeleteAllFieldDefinitions();
            myStyle.AddFieldDefinition(this._fieldStyleDef);
        }

        /// <summary>
        /// The order matters: lists first, then values, then UI state.
        /// </summary>
        private void attributeEditForm_Load(Object sender, EventArgs e)
        {
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }

        private void attributeEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Runs alongside the button's DialogResult.OK. The original is touched only after Validate
        /// passes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
                this._attributeToWork.Validate();

                this._attributeOriginal.CopyFrom(this._attributeToWork, OutputInformation.All);

                // Records on the original that the field should propagate to children, a step
                // needed after the extended dialog asked for a first-tab update.
                if (this._needUpdateFirstTab)
                {
                    this._attributeOriginal.DependencyCheckData.SetValue(
                        "PropagateFieldToChildren", true);
                }
            }
            catch (ValidationException)
            {
                // Cancels the OK result so the form stays open, then rethrows so the message can
                // surface.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Focuses the name box unless Initialize hid it, in which case the editor gets focus.
        /// </summary>
        private void AttributeEditForm_Shown(object sender, EventArgs e)
        {
            if (nameTextEdit.Visible && nameTextEdit.Enabled)
            {
                nameTextEdit.Focus();
            }
            else
            {
                dynamicDialogPartControl.Focus();
            }
        }

        #region IDynamicDialogPartOwner Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Form IDynamicDialogPartOwner.OwnerForm
        {
            get
            {
                return this;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Always reports 0, and any width assigned is discarded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get
            {
                return true;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        RuntimeBusinessLogic.Webbing.PageItems.Common.WebPageItem IDynamicDialogPartOwner.PageItemToEdit
        {
            // No page item or page is supplied; the editor works only on the attribute.
            get
            {
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        WebPage IDynamicDialogPartOwner.Page
        {
            get
            {
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        WebProject IDynamicDialogPartOwner.WebProject
        {
            get
            {
                // Taken from the clone, so the clone must exist before the editor asks for it.
                return this._attributeToWork.WebProject;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IDynamicDialogPartOwner.NoLabels
        {
            // Matches the HideLabels setting applied in initializeDynamicPart.
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Lets the caller see, after the dialog closes, whether any extended dialog reported a
        /// field style change.
        /// </summary>
        public bool HasFieldStyleChanged
        {
            get
            {
                return this._hasFieldStyleChanged;
            }
        }

        /// <summary>
        /// Marking the event handled keeps the link from being opened as a link. The extended
        /// dialog works on the same clone, and its results are used only if it returns OK.
        /// </summary>
        private void buttonFullDialog_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            using (AttributeEditExtendedForm dlg = new AttributeEditExtendedForm())
            {
                dlg.Initialize(this._attributeToWork, this._mode, this._allowNameChange, this._elementToEdit,
                    this._isEntailedAttribute);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this._uiNameText = dlg.UINameText;
                    this._categoryControlText = dlg.CategoryControlText;
                    this._entailCheckBoxChecked = dlg.EntailCheckBoxChecked;

                    // ORed in, so a later run that reports no change does not clear an earlier
                    // one.
                    this._hasFieldStyleChanged = this._hasFieldStyleChanged || dlg.HasFieldStyleChanged;
                    this._fieldStyleDef = dlg.FieldStyleDef;

                    // Written to the clone right away as well as cached, so it is current before
                    // the next FillControlsToItem.
                    this._attributeToWork.UIName = dlg.UINameText;

                    if (dlg.NeedUpdateFirstTab)
                    {
                        this._needUpdateFirstTab = true;
                        // Rebuilds the editor because _fieldStyleDef may now differ from the one
                        // it connected with.
                        this.recreateDynamicPart();
                    }

                    this.checkFillNameLabel();
                }
            }
        }
    }
}
