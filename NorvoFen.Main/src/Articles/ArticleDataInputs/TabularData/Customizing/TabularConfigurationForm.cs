/*
 * Dialog that edits one tabular field of an article through three tab pages: column structure,
 * simple styles and full HTML attributes. All three work on one StringObjectDictionary. Call
 * SetInformation before showing the dialog and GetInformation after it is accepted. The two style
 * editors keep each other current by writing to the dictionary and reloading the other editor.
 * SetInformation removes the pages that the field definition hides, and Dispose releases them. OK
 * is enabled only while the column editor reports valid data.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomHelpers;
using SolsaRel.Skinning.CustomListBox.ArrowImage;
using SolsaRel.Skinning.CustomTabControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing
{
    public class TabularConfigurationForm : DevExpressXtraFormBase
    {
        private IContainer components = null;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private TabularDataColumnsEditUserControl tabularDataColumnsEditControl;
        private MyArrowImageListBoxWithPaddingControl selectorControl;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage columnsTabPage;
        private MyGroupControlForArrowDialogs columnsGroupControl;
        private MyHelperXtraTabPage stylesTabPage;
        private MyGroupControlForArrowDialogs stylesGroupControl;
        private MyHelperXtraTabPage htmlTabPage;
        private MyGroupControlForArrowDialogs htmlGroupControl;
        private TabularDataStylesFullEditUserControl tabularDataStylesFullEditUserControl1;
        private TabularDataStylesSimpleEditUserControl tabularDataStylesSimpleEditUserControl1;

        public TabularConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes through the column editor's flag.
        /// </summary>
        public bool HasChangedStructure
        {
            get
            {
                return this.tabularDataColumnsEditControl.HasChangedStructure;
            }
        }

        public void SetInformation(StringObjectDictionary values, string fieldName,
            WebArticle article)
        {
            // A change in the full editor is written to the dictionary and the simple editor
            // reloads from it, with the last argument true. The simple editor's handler below does
            // the reverse using its shared values.
            this.tabularDataStylesFullEditUserControl1.ChangedByUser += (a, b) =>            
            {
                this.tabularDataStylesFullEditUserControl1.GetInformation(values, fieldName);

                this.tabularDataStylesSimpleEditUserControl1.SetInformation(values, fieldName,
                    article, true);
            };

            this.tabularDataStylesSimpleEditUserControl1.ChangedByUser += (a, b) =>
            {
                this.tabularDataStylesSimpleEditUserControl1.GetInformationShared(values, fieldName);

                this.tabularDataStylesFullEditUserControl1.SetInformation(values, fieldName,
                    article);
            };
            
            // Each editor loads from the same dictionary after the handlers are attached.
            this.tabularDataColumnsEditControl.SetInformation(values, fieldName);

            this.tabularDataStylesFullEditUserControl1.SetInformation(values, fieldName, article);

            this.tabularDataStylesSimpleEditUserControl1.SetInformation(values, fieldName, article, 
                false);

            // Finds the field definition by case-insensitive name across the flattened
            // definitions. When none matches, all three pages stay.
            var fd = (WebStyleFieldDefinitionTabularData)article.ArticleStyle.FieldDefinitions.GetAllFlat()
                .FirstOrDefault(f => f.Name.EqualsNoCase(fieldName));

            if (fd != null)
            {
                if (!fd.ColumnStructureEditorVisible)
                {
                    this.tabControl.TabPages.Remove(this.columnsTabPage);
                }

                if (!fd.TableStylesEditorVisible)
                {
                    this.tabControl.TabPages.Remove(this.stylesTabPage);
                }

                if (!fd.TableHtmlAttributesEditorVisible)
                {
                    this.tabControl.TabPages.Remove(this.htmlTabPage);
                }
            }
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            // Writes back in a fixed order: columns, then the full editor, then the simple
            // editor's unique values.
            this.tabularDataColumnsEditControl.GetInformation(values, fieldName, true);
            this.tabularDataStylesFullEditUserControl1.GetInformation(values, fieldName);
            this.tabularDataStylesSimpleEditUserControl1.GetInformationUnique(values, fieldName);
        }

        private void TabularDataColumnsEditForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();

            this.PerformUpdateUI();
            
            base.ConnectTabControlInitializingEvents(this.tabControl);

            // Binding happens at load, after any pages that SetInformation removed are gone.
            this.selectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.DesignMode && !MainHost.Instance.IsExiting)
            {
                if (base.UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // Blocks accepting the dialog while the column editor reports invalid data.
                    this.buttonOK.Enabled = this.tabularDataColumnsEditControl.IsValidToStore();
                }
            }

            return;
        }

        private void tabularDataColumnsEditControl_NeedUpdatUI(object sender, EventArgs e)
        {
            // The column editor raises this when its data changes, so the OK state is recomputed.
            this.PerformUpdateUI();
            return;
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Tab pages that were taken out of the tab control are no longer
                // owned by the form and must be released here.
                foreach (var page in new Control[] { this.columnsTabPage, this.stylesTabPage, this.htmlTabPage })
                {
                    // A page with no parent was removed from the tab control.
                    if (page != null && page.Parent == null)
                    {
                        page.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.tabularDataColumnsEditControl = new TabularDataColumnsEditUserControl();
            this.selectorControl = new MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new MyHelperXtraTabControl();
            this.columnsTabPage = new MyHelperXtraTabPage();
            this.columnsGroupControl = new MyGroupControlForArrowDialogs();
            this.stylesTabPage = new MyHelperXtraTabPage();
            this.stylesGroupControl = new MyGroupControlForArrowDialogs();
            this.tabularDataStylesSimpleEditUserControl1 = new TabularDataStylesSimpleEditUserControl();
            this.htmlTabPage = new MyHelperXtraTabPage();
            this.htmlGroupControl = new MyGroupControlForArrowDialogs();
            this.tabularDataStylesFullEditUserControl1 = new TabularDataStylesFullEditUserControl();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.selectorControl)).BeginInit();
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.columnsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.columnsGroupControl)).BeginInit();
            this.columnsGroupControl.SuspendLayout();
            this.stylesTabPage.SuspendLayout();
            ((ISupportInitialize)(this.stylesGroupControl)).BeginInit();
            this.stylesGroupControl.SuspendLayout();
            this.htmlTabPage.SuspendLayout();
            ((ISupportInitialize)(this.htmlGroupControl)).BeginInit();
            this.htmlGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 495);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(734, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(627, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(529, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // tabularDataColumnsEditControl
            // 
            this.tabularDataColumnsEditControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabularDataColumnsEditControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.tabularDataColumnsEditControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tabularDataColumnsEditControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.tabularDataColumnsEditControl.Appearance.Options.UseBackColor = true;
            this.tabularDataColumnsEditControl.Appearance.Options.UseFont = true;
            this.tabularDataColumnsEditControl.Appearance.Options.UseForeColor = true;
            this.tabularDataColumnsEditControl.Location = new Point(34, 66);
            this.tabularDataColumnsEditControl.Name = "tabularDataColumnsEditControl";
            this.tabularDataColumnsEditControl.Size = new Size(502, 394);
            this.tabularDataColumnsEditControl.TabIndex = 0;
            this.tabularDataColumnsEditControl.NeedUpdatUI += new EventHandler(this.tabularDataColumnsEditControl_NeedUpdatUI);
            // 
            // selectorControl
            // 
            this.selectorControl.Dock = DockStyle.Left;
            this.selectorControl.Location = new Point(0, 0);
            this.selectorControl.Name = "selectorControl";
            this.selectorControl.Size = new Size(163, 495);
            this.selectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(163, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.columnsTabPage;
            this.tabControl.Size = new Size(571, 495);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new XtraTabPage[] {
                this.columnsTabPage,
                this.stylesTabPage,
                this.htmlTabPage});
            // 
            // columnsTabPage
            // 
            this.columnsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            this.columnsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.columnsTabPage.Controls.Add(this.columnsGroupControl);
            this.columnsTabPage.Margin = new Padding(0);
            this.columnsTabPage.Name = "columnsTabPage";
            this.columnsTabPage.Size = new Size(571, 495);
            // 
            // columnsGroupControl
            // 
            this.columnsGroupControl.Controls.Add(this.tabularDataColumnsEditControl);
            this.columnsGroupControl.Dock = DockStyle.Fill;
            this.columnsGroupControl.Location = new Point(0, 0);
            this.columnsGroupControl.Name = "columnsGroupControl";
            this.columnsGroupControl.Size = new Size(571, 495);
            this.columnsGroupControl.TabIndex = 0;
            this.columnsGroupControl.Text = "Spalten";
            // 
            // stylesTabPage
            // 
            this.stylesTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            this.stylesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.stylesTabPage.Controls.Add(this.stylesGroupControl);
            this.stylesTabPage.Margin = new Padding(0);
            this.stylesTabPage.Name = "stylesTabPage";
            this.stylesTabPage.Size = new Size(571, 495);
            // 
            // stylesGroupControl
            // 
            this.stylesGroupControl.Controls.Add(this.tabularDataStylesSimpleEditUserControl1);
            this.stylesGroupControl.Dock = DockStyle.Fill;
            this.stylesGroupControl.Location = new Point(0, 0);
            this.stylesGroupControl.Name = "stylesGroupControl";
            this.stylesGroupControl.Size = new Size(571, 495);
            this.stylesGroupControl.TabIndex = 0;
            this.stylesGroupControl.Text = "Stile";
            // 
            // tabularDataStylesSimpleEditUserControl1
            // 
            this.tabularDataStylesSimpleEditUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabularDataStylesSimpleEditUserControl1.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tabularDataStylesSimpleEditUserControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseBackColor = true;
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseFont = true;
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseForeColor = true;
            this.tabularDataStylesSimpleEditUserControl1.Location = new Point(34, 66);
            this.tabularDataStylesSimpleEditUserControl1.Name = "tabularDataStylesSimpleEditUserControl1";
            this.tabularDataStylesSimpleEditUserControl1.Size = new Size(502, 394);
            this.tabularDataStylesSimpleEditUserControl1.TabIndex = 0;
            // 
            // htmlTabPage
            // 
            this.htmlTabPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            this.htmlTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.htmlTabPage.Controls.Add(this.htmlGroupControl);
            this.htmlTabPage.Margin = new Padding(0);
            this.htmlTabPage.Name = "htmlTabPage";
            this.htmlTabPage.Size = new Size(571, 495);
            // 
            // htmlGroupControl
            // 
            this.htmlGroupControl.Controls.Add(this.tabularDataStylesFullEditUserControl1);
            this.htmlGroupControl.Dock = DockStyle.Fill;
            this.htmlGroupControl.Location = new Point(0, 0);
            this.htmlGroupControl.Name = "htmlGroupControl";
            this.htmlGroupControl.Size = new Size(571, 495);
            this.htmlGroupControl.TabIndex = 1;
            this.htmlGroupControl.Tag = "HTML";
            this.htmlGroupControl.Text = "HTML-Attribute";
            // 
            // tabularDataStylesFullEditUserControl1
            // 
            this.tabularDataStylesFullEditUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabularDataStylesFullEditUserControl1.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.tabularDataStylesFullEditUserControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tabularDataStylesFullEditUserControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseBackColor = true;
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseFont = true;
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseForeColor = true;
            this.tabularDataStylesFullEditUserControl1.Location = new Point(34, 66);
            this.tabularDataStylesFullEditUserControl1.Name = "tabularDataStylesFullEditUserControl1";
            this.tabularDataStylesFullEditUserControl1.Size = new Size(502, 394);
            this.tabularDataStylesFullEditUserControl1.TabIndex = 0;
            // 
            // TabularConfigurationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(734, 539);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.selectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabularConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Konfiguration";
            this.Load += new EventHandler(this.TabularDataColumnsEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.selectorControl)).EndInit();
            ((ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.columnsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.columnsGroupControl)).EndInit();
            this.columnsGroupControl.ResumeLayout(false);
            this.stylesTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.stylesGroupControl)).EndInit();
            this.stylesGroupControl.ResumeLayout(false);
            this.htmlTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.htmlGroupControl)).EndInit();
            this.htmlGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
