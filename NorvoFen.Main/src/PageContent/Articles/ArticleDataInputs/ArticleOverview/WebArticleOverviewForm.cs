/*
 * Shows a fixed-size dialog whose three tabs (filter, sorting, SQL) edit the settings of an
 * article-overview field, with a list on the left that switches between them. Values come in
 * through SetValues and go out through GetValues, each passed on to the three tab controls in the
 * same order. GetValues then adds a filter and a sort expression computed from what the tabs
 * wrote. A UI refresh requested by any tab runs through the form and back into all three. OK runs
 * FillControlsToItem and keeps the dialog open if that throws a ValidationException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    public class WebArticleOverviewForm : DevExpressXtraFormBase, IGetSetValueArray
    {
        /// <summary>
        /// Stays true for the life of the form once set.
        /// </summary>
        private bool _listsInitiallyFilled;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyHelperXtraTabControl xtraTabControl1;
        private MyHelperXtraTabPage xtraTabPage1;
        private MyHelperXtraTabPage xtraTabPage2;
        private MyHelperXtraTabPage xtraTabPage3;
        private FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
        private MyGroupControlForArrowDialogs myGroupControl1;
        private MyGroupControlForArrowDialogs myGroupControl2;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MyGroupControlForArrowDialogs groupControl2;
        private WebArticleOverviewFilterContentControl filterContent;
        private WebArticleOverviewSortingContentControl sortingContent;
        private WebArticleOverviewSqlContentControl sqlContent;
        private IContainer components = null;

        public WebArticleOverviewForm()
        {
            InitializeComponent();
            // In the designer no handlers are attached and the tabs are not initialized, so the
            // designer only lays out the controls.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Any tab that asks for a UI refresh triggers a refresh of the whole form, which
                // then cascades back into all three tabs through DoUpdateUI.
                filterContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
                sortingContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
                sqlContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
                // Each tab gets this form as its owner; this happens after the handlers are
                // attached, so a refresh a tab requests while initializing already reaches the
                // form.
                filterContent.Initialize(this);
                sortingContent.Initialize(this);
                sqlContent.Initialize(this);
            }
        }

        /// <summary>
        /// Null until Initialize assigns it; nothing else sets it.
        /// </summary>
        public NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionWebArticleOverview FieldDef { get; private set; }

        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            // Each tab reads its own keys from the same dictionary; the form reads none itself.
            filterContent.SetValues(valuesToReadFrom);
            sortingContent.SetValues(valuesToReadFrom);
            sqlContent.SetValues(valuesToReadFrom);
        }

        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            // Same tab order as SetValues, so a key written by two tabs ends up with the later
            // tab's value.
            filterContent.GetValues(valuesToWriteTo);
            sortingContent.GetValues(valuesToWriteTo);
            sqlContent.GetValues(valuesToWriteTo);

            // Runs only after all three tabs have written their values, because the calculator
            // reads its inputs from this same dictionary.
            var calc = new WebArticleOverviewFilterCalculator(MainHost.Instance.Project, FieldDef, valuesToWriteTo);
            var baseName = FieldDef.Name;
            // The keys are derived from the field definition's name, so a field named "News"
            // stores "NewsFilter" and "NewsSort" next to the tab values.
            valuesToWriteTo[baseName + "Filter"] = calc.GetSqlFilterCode(null);
            valuesToWriteTo[baseName + "Sort"] = calc.GetSqlSortCode();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the work in the designer, during application shutdown, and when the update
            // controller rejects this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
                return;

            // The form's own controls refresh first, then each tab in the usual filter, sorting,
            // SQL order.
            base.DoUpdateUI(information);

            filterContent.PerformUpdateUI();
            sortingContent.PerformUpdateUI();
            sqlContent.PerformUpdateUI();
        }

        protected override void InitiallyFillLists()
        {
            // Both Initialize and the Load handler call this, so the guard ensures the lists are
            // filled only once per form instance.
            if (_listsInitiallyFilled)
                return;

            // The flag is set before the work starts, so a call made again while the lists are
            // being filled returns at once.
            _listsInitiallyFilled = true;
            base.InitiallyFillLists();

            filterContent.InitiallyFillLists();
            sortingContent.InitiallyFillLists();
            sqlContent.InitiallyFillLists();
        }

        /// <summary>
        /// Call this before the form is shown, because GetValues builds the filter from FieldDef
        /// and would fail if it were still null.
        /// </summary>
        public void Initialize(NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionWebArticleOverview fieldDef)
        {
            FieldDef = fieldDef;
            InitiallyFillLists();
        }

        private void ArticleOverviewForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            CenterToParent();
            // Links the side list to the tab control so that choosing an entry switches the
            // visible tab page.
            pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(xtraTabControl1);

            // Lists are filled before FillItemToControls copies values in, and PerformUpdateUI
            // runs last so it sees the filled controls.
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
        }

        private void ArticleOverviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (global::NorvoFen.RuntimeBase.App.ValidationException)
            {
                // The OK button closes the dialog through its DialogResult, so resetting it to
                // None keeps the dialog open when validation fails. The exception is rethrown so
                // the caller can still report it.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control fills whatever space the other three docked controls leave. WinForms
        /// docks controls in reverse order of Controls.Add, so the top line is docked first, then
        /// the bottom panel, then the selector on the left. The client height adds up as 1 (top
        /// line) + 444 (tabs) + 44 (button panel) = 489. AcceptButton and CancelButton map Enter to
        /// OK and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.pageConfigurationTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
            this.xtraTabControl1 = new MyHelperXtraTabControl();
            this.xtraTabPage1 = new MyHelperXtraTabPage();
            this.groupControl2 = new MyGroupControlForArrowDialogs();
            this.filterContent = new WebArticleOverviewFilterContentControl();
            this.xtraTabPage2 = new MyHelperXtraTabPage();
            this.myGroupControl1 = new MyGroupControlForArrowDialogs();
            this.sortingContent = new WebArticleOverviewSortingContentControl();
            this.xtraTabPage3 = new MyHelperXtraTabPage();
            this.myGroupControl2 = new MyGroupControlForArrowDialogs();
            this.sqlContent = new WebArticleOverviewSqlContentControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)this.pageConfigurationTabPageSelectorControl).BeginInit();
            ((ISupportInitialize)this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)this.myGroupControl1).BeginInit();
            this.myGroupControl1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((ISupportInitialize)this.myGroupControl2).BeginInit();
            this.myGroupControl2.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(398, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(497, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            this.pageConfigurationTabPageSelectorControl.Dock = DockStyle.Left;
            this.pageConfigurationTabPageSelectorControl.Location = new Point(0, 1);
            this.pageConfigurationTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.Size = new Size(149, 444);
            this.pageConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(149, 1);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(462, 444);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
                this.xtraTabPage1,
                this.xtraTabPage2,
                this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Margin = new Padding(0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(462, 444);
            this.xtraTabPage1.Text = "Filter";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.filterContent);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(462, 444);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Filter";
            // 
            // filterContent
            // 
            this.filterContent.Appearance.BackColor = Color.Transparent;
            this.filterContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.filterContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.filterContent.Appearance.Options.UseBackColor = true;
            this.filterContent.Appearance.Options.UseFont = true;
            this.filterContent.Appearance.Options.UseForeColor = true;
            this.filterContent.AutoScrollPositionX = 0;
            this.filterContent.AutoScrollPositionY = 0;
            this.filterContent.Dock = DockStyle.Fill;
            this.filterContent.Location = new Point(40, 37);
            this.filterContent.Name = "filterContent";
            this.filterContent.Size = new Size(381, 366);
            this.filterContent.TabIndex = 13;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            this.xtraTabPage2.Margin = new Padding(0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(462, 444);
            this.xtraTabPage2.Text = "Sortierung";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.sortingContent);
            this.myGroupControl1.Dock = DockStyle.Fill;
            this.myGroupControl1.Location = new Point(0, 0);
            this.myGroupControl1.Name = "myGroupControl1";
            this.myGroupControl1.Size = new Size(462, 444);
            this.myGroupControl1.TabIndex = 3;
            this.myGroupControl1.Text = "Sortierung";
            // 
            // sortingContent
            // 
            this.sortingContent.Appearance.BackColor = Color.Transparent;
            this.sortingContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sortingContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.sortingContent.Appearance.Options.UseBackColor = true;
            this.sortingContent.Appearance.Options.UseFont = true;
            this.sortingContent.Appearance.Options.UseForeColor = true;
            this.sortingContent.AutoScrollPositionX = 0;
            this.sortingContent.AutoScrollPositionY = 0;
            this.sortingContent.Dock = DockStyle.Fill;
            this.sortingContent.Location = new Point(40, 37);
            this.sortingContent.Name = "sortingContent";
            this.sortingContent.Size = new Size(381, 366);
            this.sortingContent.TabIndex = 2;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            this.xtraTabPage3.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage3.Controls.Add(this.myGroupControl2);
            this.xtraTabPage3.Margin = new Padding(0);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(462, 444);
            this.xtraTabPage3.Tag = "";
            this.xtraTabPage3.Text = "SQL";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.sqlContent);
            this.myGroupControl2.Dock = DockStyle.Fill;
            this.myGroupControl2.Location = new Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new Size(462, 444);
            this.myGroupControl2.TabIndex = 3;
            this.myGroupControl2.Text = "SQL";
            // 
            // sqlContent
            // 
            this.sqlContent.Appearance.BackColor = Color.Transparent;
            this.sqlContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.sqlContent.Appearance.Options.UseBackColor = true;
            this.sqlContent.Appearance.Options.UseFont = true;
            this.sqlContent.Appearance.Options.UseForeColor = true;
            this.sqlContent.AutoScrollPositionX = 0;
            this.sqlContent.AutoScrollPositionY = 0;
            this.sqlContent.Dock = DockStyle.Fill;
            this.sqlContent.Location = new Point(40, 37);
            this.sqlContent.Name = "sqlContent";
            this.sqlContent.Size = new Size(381, 366);
            this.sqlContent.TabIndex = 5;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 445);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(611, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(611, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // WebArticleOverviewForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(611, 489);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(501, 473);
            this.Name = "WebArticleOverviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtern";
            this.FormClosing += new FormClosingEventHandler(this.ArticleOverviewForm_FormClosing);
            this.Load += new EventHandler(this.ArticleOverviewForm_Load);
            ((ISupportInitialize)this.pageConfigurationTabPageSelectorControl).EndInit();
            ((ISupportInitialize)this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)this.myGroupControl1).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((ISupportInitialize)this.myGroupControl2).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Pairs a page with a flag, giving read-only display properties for list binding.
        /// </summary>
        internal sealed class Wrapper
        {
            /// <summary>
            /// Both values are fixed at construction, while the display properties read through to
            /// Page on every access, so a renamed page shows its new name.
            /// </summary>
            public Wrapper(WebPage page, bool deep)
            {
                this.Page = page;
                this.Deep = deep;
            }

            /// <summary>
            /// An empty string is used rather than a "no" text so that only deep entries show a
            /// value.
            /// </summary>
            public string DeepName => Deep ? global::NorvoFen.Main.Properties.Resources.Str_Yes : string.Empty;

            public string PageName => Page.Name;

            public string Path => Page.TreePath;

            public WebPage Page { get; }

            public bool Deep { get; }
        }
    }
}
