/*
 * Edits one web attribute's display name, category, entail flag and field type inside a hosting
 * form. Initialize must run first, because every later step reads the attribute and mode it
 * stores. InitiallyFillLists then fills both combos, FillItemToControls loads the attribute into
 * the controls, and FillControlsToItem writes the trimmed values and the single field definition
 * back. Changing the type, or accepting the detail dialog, rebuilds the working definition and
 * raises two flags that the host reads. _ignoreTypeControlChanges keeps selections made in code
 * from being treated as user type changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyleField;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using EltaTor.Common.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Attributes
{
	public class AttributeEditExtendedContentControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Working field definition that FillControlsToItem writes back. It is replaced when the
		/// type changes and put back when the detail dialog is cancelled.
		/// </summary>
		private WebStyleFieldDefinitionBase _fieldStyleDef;
		/// <summary>
		/// This flag and _needUpdateFirstTab are only ever set to true in this class, by a type
		/// change or an accepted dialog; nothing here clears them.
		/// </summary>
		private bool _hasFieldStyleChanged;
		/// <summary>
		/// While true, typeControl_SelectedIndexChanged returns at once.
		/// </summary>
		private bool _ignoreTypeControlChanges;
		private bool _needUpdateFirstTab;
		/// <summary>
		/// Read only by canChangeType.
		/// </summary>
		private bool _allowNameChange;

		private WebAttribute _attributeToWork;
		private WebPage _elementToEdit;
		/// <summary>
		/// When true, DoUpdateUI disables the name and category editors.
		/// </summary>
		private bool _isEntailedAttribute;
		/// <summary>
		/// Page mode offers every category in the project and hides the entail checkbox. Any other
		/// mode asks for the categories of _elementToEdit.
		/// </summary>
		private AttributeMode _mode;

		private MyTextEdit uiNameTextEdit;
		private MyCheckEdit entailCheckBox;
		private MyComboBoxEdit typeControl;
		private MyLabelControl labelControl3;
		private MyComboBoxEdit categoryControl;
		private MyLabelControl labelControl1;
		private MyLabelControl labelControl2;
		private IContainer components = null;

		public AttributeEditExtendedContentControl()
		{
			this.InitializeComponent();
		}
		#region Implementation of ICustomUserControl

		public void Initialize(WebAttribute attributeToWork, AttributeMode mode, bool allowNameChange, WebPage elementToEdit, bool isEntailedAttribute)
		{
			this._attributeToWork = attributeToWork;
			// Expects the field style to contain at least one definition; only the first is ever
			// used.
			this._fieldStyleDef = attributeToWork.FieldStyle.FieldDefinitions[0];
			this._allowNameChange = allowNameChange;
			this._mode = mode;
			this._elementToEdit = elementToEdit;
			this._isEntailedAttribute = isEntailedAttribute;
		}

		private bool canChangeType
		{
			get
			{
				// The type may be changed when name changes are allowed, in a manufacturer
				// installation, or when the attribute counts as empty in EmptyHelper.
				return this._allowNameChange
					|| LicensingV16.LicenseManager.Instance.IsManufacturerInstallation
					|| RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(this._attributeToWork);
			}
		}

		/// <summary>
		/// Items are appended without clearing the lists first, so this is meant to run once. It
		/// must run before FillItemToControls, whose type lookup searches these items.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			var categoriesList = new List<string>();
			var project = NorvoFen.Main.AppHost.MainHost.Instance.Project;

			if (this._mode == AttributeMode.Page)
			{
				IEnumerable<string> elements = project.AttributeManager.GetDistinctCategories();

				if (elements != null)
					categoriesList.AddRange(elements);
			}
			else
			{
				IEnumerable<string> elements = project.AttributeManager.GetDistinctCategories(this._elementToEdit);
				categoriesList.AddRange(elements);
			}

			// The category combo keeps its text editor enabled, so the user can also type a
			// category that is not in this list.
			foreach (String category in categoriesList)
				categoryControl.Properties.Items.Add(category);

			// Keeps typeControl_SelectedIndexChanged from rebuilding the definition while the list
			// is being filled.
			_ignoreTypeControlChanges = true;

			var typesList = new List<MyTuple<string, StyleFieldType>>();
			// Distinct drops repeated values that Enum.GetValues returns when several enum names
			// share one value.
			foreach (StyleFieldType type in Enum.GetValues(typeof(StyleFieldType)).Cast<StyleFieldType>().Distinct())
			{
				if (type == StyleFieldType.None)
					continue;

				var typeInfo = StyleFieldTypeInformationAttribute.Get(type);
				if (!typeInfo.IsUsableInAttributes)
					continue;

				typesList.Add(new MyTuple<string, StyleFieldType>(typeInfo.TypeTitle, type));
			}
			// Types are sorted by title using ordinal comparison that ignores case.
			typesList.Sort((x, y) => string.Compare(x.Item1, y.Item1, StringComparison.OrdinalIgnoreCase));

			foreach (var type in typesList)
				typeControl.Properties.Items.Add(type);

			_ignoreTypeControlChanges = false;

			// Measured before hiding. With the designer layout this is 130 - 104 = 26 pixels,
			// which the form loses when the checkbox is hidden.
			var delta = this.entailCheckBox.Bottom - this.typeControl.Bottom;
			// This is only the default; FillItemToControls later sets it from the attribute's
			// Entail value.
			this.entailCheckBox.Checked = this._mode == AttributeMode.Element;
			this.entailCheckBox.Visible = this._mode == AttributeMode.Element;
			if (!this.entailCheckBox.Visible)
				this.FindForm().Height -= delta;
		}

		/// <summary>
		/// Becomes true after any user type change or any accepted detail dialog.
		/// </summary>
		public bool NeedUpdateFirstTab
		{
			get
			{
				return _needUpdateFirstTab;
			}
		}

		public bool HasFieldStyleChanged
		{
			get
			{
				return _hasFieldStyleChanged;
			}
		}

		public WebStyleFieldDefinitionBase FieldStyleDef
		{
			get
			{
				return this._fieldStyleDef;
			}
		}

		/// <summary>
		/// This and the two properties below keep their defaults (false and null) until
		/// FillControlsToItem fills them.
		/// </summary>
		public bool EntailCheckBoxChecked { get; set; }

		public string CategoryControlText { get; set; }

		public string UINameText { get; set; }

		/// <summary>
		/// Nothing is refreshed in design mode, while the application is exiting, or when the
		/// controller rejects the request.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignModeHelper.IsDesignMode && !NorvoFen.Main.AppHost.MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				this.typeControl.Enabled = this.canChangeType;

				// An entailed attribute keeps its name and category; only its type can be edited.
				this.categoryControl.Enabled = !this._isEntailedAttribute;
				this.uiNameTextEdit.Enabled = !this._isEntailedAttribute;
			}
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();

			this.uiNameTextEdit.Text = this._attributeToWork.UIName;
			this.categoryControl.Text = this._attributeToWork.CategoryName;
			this.entailCheckBox.Checked = this._attributeToWork.Entail;

			var fieldStyle = this._attributeToWork.FieldStyle;
			// Reloads the working definition from the attribute, so any definition built earlier
			// is dropped.
			this._fieldStyleDef = fieldStyle.FieldDefinitions[0];

			// If no listed type matches the definition, the current selection is left as it is.
			_ignoreTypeControlChanges = true;
			// Selections made here happen under the guard, so loading the attribute neither
			// rebuilds its definition nor sets the change flags.
			foreach (MyTuple<string, StyleFieldType> testTuple in this.typeControl.Properties.Items)
			{
				if (testTuple.Item2 == this._fieldStyleDef.FieldType)
				{
					this.typeControl.SelectedItem = testTuple;
					break;
				}
			}
			_ignoreTypeControlChanges = false;
		}

		/// <summary>
		/// The name and category are trimmed, so a name of "  Size " is stored as "Size".
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// The trimmed values are exposed through these properties and are also written to the
			// attribute below.
			this.UINameText = this.uiNameTextEdit.Text.Trim();
			this.CategoryControlText = this.categoryControl.Text.Trim();
			this.EntailCheckBoxChecked = this.entailCheckBox.Checked;

			this._attributeToWork.UIName = this.uiNameTextEdit.Text.Trim();
			this._attributeToWork.CategoryName = this.categoryControl.Text.Trim();
			this._attributeToWork.Entail = this.entailCheckBox.Checked;

			var fieldStyle = this._attributeToWork.FieldStyle;
			// Replaces whatever definitions the field style holds with the single current one.
			fieldStyle.DeleteAllFieldDefinitions();
			fieldStyle.AddFieldDefinition(this._fieldStyleDef);
		}
		#endregion

		/// <summary>
		/// Runs only for selections the user makes. Selections made in code are blocked by the
		/// guard.
		/// </summary>
		private void typeControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._ignoreTypeControlChanges)
				return;

			// Rebuilds the working definition only if the chosen type differs from the current
			// one.
			this.updateFieldStyleDefFromTypeControl();
			// Tells callers that the first tab must be refreshed and that the field style was
			// replaced.
			this._needUpdateFirstTab = true;
			this._hasFieldStyleChanged = true;

			// Requests a UI refresh after the definition has changed.
			this.PerformUpdateUI(null);
		}

		private void typeControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Index 1 is the glyph button added second in the designer; index 0 is the combo
			// drop-down button.
			if (e.Button.Index == 1)
			{
				using (var form = new ArticleStyleFieldEditForm())
				{
					// The definition is brought in line with the selected type first, so the
					// dialog edits a definition of that type.
					var oldStyleDef = this.updateFieldStyleDefFromTypeControl();
					form.Initialize(this._fieldStyleDef, true);

					// On OK the dialog's edits stay in _fieldStyleDef. On cancel the earlier
					// definition object is restored. For example, if the attribute held a type A
					// definition and the combo shows type B, a new B definition is built for the
					// dialog, and cancelling brings back the A definition.
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						this._needUpdateFirstTab = true;
						this._hasFieldStyleChanged = true;

						this.PerformUpdateUI(null);
					}
					else
						this._fieldStyleDef = oldStyleDef;
				}
			}
		}

		/// <summary>
		/// Example: if the current definition is type A and the combo shows type B, a fresh B
		/// definition named "value" is created and stored in the field style, and the A definition
		/// is returned. If the combo still shows A, nothing changes and the current definition is
		/// returned.
		/// </summary>
		private WebStyleFieldDefinitionBase updateFieldStyleDefFromTypeControl()
		{
			// Requires an item to be selected in typeControl; the cast and Item2 read expect a
			// tuple added by InitiallyFillLists.
			var type = ((MyTuple<string, StyleFieldType>)this.typeControl.SelectedItem).Item2;
			var oldDef = this._fieldStyleDef;

			// The definition is rebuilt only when the type actually differs, so re-selecting the
			// current type keeps its detailed settings.
			if (this._fieldStyleDef.FieldType != type)
			{
				// need to create the new FieldDef
				var typeInfo = StyleFieldTypeInformationAttribute.Get(type);
				var fieldStyle = this._attributeToWork.FieldStyle;
				// The field style is passed to the factory so that the new definition is created
				// for that style.
				this._fieldStyleDef = typeInfo.CreateWebStyleFieldDefinitionInstance(fieldStyle);
				// Every newly created definition is named "value".
				this._fieldStyleDef.Name = "value";

				// The attribute's field style always ends up holding exactly one definition, the
				// new one.
				fieldStyle.DeleteAllFieldDefinitions();
				fieldStyle.AddFieldDefinition(this._fieldStyleDef);
			}

			// Returns the previous definition so a caller can put it back if the detailed settings
			// dialog is cancelled.
			return oldDef;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer added components to it. The child controls
			// are released by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: name, category, type and entail rows sit at y 0, 37, 74 and 111 in a
		/// 535 by 134 control. The type combo gets a combo button and then a glyph button, which is
		/// why the glyph is index 1 in typeControl_ButtonClick. Both type event handlers are
		/// attached here.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeEditExtendedContentControl));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.uiNameTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.entailCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.typeControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.categoryControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryControl.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// uiNameTextEdit
			// 
			this.uiNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiNameTextEdit.CueText = null;
			this.uiNameTextEdit.Location = new System.Drawing.Point(93, 0);
			this.uiNameTextEdit.Name = "uiNameTextEdit";
			this.uiNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.uiNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.uiNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.uiNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.uiNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.uiNameTextEdit.Properties.AutoHeight = false;
			this.uiNameTextEdit.Properties.NullValuePrompt = null;
			this.uiNameTextEdit.Size = new System.Drawing.Size(442, 30);
			this.uiNameTextEdit.TabIndex = 9;
			// 
			// entailCheckBox
			// 
			this.entailCheckBox.Location = new System.Drawing.Point(93, 111);
			this.entailCheckBox.Name = "entailCheckBox";
			this.entailCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.entailCheckBox.Properties.Appearance.Options.UseFont = true;
			this.entailCheckBox.Properties.AutoWidth = true;
			this.entailCheckBox.Properties.Caption = "Attribut auf untergeordneten Seiten anzeigen";
			this.entailCheckBox.Size = new System.Drawing.Size(301, 19);
			this.entailCheckBox.TabIndex = 14;
			// 
			// typeControl
			// 
			this.typeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.typeControl.CueText = null;
			this.typeControl.DisplayMember = null;
			this.typeControl.Location = new System.Drawing.Point(93, 74);
			this.typeControl.Name = "typeControl";
			this.typeControl.Properties.AllowFocused = false;
			this.typeControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.typeControl.Properties.Appearance.Options.UseFont = true;
			this.typeControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.typeControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.typeControl.Properties.AutoHeight = false;
			editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
			this.typeControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.typeControl.Properties.DropDownRows = 20;
			this.typeControl.Properties.NullValuePrompt = null;
			this.typeControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.typeControl.Size = new System.Drawing.Size(442, 30);
			this.typeControl.TabIndex = 13;
			this.typeControl.SelectedIndexChanged += new System.EventHandler(this.typeControl_SelectedIndexChanged);
			this.typeControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.typeControl_ButtonClick);
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseForeColor = true;
			this.labelControl3.IsGrayed = false;
			this.labelControl3.Location = new System.Drawing.Point(0, 5);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(85, 19);
			this.labelControl3.TabIndex = 8;
			this.labelControl3.Text = "&Anzeigename:";
			// 
			// categoryControl
			// 
			this.categoryControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.categoryControl.CueText = null;
			this.categoryControl.DisplayMember = null;
			this.categoryControl.Location = new System.Drawing.Point(93, 37);
			this.categoryControl.Name = "categoryControl";
			this.categoryControl.Properties.AllowFocused = false;
			this.categoryControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.categoryControl.Properties.Appearance.Options.UseFont = true;
			this.categoryControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.categoryControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.categoryControl.Properties.AutoHeight = false;
			this.categoryControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.categoryControl.Properties.DropDownRows = 20;
			this.categoryControl.Properties.NullValuePrompt = null;
			this.categoryControl.Size = new System.Drawing.Size(442, 30);
			this.categoryControl.TabIndex = 11;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.IsGrayed = false;
			this.labelControl1.Location = new System.Drawing.Point(0, 42);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(61, 19);
			this.labelControl1.TabIndex = 10;
			this.labelControl1.Text = "&Kategorie:";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseForeColor = true;
			this.labelControl2.IsGrayed = false;
			this.labelControl2.Location = new System.Drawing.Point(0, 79);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(25, 19);
			this.labelControl2.TabIndex = 12;
			this.labelControl2.Text = "&Typ:";
			// 
			// AttributeEditExtendedContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.uiNameTextEdit);
			this.Controls.Add(this.entailCheckBox);
			this.Controls.Add(this.typeControl);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.categoryControl);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.labelControl2);
			this.Name = "AttributeEditExtendedContentControl";
			this.Size = new System.Drawing.Size(535, 134);
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryControl.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
