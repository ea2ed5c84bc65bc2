/*
 * Modal dialog that edits a WebArticle's advanced settings: item template, publish mode (publish,
 * don't publish, or scheduled between begin and end dates), object ID, RSS flag, always-build and
 * caching. Initialize must run before the form loads, because Load reads the item and area info
 * stored there. Load fills the lists first, which also decides whether the RSS checkbox is usable,
 * then copies item values into the controls. OK writes the controls back to the item and validates
 * it, keeping the dialog open on a validation error. A static flag remembers across instances
 * whether the lower block of controls was collapsed.
 */
using System;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.TemplateEdit;
using NorvoFen.Main.Utility;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.BL.Images;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.Dialogs.Message;
using SolsaRel.General;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using System.Collections.Generic;

namespace NorvoFen.Main.UI.PageItems.Articles
{
    public class ArticleEditFormAdvanced : DevExpressXtraFormBase
    {
        /// <summary>
        /// Static, so the expand or collapse choice carries over to the next instance of this form.
        /// It starts as collapsed.
        /// </summary>
        private static bool _initiallyCollapsed = true;

        private System.ComponentModel.IContainer components = null;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit viewComboBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit rssFlagCheckBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl22;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit cacheArticleCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit alwaysBuildCheckBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit objectIDComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private SolsaRel.General.LineUserControl lineControl2;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        protected SolsaRel.Skinning.CustomButton.MySimpleButton buttonExpandCollapse;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit doNotPublishRadio;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit activeEndDateTimePicker;
        private SolsaRel.Skinning.CustomDateEdit.MyDateEdit activeBeginDateTimePicker;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishScheduled;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl30;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl31;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishRadio;
        private SolsaRel.General.LineUserControl lineControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleEditFormAdvanced));
            this.viewComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.rssFlagCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl22 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.cacheArticleCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.alwaysBuildCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.objectIDComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.doNotPublishRadio = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.activeEndDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.activeBeginDateTimePicker = new SolsaRel.Skinning.CustomDateEdit.MyDateEdit();
            this.publishScheduled = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl30 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl31 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.publishRadio = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonExpandCollapse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.lineControl1 = new SolsaRel.General.LineUserControl();
            this.lineControl2 = new SolsaRel.General.LineUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.viewComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewComboBox
            // 
            resources.ApplyResources(this.viewComboBox, "viewComboBox");
            this.viewComboBox.Name = "viewComboBox";
            this.viewComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("viewComboBox.Properties.Appearance.Font")));
            this.viewComboBox.Properties.Appearance.Options.UseFont = true;
            this.viewComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("viewComboBox.Properties.Buttons"))))});
            this.viewComboBox.Properties.DropDownRows = 20;
            this.viewComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rssFlagCheckBox
            // 
            resources.ApplyResources(this.rssFlagCheckBox, "rssFlagCheckBox");
            this.rssFlagCheckBox.Name = "rssFlagCheckBox";
            this.rssFlagCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rssFlagCheckBox.Properties.Appearance.Font")));
            this.rssFlagCheckBox.Properties.Appearance.Options.UseFont = true;
            this.rssFlagCheckBox.Properties.AutoWidth = true;
            this.rssFlagCheckBox.Properties.Caption = resources.GetString("rssFlagCheckBox.Properties.Caption");
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl22.Appearance.Font")));
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // cacheArticleCheckBox
            // 
            resources.ApplyResources(this.cacheArticleCheckBox, "cacheArticleCheckBox");
            this.cacheArticleCheckBox.Name = "cacheArticleCheckBox";
            this.cacheArticleCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cacheArticleCheckBox.Properties.Appearance.Font")));
            this.cacheArticleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.cacheArticleCheckBox.Properties.AutoWidth = true;
            this.cacheArticleCheckBox.Properties.Caption = resources.GetString("cacheArticleCheckBox.Properties.Caption");
            // 
            // alwaysBuildCheckBox
            // 
            resources.ApplyResources(this.alwaysBuildCheckBox, "alwaysBuildCheckBox");
            this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
            this.alwaysBuildCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("alwaysBuildCheckBox.Properties.Appearance.Font")));
            this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
            this.alwaysBuildCheckBox.Properties.AutoWidth = true;
            this.alwaysBuildCheckBox.Properties.Caption = resources.GetString("alwaysBuildCheckBox.Properties.Caption");
            // 
            // objectIDComboBox
            // 
            resources.ApplyResources(this.objectIDComboBox, "objectIDComboBox");
            this.objectIDComboBox.Name = "objectIDComboBox";
            this.objectIDComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("objectIDComboBox.Properties.Appearance.Font")));
            this.objectIDComboBox.Properties.Appearance.Options.UseFont = true;
            this.objectIDComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectIDComboBox.Properties.Buttons"))))});
            this.objectIDComboBox.Properties.DropDownRows = 20;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.doNotPublishRadio);
            this.panelControl1.Controls.Add(this.activeEndDateTimePicker);
            this.panelControl1.Controls.Add(this.activeBeginDateTimePicker);
            this.panelControl1.Controls.Add(this.publishScheduled);
            this.panelControl1.Controls.Add(this.labelControl30);
            this.panelControl1.Controls.Add(this.labelControl31);
            this.panelControl1.Controls.Add(this.publishRadio);
            this.panelControl1.Controls.Add(this.buttonExpandCollapse);
            this.panelControl1.Controls.Add(this.lineControl1);
            this.panelControl1.Controls.Add(this.lineControl2);
            this.panelControl1.Controls.Add(this.cacheArticleCheckBox);
            this.panelControl1.Controls.Add(this.alwaysBuildCheckBox);
            this.panelControl1.Controls.Add(this.objectIDComboBox);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.viewComboBox);
            this.panelControl1.Controls.Add(this.rssFlagCheckBox);
            this.panelControl1.Controls.Add(this.labelControl22);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // doNotPublishRadio
            // 
            resources.ApplyResources(this.doNotPublishRadio, "doNotPublishRadio");
            this.doNotPublishRadio.Name = "doNotPublishRadio";
            this.doNotPublishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("doNotPublishRadio.Properties.Appearance.Font")));
            this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
            this.doNotPublishRadio.Properties.AutoWidth = true;
            this.doNotPublishRadio.Properties.Caption = resources.GetString("doNotPublishRadio.Properties.Caption");
            this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
            this.doNotPublishRadio.TabStop = false;
            this.doNotPublishRadio.CheckedChanged += new System.EventHandler(this.doNotPublishRadio_CheckedChanged);
            // 
            // activeEndDateTimePicker
            // 
            resources.ApplyResources(this.activeEndDateTimePicker, "activeEndDateTimePicker");
            this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
            this.activeEndDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("activeEndDateTimePicker.Properties.Appearance.Font")));
            this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeEndDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeEndDateTimePicker.Properties.Buttons"))))});
            this.activeEndDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // activeBeginDateTimePicker
            // 
            resources.ApplyResources(this.activeBeginDateTimePicker, "activeBeginDateTimePicker");
            this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
            this.activeBeginDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("activeBeginDateTimePicker.Properties.Appearance.Font")));
            this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeBeginDateTimePicker.Properties.Buttons"))))});
            this.activeBeginDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // publishScheduled
            // 
            resources.ApplyResources(this.publishScheduled, "publishScheduled");
            this.publishScheduled.Name = "publishScheduled";
            this.publishScheduled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishScheduled.Properties.Appearance.Font")));
            this.publishScheduled.Properties.Appearance.Options.UseFont = true;
            this.publishScheduled.Properties.AutoWidth = true;
            this.publishScheduled.Properties.Caption = resources.GetString("publishScheduled.Properties.Caption");
            this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.publishScheduled.Properties.RadioGroupIndex = 1;
            this.publishScheduled.TabStop = false;
            this.publishScheduled.CheckedChanged += new System.EventHandler(this.publishScheduled_CheckedChanged);
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl30.Appearance.Font")));
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.labelControl30.Name = "labelControl30";
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl31.Appearance.Font")));
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Name = "labelControl31";
            // 
            // publishRadio
            // 
            resources.ApplyResources(this.publishRadio, "publishRadio");
            this.publishRadio.Name = "publishRadio";
            this.publishRadio.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishRadio.Properties.Appearance.Font")));
            this.publishRadio.Properties.Appearance.Options.UseFont = true;
            this.publishRadio.Properties.AutoWidth = true;
            this.publishRadio.Properties.Caption = resources.GetString("publishRadio.Properties.Caption");
            this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.publishRadio.Properties.RadioGroupIndex = 1;
            this.publishRadio.TabStop = false;
            this.publishRadio.CheckedChanged += new System.EventHandler(this.publishRadio_CheckedChanged);
            // 
            // buttonExpandCollapse
            // 
            resources.ApplyResources(this.buttonExpandCollapse, "buttonExpandCollapse");
            this.buttonExpandCollapse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExpandCollapse.Appearance.Font")));
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.WantDrawFocusRectangle = true;
            this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.Name = "lineControl1";
            // 
            // lineControl2
            // 
            resources.ApplyResources(this.lineControl2, "lineControl2");
            this.lineControl2.Name = "lineControl2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ArticleEditFormAdvanced
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ArticleEditFormAdvanced.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArticleEditFormAdvanced";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ArticleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.viewComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rssFlagCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ArticleEditFormAdvanced()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Captured right after InitializeComponent, while every control is still visible,
                // so this is the expanded height that toggleExpand shrinks from and restores to.
                _initialHeight = Height;
            }
        }

        private WebArticle _pageItem;
        private WebPageAreaInfo _areaInfo;

        private readonly int _initialHeight;


        public void Initialize(WebArticle pageItem, string nameRaw, WebPageAreaInfo areaInfo)
        {
            _pageItem = pageItem;
            _areaInfo = areaInfo;

            // The only suggestion in the object ID dropdown is the trimmed name, made valid with
            // "_" as the replacement. The current text is saved and restored around the item
            // reset.
            var objectId = ProducerStringHelper.MakeValidObjectID(nameRaw.Trim(), "_");
            var cmb = objectIDComboBox.Text;
            objectIDComboBox.Properties.Items.Clear();
            objectIDComboBox.Properties.Items.Add(objectId);
            objectIDComboBox.Text = cmb;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            viewComboBox.SelectedItem = _pageItem.ItemTemplateName;

            // All three publish check edits share RadioGroupIndex 1. A valid begin or end date
            // below then checks publishScheduled instead, so an active item with a begin date ends
            // up shown as scheduled.
            publishRadio.Checked = _pageItem.IsActive;
            doNotPublishRadio.Checked = !_pageItem.IsActive;
            objectIDComboBox.Text = _pageItem.ObjectID;

            if (DateTimeHelper.IsDateValid(_pageItem.ActiveBegin))
            {
                publishScheduled.Checked = true;
                activeBeginDateTimePicker.DateTime = _pageItem.ActiveBegin;
            }
            else
            {
                activeBeginDateTimePicker.EditValue = null;  // specify null - this will cause the default format strings to be used...
            }
            if (DateTimeHelper.IsDateValid(_pageItem.ActiveEnd))
            {
                publishScheduled.Checked = true;
                activeEndDateTimePicker.DateTime = _pageItem.ActiveEnd;
            }
            else
            {
                activeEndDateTimePicker.EditValue = null;  // specify null - this will cause the default format strings to be used...
            }

            // Relies on InitiallyFillLists having already set Enabled. A disabled box is forced
            // off, an empty (new) item takes the page's inherited "rss_article_default_checked"
            // attribute, and an existing item keeps its stored flag.
            if (!rssFlagCheckBox.Enabled)
            {
                rssFlagCheckBox.Checked = false;
            }
            else if (_pageItem.IsEmpty)
            {
                var cde = _pageItem.Page.GetInheritedAttributeValue("rss_article_default_checked");
                rssFlagCheckBox.Checked = ConvertHelper.ToBoolean(cde);
            }
            else
            {
                rssFlagCheckBox.Checked = _pageItem.RssFlag;
            }

            alwaysBuildCheckBox.Checked = _pageItem.AlwaysBuild;
            cacheArticleCheckBox.Checked = !_pageItem.DontCache;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _pageItem.ItemTemplateName = viewComboBox.SelectedItem as string;
            // Scheduled counts as active, with the date window limiting it.
            _pageItem.IsActive = publishRadio.Checked || publishScheduled.Checked;
            _pageItem.ObjectID = objectIDComboBox.Text.Trim();

            // Dates are kept only when publishScheduled is chosen and a date was entered;
            // otherwise DateTime.MinValue is written. For example, with publishRadio checked, a
            // date left in the picker is discarded.
            _pageItem.ActiveBegin = activeBeginDateTimePicker.EditValue == null || publishRadio.Checked || doNotPublishRadio.Checked ?
                DateTime.MinValue : activeBeginDateTimePicker.DateTime;
            _pageItem.ActiveEnd = activeEndDateTimePicker.EditValue == null || publishRadio.Checked || doNotPublishRadio.Checked ?
                DateTime.MinValue : activeEndDateTimePicker.DateTime;

            _pageItem.RssFlag = rssFlagCheckBox.Checked;
            _pageItem.AlwaysBuild = alwaysBuildCheckBox.Checked;
            // The checkbox means "cache", while the item stores the inverse.
            _pageItem.DontCache = !cacheArticleCheckBox.Checked;
        }


        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Template names come from the project's template manager for this item. A null or
            // empty result leaves the combo empty.
            var l = MainHost.Current.WebProject.TemplateProjectsManager.
                GetIntersectItemTemplatesNames(_pageItem);

            if (l != null && l.Length > 0)
            {
                foreach (string s in l)
                {
                    viewComboBox.Properties.Items.Add(s);
                }
            }

            // RSS needs three levels to allow it: the area (a null area counts as allowing), the
            // page's inherited "rss_allow" (empty counts as allowing), and the project option.
            // Each refusing level disables and unchecks the box with its own caption. An unknown
            // project option throws.
            bool rssAllowedInWholeProject = _areaInfo == null || _areaInfo.AllowRssFeedFromPageItems;
            if (rssAllowedInWholeProject)
            {
                var v = _pageItem.Page.GetInheritedAttributeValue("rss_allow");
                bool rssIsAllowed = string.IsNullOrEmpty(v) || ConvertHelper.ToBoolean(v);
                if (rssIsAllowed)
                {
                    var projectRssOption = MainHost.Current.WebProject.SettingsGeneral.RssGenerationOption;
                    switch (projectRssOption)
                    {
                        case ProjectRssGenerationOption.PreventRssGenerationCompletely:
                            rssFlagCheckBox.Enabled = false;
                            rssFlagCheckBox.Checked = false;
                            rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled;
                            break;

                        // In the two enabled cases only the caption differs. The checked state is
                        // set later by FillItemToControls.
                        case ProjectRssGenerationOption.AllContentIsInRssExceptWhenManuallyExcluded:
                            rssFlagCheckBox.Enabled = true;
                            rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoNotIncludeInRSSFeed;
                            break;

                        case ProjectRssGenerationOption.OnlyManuallySelectedContentIsInRss:
                            rssFlagCheckBox.Enabled = true;
                            rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoIncludeInRSSFeed;
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    rssFlagCheckBox.Enabled = false;
                    rssFlagCheckBox.Checked = false;
                    rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled3;
                }
            }
            else
            {
                rssFlagCheckBox.Enabled = false;
                rssFlagCheckBox.Checked = false;
                rssFlagCheckBox.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled2;
            }
        }

        /// <summary>
        /// The button caption doubles as the state, with "-" meaning expanded. toggleExpand keeps
        /// the caption and visibility in step.
        /// </summary>
        private bool isExpanded => buttonExpandCollapse.Text == "-";

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer, while the application is exiting, or when the controller
            // declines this update.
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The date pickers are enabled only while publishScheduled is checked. Each
                // publish check edit's CheckedChanged handler re-runs this through
                // PerformUpdateUI.
                var v = !publishScheduled.Checked;
                activeBeginDateTimePicker.Enabled =
                    activeEndDateTimePicker.Enabled = !v;
            }
        }

        private void toggleExpand()
        {
            if (isExpanded)
            {
                // Written to the static flag so the next form opens in the same state.
                _initiallyCollapsed = true;

                buttonExpandCollapse.Text = "+";
                labelControl9.Visible = false;
                objectIDComboBox.Visible = false;
                alwaysBuildCheckBox.Visible = false;
                cacheArticleCheckBox.Visible = false;
                lineControl2.Visible = false;

                // Shrinks by the vertical span from the end date picker's bottom to the cache
                // checkbox's bottom. For example, an initial height of 400 with bottoms of 300 and
                // 220 gives a height of 320.
                var y = cacheArticleCheckBox.Bottom - activeEndDateTimePicker.Bottom;
                Height = _initialHeight - y;
            }
            else
            {
                _initiallyCollapsed = false;

                buttonExpandCollapse.Text = "-";
                labelControl9.Visible = true;
                objectIDComboBox.Visible = true;
                alwaysBuildCheckBox.Visible = true;
                cacheArticleCheckBox.Visible = true;
                lineControl2.Visible = true;

                Height = _initialHeight;
            }
        }

        private void ArticleEditForm_Load(object sender, EventArgs e)
        {
            // Lists are filled before the controls, so the template selection and the RSS enabled
            // state already exist when item values are applied. PerformUpdateUI then sets the date
            // pickers for the loaded publish mode.
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            if (_initiallyCollapsed)
            {
                toggleExpand();
            }

            PerformUpdateUI(null);
        }

        private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK. On a ValidationException, setting None keeps the
        /// dialog open and the exception is rethrown. By then FillControlsToItem has already
        /// written the control values into the item.
        /// </summary>
        protected void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
                _pageItem.Validate();
            }
            catch (ValidationException)
            {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void buttonExpandCollapse_Click(object sender, EventArgs e)
        {
            toggleExpand();
        }

        private void publishRadio_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void doNotPublishRadio_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void publishScheduled_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
    }
}
