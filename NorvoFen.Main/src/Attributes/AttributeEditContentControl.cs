/*
 * Hosts the editing surface for one web attribute: a name box above an article-surface editor that
 * is bound to a cloned working copy of the attribute. Initialize must run first, because it clones
 * the attribute, keeps the clone's first field definition and connects the editor.
 * FillItemToControls loads the clone into the controls. FillControlsToItem validates the name,
 * writes control values and the kept field definition back into the clone, then copies the clone
 * onto the original. ShowOptionsForm edits further settings in a modal form, whose results are
 * held in fields until that write-back, and may rebuild the editor.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Attributes
{
    public class AttributeEditContentControl : DevExpressXtraUserControlBase
    {
        private MyTextEdit nameTextEdit;
        private bool _allowNameChange = false;
        /// <summary>
        /// The attribute passed to Initialize; this control changes it only at the end of
        /// FillControlsToItem, after every check has passed.
        /// </summary>
        private WebAttribute _attributeOriginal;
        /// <summary>
        /// Full clone that the editor and the options form work on.
        /// </summary>
        private WebAttribute _attributeToWork;
        /// <summary>
        /// These three values have no control here: they are filled from the working copy in
        /// FillItemToControls and from the options form, and written back in FillControlsToItem.
        /// </summary>
        private string _categoryControlText;
        private WebPage _elementToEdit;
        private bool _entailCheckBoxChecked;
        /// <summary>
        /// The single definition that the working copy's field style is reset to, both before
        /// connecting and on save.
        /// </summary>
        private WebStyleFieldDefinitionBase _fieldStyleDef;
        private List<string> _forbiddenNames;
        private bool _isEntailedAttribute = false;
        private AttributeMode _mode = AttributeMode.Regular;
        /// <summary>
        /// Set when the options form asks for it and never cleared; it makes the save mark the
        /// original for propagating its field to children.
        /// </summary>
        private bool _needUpdateFirstTab;
        private string _uiNameText;
        private AttributeEditForm _owner;
        private ArticleSurfaceEditorUserControl dynamicDialogPartControl;
        private System.ComponentModel.IContainer components = null;

        public AttributeEditContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays true once any options-form session reports a field style change.
        /// </summary>
        public bool HasFieldStyleChanged { get; private set; }

        public WebProject WebProject => _attributeToWork.WebProject;

        public WebAttribute AttributeToWork => _attributeToWork;

        public void Initialize(AttributeEditForm owner, WebAttribute attribute, List<string> forbiddenNames,
            bool allowNameChange, WebPage elementToEdit, bool isEntailedAttribute, bool allowMore)
        {
            _owner = owner;
            _attributeOriginal = attribute;
            // Edits go to a clone, so the passed attribute changes only when FillControlsToItem
            // copies back.
            _attributeToWork =
                attribute.Clone(RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
            // Taken from the clone, not the original, and handed back to the clone's field style in
            // initializeDynamicPart before connecting.
            _fieldStyleDef = _attributeToWork.FieldStyle.FieldDefinitions[0];

            _allowNameChange = allowNameChange;
            // A non-null page selects Metadata mode, which is passed on to the options form.
            _mode = elementToEdit == null ? AttributeMode.Regular : AttributeMode.Metadata;
            _forbiddenNames = forbiddenNames;

            _elementToEdit = elementToEdit;
            _isEntailedAttribute = isEntailedAttribute;

            if (!allowNameChange)
            {
                this.nameTextEdit.Visible = false;

                // Moves the editor into the hidden name box's place and grows it by the same
                // amount, so its bottom edge stays put; with the designer layout, Top goes from 37
                // to 0 and Height from 118 to 155.
                int diff = this.dynamicDialogPartControl.Top - this.nameTextEdit.Top;
                this.dynamicDialogPartControl.Top = this.nameTextEdit.Top;
                this.dynamicDialogPartControl.Height += diff;
                // With the name box hidden, the control's text shows the attribute's display name
                // instead.
                this.Text = _attributeToWork.UINameIntelligent;
            }
            
            this.initializeDynamicPart();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, null, null);

            this.nameTextEdit.Text = _attributeToWork.Name;
            this._uiNameText = _attributeToWork.UIName;
            this._categoryControlText = _attributeToWork.CategoryName;
            this._entailCheckBoxChecked = _attributeToWork.Entail;

            this.checkFillNameLabel();

            WebArticleStyle fieldStyle = _attributeToWork.FieldStyle;
            // Re-read so that a save without the options form puts back the definition now on the
            // working copy.
            this._fieldStyleDef = fieldStyle.FieldDefinitions[0];
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Editor values reach the working copy before any check, so it holds them even if a
            // check below throws.
            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, null, null);

            if (string.IsNullOrEmpty(this.nameTextEdit.Text.Trim()))
            {
                throw new RuntimeBase.App.ValidationException(Properties.Resources.Str_UIAttributes_PleaseEnterAName, null);
            }

            string name = this.nameTextEdit.Text.Trim();
            // A case-only rename, for example "Title" to "TITLE", skips the forbidden-name check,
            // as does keeping the name.
            if (!_attributeToWork.Name.EqualsNoCase(name))
            {
                // only check when name really changes
                if (_forbiddenNames.Any(fn => fn.EqualsNoCase(name)))
                {
                    throw new RuntimeBase.App.ValidationException(Properties.Resources.Str_UIAttributes_PleaseEnterAnotherName, null);
                }
            }

            // The trimmed name is stored, the same form the empty and duplicate checks above ran on.
            _attributeToWork.Name = name;
            _attributeToWork.UIName = this._uiNameText;
            _attributeToWork.CategoryName = this._categoryControlText;
            _attributeToWork.Entail = _entailCheckBoxChecked;

            WebArticleStyle webArticleStyle = _attributeToWork.FieldStyle;
            // Leaves the field style holding exactly one definition, the one kept in
            // _fieldStyleDef.
            webArticleStyle.DeleteAllFieldDefinitions();
            webArticleStyle.AddFieldDefinition(this._fieldStyleDef);

            // Validate runs before CopyFrom, so if it throws, the original is not overwritten.
            _attributeToWork.Validate(true);
            _attributeOriginal.CopyFrom(_attributeToWork);

            if (this._needUpdateFirstTab)
            {
                _attributeOriginal.MustPropagateFieldToChildren = true;
            }
        }

        private void recreateDynamicPart()
        {
            // Flushes edits into the working copy before the old editor is dropped, so the refill
            // below restores them.
            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, null, null);

            // remove old part
            Controls.Remove(this.dynamicDialogPartControl);
            ArticleSurfaceEditorUserControl old = this.dynamicDialogPartControl;
            // The replacement takes the old editor's bounds and anchoring; being new, it has not
            // connected yet, so initializeDynamicPart resets the field style and connects it.
            this.dynamicDialogPartControl = new ArticleSurfaceEditorUserControl()
            {
                Size = old.Size,
                Location = old.Location,
                Anchor = old.Anchor
            };
            this.initializeDynamicPart();
            this.Controls.Add(this.dynamicDialogPartControl);
            // Disposed only after it has been taken out of Controls and replaced.
            old.Dispose();

            // refill
            this.dynamicDialogPartControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, null, null);
            
        }

        private void initializeDynamicPart()
        {
            this.dynamicDialogPartControl.HideLabels = true;

            // Connecting happens once per editor instance, so repeated calls on the same control
            // do not reset the field style again.
            if (!this.dynamicDialogPartControl.HasEverConnected)
            {
                WebArticleStyle webArticleStyle = _attributeToWork.FieldStyle;
                webArticleStyle.DeleteAllFieldDefinitions();
                webArticleStyle.AddFieldDefinition(this._fieldStyleDef);

                this.dynamicDialogPartControl.Connect(_owner, _attributeToWork, null);
            }
        }

        public void NotifyShown()
        {
            // attempt to give it focus
            if (this.nameTextEdit.Visible && this.nameTextEdit.Enabled)
            {
                nameTextEdit.Focus();
            }
            else
            {
                dynamicDialogPartControl.Focus();
            }
        }

        public void ShowOptionsForm()
        {
            using (AttributeEditExtendedForm form = new AttributeEditExtendedForm())
            {
                // The form receives the working copy, not the original.
                form.Initialize(_attributeToWork, _mode, _allowNameChange, _elementToEdit, _isEntailedAttribute);

                // On any other dialog result, nothing in this control changes.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this._uiNameText = form.UINameText;
                    this._categoryControlText = form.CategoryControlText;
                    this._entailCheckBoxChecked = form.EntailCheckBoxChecked;
                    // ORed, so a later session without changes does not clear an earlier one.
                    this.HasFieldStyleChanged = this.HasFieldStyleChanged || form.HasFieldStyleChanged;
                    this._fieldStyleDef = form.FieldStyleDef;
                    // UIName also goes straight onto the working copy, while category and entail
                    // wait for FillControlsToItem.
                    _attributeToWork.UIName = form.UINameText;

                    if (form.NeedUpdateFirstTab)
                    {
                        // The editor is rebuilt so that it connects against the new field
                        // definition; the flag stays set until the save.
                        _needUpdateFirstTab = true;
                        // recreate dynamic part
                        this.recreateDynamicPart();
                    }

                    checkFillNameLabel();
                }
            }
        }

        private void checkFillNameLabel()
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates no components container, so here only the base disposal
            // does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.dynamicDialogPartControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.nameTextEdit.CueText = "Name";
            this.nameTextEdit.Location = new System.Drawing.Point(0, 0);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.nameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.nameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.nameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextEdit.Properties.AutoHeight = false;
            this.nameTextEdit.Properties.NullValuePrompt = null;
            this.nameTextEdit.Size = new System.Drawing.Size(234, 30);
            this.nameTextEdit.TabIndex = 3;
            // 
            // dynamicDialogPartControl
            // 
            this.dynamicDialogPartControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dynamicDialogPartControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dynamicDialogPartControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dynamicDialogPartControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.dynamicDialogPartControl.Appearance.Options.UseBackColor = true;
            this.dynamicDialogPartControl.Appearance.Options.UseFont = true;
            this.dynamicDialogPartControl.Appearance.Options.UseForeColor = true;
            this.dynamicDialogPartControl.AutoScrollPositionX = 0;
            this.dynamicDialogPartControl.AutoScrollPositionY = 0;
            this.dynamicDialogPartControl.Location = new System.Drawing.Point(0, 37);
            this.dynamicDialogPartControl.Margin = new System.Windows.Forms.Padding(0);
            this.dynamicDialogPartControl.Name = "dynamicDialogPartControl";
            this.dynamicDialogPartControl.Size = new System.Drawing.Size(234, 118);
            this.dynamicDialogPartControl.TabIndex = 4;
            // 
            // AttributeEditContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.dynamicDialogPartControl);
            this.Name = "AttributeEditContentControl";
            this.Size = new System.Drawing.Size(234, 155);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
