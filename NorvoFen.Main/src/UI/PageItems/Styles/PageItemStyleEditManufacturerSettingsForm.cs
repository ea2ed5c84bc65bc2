/*
 * Builds a fixed-size dialog that edits five settings of one web style: page item meta info,
 * visibility kind, required license feature, the caching flag and the user-selectable flag. The
 * caller passes the style to Initialize before showing the form. On Load the three combo boxes are
 * filled with one wrapper per enum value, and the style's current values are copied into the
 * controls. Clicking OK writes the controls back into that same style object in place. The nested
 * property-grid provider exposes the same five settings, but each of its setters writes straight
 * through to the style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

using NorvoFen.LicensingV11;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using NorvoFen.RuntimeBase.Localization;

using DevExpress.XtraEditors.Controls;


namespace NorvoFen.Main.UI.PageItems.Styles
{
    public class PageItemStyleEditManufacturerSettingsForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {      
        /// <summary>
        /// Set by Initialize and used by both fill methods; it must be non-null before Load runs,
        /// since FillItemToControls reads it without a check.
        /// </summary>
        private WebStyleBase _style;

        private IContainer components;
        private MyPanelControl panelControl1;
        private MySimpleButton cmdCancel;
        private FormBottomPanel formBottomPanel1;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl1;
        private MyComboBoxEdit visibilityComboBox;
        private MyComboBoxEdit metaInfoComboBox;
        private MyCheckEdit isUserSelectableCheckBox;
        private MyCheckEdit cacheArticleCheckBox;
        private MyLabelControl myLabelControl3;
        private MyComboBoxEdit requiredLicenseComboBox;
        private MySimpleButton cmdOK;

        public PageItemStyleEditManufacturerSettingsForm()
        {
            InitializeComponent();          
        }


        /// <summary>
        /// Must be called before the form is shown. Only the reference is kept, so OK edits the
        /// caller's own object rather than a copy.
        /// </summary>
        public void Initialize(WebStyleBase style)
        {
            _style = style;            
        }

        /// <summary>
        /// Appends one wrapper per value returned by Enum.GetValues. Load calls it exactly once;
        /// any further call would append duplicate items.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            foreach (PageItemMetaInfo metaInfo in Enum.GetValues(typeof (PageItemMetaInfo)))
            {
                this.metaInfoComboBox.Properties.Items.Add(new MetaInfoWrapper(metaInfo));
            }

            foreach (WebStyleVisibilityKind kind in Enum.GetValues(typeof(WebStyleVisibilityKind)))
            {
                this.visibilityComboBox.Properties.Items.Add(new VisibilityWrapper(kind));
            }

            foreach (FeatureTypes type in Enum.GetValues(typeof(FeatureTypes)))
            {
                this.requiredLicenseComboBox.Properties.Items.Add(new FeatureTypesWrapper(type));
            }
        }


        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Selecting index 0 first gives a fallback when no wrapper matches the style's value.
            // For example, a meta info value that is not a defined enum member leaves the first
            // entry selected, and OK would then store that first value.
            this.metaInfoComboBox.SelectedIndex = 0;
            foreach (MetaInfoWrapper wrapper in this.metaInfoComboBox.Properties.Items)
            {
                // Wrappers use reference equality, so matching is done on the wrapped Value rather
                // than by looking the wrapper up in the item list.
                if (wrapper.Value == _style.PageItemMetaInfo)
                {
                    this.metaInfoComboBox.SelectedItem = wrapper;
                    break;
                }
            }

            this.visibilityComboBox.SelectedIndex = 0;
            foreach (VisibilityWrapper wrapper in this.visibilityComboBox.Properties.Items)
            {
                if (wrapper.Value == _style.VisibilityKind)
                {
                    this.visibilityComboBox.SelectedItem = wrapper;
                    break;
                }
            }

            this.requiredLicenseComboBox.SelectedIndex = 0;
            foreach (FeatureTypesWrapper wrapper in this.requiredLicenseComboBox.Properties.Items)
            {
                if (wrapper.Value == _style.RequiredFeature)
                {
                    this.requiredLicenseComboBox.SelectedItem = wrapper;
                    break;
                }
            }

            // The checkbox shows the inverse of DontCachePageItem: a style with DontCachePageItem
            // = false appears checked.
            this.cacheArticleCheckBox.Checked = !_style.DontCachePageItem;
            this.isUserSelectableCheckBox.Checked = _style.IsUserSelectable;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The casts rely on each combo having a selection, which FillItemToControls guarantees
            // as long as the enum has at least one value.
            _style.PageItemMetaInfo = ((MetaInfoWrapper)this.metaInfoComboBox.SelectedItem).Value;
            _style.VisibilityKind = ((VisibilityWrapper)this.visibilityComboBox.SelectedItem).Value;
            _style.RequiredFeature = ((FeatureTypesWrapper)this.requiredLicenseComboBox.SelectedItem).Value;


            // Inverts the checkbox again, so checked stores DontCachePageItem = false.
            _style.DontCachePageItem = !this.cacheArticleCheckBox.Checked;
            _style.IsUserSelectable = this.isUserSelectableCheckBox.Checked;
        }

        /// <summary>
        /// The order of these calls matters: the lists must be filled before FillItemToControls
        /// searches their items. The DesignMode check keeps the designer from running these calls
        /// while no style has been supplied.
        /// </summary>
        private void ManufacturerSettingsEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                this.PerformUpdateUI(null);
            }
        }

        private void ManufacturerSettingsEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
          
        }


        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK, which is set on cmdOK. The Cancel
        /// button has no click handler, so cancelling leaves the style untouched.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
                      
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check is what keeps
            // this from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions, positions and fonts come from the resource manager, keyed by control name.
        /// Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout at the
        /// end of the method. AcceptButton and CancelButton map Enter and Escape to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PageItemStyleEditManufacturerSettingsForm));
            this.panelControl1 = new MyPanelControl();
            this.isUserSelectableCheckBox = new MyCheckEdit();
            this.cacheArticleCheckBox = new MyCheckEdit();
            this.myLabelControl3 = new MyLabelControl();
            this.myLabelControl2 = new MyLabelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.requiredLicenseComboBox = new MyComboBoxEdit();
            this.visibilityComboBox = new MyComboBoxEdit();
            this.metaInfoComboBox = new MyComboBoxEdit();
            this.cmdCancel = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            this.cmdOK = new MySimpleButton();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.isUserSelectableCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.cacheArticleCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.requiredLicenseComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.visibilityComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.metaInfoComboBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.isUserSelectableCheckBox);
            this.panelControl1.Controls.Add(this.cacheArticleCheckBox);
            this.panelControl1.Controls.Add(this.myLabelControl3);
            this.panelControl1.Controls.Add(this.myLabelControl2);
            this.panelControl1.Controls.Add(this.myLabelControl1);
            this.panelControl1.Controls.Add(this.requiredLicenseComboBox);
            this.panelControl1.Controls.Add(this.visibilityComboBox);
            this.panelControl1.Controls.Add(this.metaInfoComboBox);
            this.panelControl1.Name = "panelControl1";
            // 
            // isUserSelectableCheckBox
            // 
            resources.ApplyResources(this.isUserSelectableCheckBox, "isUserSelectableCheckBox");
            this.isUserSelectableCheckBox.Name = "isUserSelectableCheckBox";
            this.isUserSelectableCheckBox.Properties.AccessibleDescription = resources.GetString("isUserSelectableCheckBox.Properties.AccessibleDescription");
            this.isUserSelectableCheckBox.Properties.AccessibleName = resources.GetString("isUserSelectableCheckBox.Properties.AccessibleName");
            this.isUserSelectableCheckBox.Properties.Appearance.Font = ((Font)(resources.GetObject("isUserSelectableCheckBox.Properties.Appearance.Font")));
            this.isUserSelectableCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("isUserSelectableCheckBox.Properties.Appearance.GradientMode")));
            this.isUserSelectableCheckBox.Properties.Appearance.Image = ((Image)(resources.GetObject("isUserSelectableCheckBox.Properties.Appearance.Image")));
            this.isUserSelectableCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isUserSelectableCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("isUserSelectableCheckBox.Properties.AutoHeight")));
            this.isUserSelectableCheckBox.Properties.AutoWidth = true;
            this.isUserSelectableCheckBox.Properties.Caption = resources.GetString("isUserSelectableCheckBox.Properties.Caption");
            this.isUserSelectableCheckBox.Properties.DisplayValueChecked = resources.GetString("isUserSelectableCheckBox.Properties.DisplayValueChecked");
            this.isUserSelectableCheckBox.Properties.DisplayValueGrayed = resources.GetString("isUserSelectableCheckBox.Properties.DisplayValueGrayed");
            this.isUserSelectableCheckBox.Properties.DisplayValueUnchecked = resources.GetString("isUserSelectableCheckBox.Properties.DisplayValueUnchecked");
            // 
            // cacheArticleCheckBox
            // 
            resources.ApplyResources(this.cacheArticleCheckBox, "cacheArticleCheckBox");
            this.cacheArticleCheckBox.Name = "cacheArticleCheckBox";
            this.cacheArticleCheckBox.Properties.AccessibleDescription = resources.GetString("cacheArticleCheckBox.Properties.AccessibleDescription");
            this.cacheArticleCheckBox.Properties.AccessibleName = resources.GetString("cacheArticleCheckBox.Properties.AccessibleName");
            this.cacheArticleCheckBox.Properties.Appearance.Font = ((Font)(resources.GetObject("cacheArticleCheckBox.Properties.Appearance.Font")));
            this.cacheArticleCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cacheArticleCheckBox.Properties.Appearance.GradientMode")));
            this.cacheArticleCheckBox.Properties.Appearance.Image = ((Image)(resources.GetObject("cacheArticleCheckBox.Properties.Appearance.Image")));
            this.cacheArticleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.cacheArticleCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("cacheArticleCheckBox.Properties.AutoHeight")));
            this.cacheArticleCheckBox.Properties.AutoWidth = true;
            this.cacheArticleCheckBox.Properties.Caption = resources.GetString("cacheArticleCheckBox.Properties.Caption");
            this.cacheArticleCheckBox.Properties.DisplayValueChecked = resources.GetString("cacheArticleCheckBox.Properties.DisplayValueChecked");
            this.cacheArticleCheckBox.Properties.DisplayValueGrayed = resources.GetString("cacheArticleCheckBox.Properties.DisplayValueGrayed");
            this.cacheArticleCheckBox.Properties.DisplayValueUnchecked = resources.GetString("cacheArticleCheckBox.Properties.DisplayValueUnchecked");
            // 
            // myLabelControl3
            // 
            resources.ApplyResources(this.myLabelControl3, "myLabelControl3");
            this.myLabelControl3.Appearance.DisabledImage = ((Image)(resources.GetObject("myLabelControl3.Appearance.DisabledImage")));
            this.myLabelControl3.Appearance.Font = ((Font)(resources.GetObject("myLabelControl3.Appearance.Font")));
            this.myLabelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl3.Appearance.GradientMode")));
            this.myLabelControl3.Appearance.HoverImage = ((Image)(resources.GetObject("myLabelControl3.Appearance.HoverImage")));
            this.myLabelControl3.Appearance.Image = ((Image)(resources.GetObject("myLabelControl3.Appearance.Image")));
            this.myLabelControl3.Appearance.PressedImage = ((Image)(resources.GetObject("myLabelControl3.Appearance.PressedImage")));
            this.myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl2
            // 
            resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
            this.myLabelControl2.Appearance.DisabledImage = ((Image)(resources.GetObject("myLabelControl2.Appearance.DisabledImage")));
            this.myLabelControl2.Appearance.Font = ((Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            this.myLabelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl2.Appearance.GradientMode")));
            this.myLabelControl2.Appearance.HoverImage = ((Image)(resources.GetObject("myLabelControl2.Appearance.HoverImage")));
            this.myLabelControl2.Appearance.Image = ((Image)(resources.GetObject("myLabelControl2.Appearance.Image")));
            this.myLabelControl2.Appearance.PressedImage = ((Image)(resources.GetObject("myLabelControl2.Appearance.PressedImage")));
            this.myLabelControl2.Name = "myLabelControl2";
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Appearance.DisabledImage = ((Image)(resources.GetObject("myLabelControl1.Appearance.DisabledImage")));
            this.myLabelControl1.Appearance.Font = ((Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
            this.myLabelControl1.Appearance.HoverImage = ((Image)(resources.GetObject("myLabelControl1.Appearance.HoverImage")));
            this.myLabelControl1.Appearance.Image = ((Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
            this.myLabelControl1.Appearance.PressedImage = ((Image)(resources.GetObject("myLabelControl1.Appearance.PressedImage")));
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // requiredLicenseComboBox
            // 
            resources.ApplyResources(this.requiredLicenseComboBox, "requiredLicenseComboBox");
            this.requiredLicenseComboBox.Name = "requiredLicenseComboBox";
            this.requiredLicenseComboBox.Properties.AccessibleDescription = resources.GetString("requiredLicenseComboBox.Properties.AccessibleDescription");
            this.requiredLicenseComboBox.Properties.AccessibleName = resources.GetString("requiredLicenseComboBox.Properties.AccessibleName");
            this.requiredLicenseComboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("requiredLicenseComboBox.Properties.Appearance.Font")));
            this.requiredLicenseComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("requiredLicenseComboBox.Properties.Appearance.GradientMode")));
            this.requiredLicenseComboBox.Properties.Appearance.Image = ((Image)(resources.GetObject("requiredLicenseComboBox.Properties.Appearance.Image")));
            this.requiredLicenseComboBox.Properties.Appearance.Options.UseFont = true;
            this.requiredLicenseComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("requiredLicenseComboBox.Properties.AutoHeight")));
            this.requiredLicenseComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("requiredLicenseComboBox.Properties.Buttons"))))});
            this.requiredLicenseComboBox.Properties.DropDownRows = 20;
            this.requiredLicenseComboBox.Properties.NullValuePrompt = resources.GetString("requiredLicenseComboBox.Properties.NullValuePrompt");
            this.requiredLicenseComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("requiredLicenseComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.requiredLicenseComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // visibilityComboBox
            // 
            resources.ApplyResources(this.visibilityComboBox, "visibilityComboBox");
            this.visibilityComboBox.Name = "visibilityComboBox";
            this.visibilityComboBox.Properties.AccessibleDescription = resources.GetString("visibilityComboBox.Properties.AccessibleDescription");
            this.visibilityComboBox.Properties.AccessibleName = resources.GetString("visibilityComboBox.Properties.AccessibleName");
            this.visibilityComboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("visibilityComboBox.Properties.Appearance.Font")));
            this.visibilityComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("visibilityComboBox.Properties.Appearance.GradientMode")));
            this.visibilityComboBox.Properties.Appearance.Image = ((Image)(resources.GetObject("visibilityComboBox.Properties.Appearance.Image")));
            this.visibilityComboBox.Properties.Appearance.Options.UseFont = true;
            this.visibilityComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("visibilityComboBox.Properties.AutoHeight")));
            this.visibilityComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("visibilityComboBox.Properties.Buttons"))))});
            this.visibilityComboBox.Properties.DropDownRows = 20;
            this.visibilityComboBox.Properties.NullValuePrompt = resources.GetString("visibilityComboBox.Properties.NullValuePrompt");
            this.visibilityComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("visibilityComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.visibilityComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // metaInfoComboBox
            // 
            resources.ApplyResources(this.metaInfoComboBox, "metaInfoComboBox");
            this.metaInfoComboBox.Name = "metaInfoComboBox";
            this.metaInfoComboBox.Properties.AccessibleDescription = resources.GetString("metaInfoComboBox.Properties.AccessibleDescription");
            this.metaInfoComboBox.Properties.AccessibleName = resources.GetString("metaInfoComboBox.Properties.AccessibleName");
            this.metaInfoComboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("metaInfoComboBox.Properties.Appearance.Font")));
            this.metaInfoComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("metaInfoComboBox.Properties.Appearance.GradientMode")));
            this.metaInfoComboBox.Properties.Appearance.Image = ((Image)(resources.GetObject("metaInfoComboBox.Properties.Appearance.Image")));
            this.metaInfoComboBox.Properties.Appearance.Options.UseFont = true;
            this.metaInfoComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("metaInfoComboBox.Properties.AutoHeight")));
            this.metaInfoComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("metaInfoComboBox.Properties.Buttons"))))});
            this.metaInfoComboBox.Properties.DropDownRows = 20;
            this.metaInfoComboBox.Properties.NullValuePrompt = resources.GetString("metaInfoComboBox.Properties.NullValuePrompt");
            this.metaInfoComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("metaInfoComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.metaInfoComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Appearance.Font = ((Font)(resources.GetObject("cmdCancel.Appearance.Font")));
            this.cmdCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmdCancel.Appearance.GradientMode")));
            this.cmdCancel.Appearance.Image = ((Image)(resources.GetObject("cmdCancel.Appearance.Image")));
            this.cmdCancel.Appearance.Options.UseFont = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.cmdOK);
            this.formBottomPanel1.Controls.Add(this.cmdCancel);
            this.formBottomPanel1.MaximumSize = new Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Appearance.Font = ((Font)(resources.GetObject("cmdOK.Appearance.Font")));
            this.cmdOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmdOK.Appearance.GradientMode")));
            this.cmdOK.Appearance.Image = ((Image)(resources.GetObject("cmdOK.Appearance.Image")));
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.WantDrawFocusRectangle = true;
            this.cmdOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // PageItemStyleEditManufacturerSettingsForm
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("PageItemStyleEditManufacturerSettingsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageItemStyleEditManufacturerSettingsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((Image)(resources.GetObject("PageItemStyleEditManufacturerSettingsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageItemStyleEditManufacturerSettingsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.ManufacturerSettingsEditForm_FormClosing);
            this.Load += new EventHandler(this.ManufacturerSettingsEditForm_Load);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.isUserSelectableCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.cacheArticleCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.requiredLicenseComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.visibilityComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.metaInfoComboBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Wraps the style for a property grid. The attributes supply resource keys for the
        /// localized category, display name and description. Boolean properties are shown through
        /// BooleanLocalizedConverter.
        /// </summary>
        internal class WebStyleBasePropertyGridProvider
        {
            private readonly WebStyleBase _style;

            public WebStyleBasePropertyGridProvider(WebStyleBase style)
            {
                _style = style;
            }

            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [TypeConverter(typeof(BooleanLocalizedConverter))]
            [LocalizableDisplayName("Str_WebStyleBasePropertyGridProvider_DisplayName_IsUserSelectable", typeof(Properties.Resources))]
            [LocalizableDescription("Str_WebStyleBasePropertyGridProvider_Description_IsUserSelectable", typeof(Properties.Resources))]
            public bool IsUserSelectable
            {
                get { return _style.IsUserSelectable; }
                set { _style.IsUserSelectable = value; }
            }

            /// <summary>
            /// Exposes the raw flag, not the inverted form that the dialog's checkbox uses.
            /// </summary>
            [TypeConverter(typeof(BooleanLocalizedConverter))]
            [LocalizableDescription("Str_DontCachePageItem_Description", typeof(Properties.Resources))]
            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_DontCachePageItem_DisplayName", typeof(Properties.Resources))]
            public bool DontCachePageItem
            {
                get { return _style.DontCachePageItem; }
                set { _style.DontCachePageItem = value; }
            }

            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [LocalizableDescription("Str_VisibilityKind_Description", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_VisibilityKind_DisplayName", typeof(Properties.Resources))]
            public WebStyleVisibilityKind VisibilityKind
            {
                get { return _style.VisibilityKind; }
                set { _style.VisibilityKind = value; }
            }

            [LocalizableDescription("Str_PageItemMetaInfo_Description", typeof(Properties.Resources))]
            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_PageItemMetaInfo_DisplayName", typeof(Properties.Resources))]
            public PageItemMetaInfo PageItemMetaInfo
            {
                get { return _style.PageItemMetaInfo; }
                set { _style.PageItemMetaInfo = value; }
            }

            /// <summary>
            /// Marking None as the default lets a property grid show it as unmodified and reset to
            /// it.
            /// </summary>
            [DefaultValue(FeatureTypes.None)]
            [LocalizableCategory("Str_Category_RequiredLicense", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_RequireFeature_DisplayName", typeof(Properties.Resources))]
            [LocalizableDescription("Str_RequireFeature_Description", typeof(Properties.Resources))]
            public FeatureTypes RequiredFeature
            {
                get { return _style.RequiredFeature; }
                set { _style.RequiredFeature = value; }
            }
        }

        /// <summary>
        /// Item type for the meta info combo. ToString supplies the shown text from the enum
        /// value's description, and Value is what FillControlsToItem reads back.
        /// </summary>
        private class MetaInfoWrapper
        {
            private readonly PageItemMetaInfo _value;

            public MetaInfoWrapper(PageItemMetaInfo value)
            {
                _value = value;
            }

            public override string ToString()
            {
                return Ralvenor.EnterpriseLibrary.Tools.StringHelper.GetEnumDescription(_value);
            }

            public PageItemMetaInfo Value
            {
                get { return _value; }
            }
        }

        /// <summary>
        /// Same role as MetaInfoWrapper, for the visibility combo.
        /// </summary>
        private class VisibilityWrapper
        {
            private readonly WebStyleVisibilityKind _value;

            public VisibilityWrapper(WebStyleVisibilityKind value)
            {
                _value = value;
            }

            public override string ToString()
            {
                return Ralvenor.EnterpriseLibrary.Tools.StringHelper.GetEnumDescription(_value);
            }

            public WebStyleVisibilityKind Value
            {
                get { return _value; }
            }
        }

        /// <summary>
        /// Same role as MetaInfoWrapper, for the required license combo.
        /// </summary>
        private class FeatureTypesWrapper
        {
            private readonly FeatureTypes _value;

            public FeatureTypesWrapper(FeatureTypes value)
            {
                _value = value;
            }

            public override string ToString()
            {
                return Ralvenor.EnterpriseLibrary.Tools.StringHelper.GetEnumDescription(_value);
            }

            public FeatureTypes Value
            {
                get { return _value; }
            }
        }

    }
}
