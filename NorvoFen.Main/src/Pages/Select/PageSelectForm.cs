/*
 * Shows a modal dialog that copies the main window's page tree, preselects the page given in
 * SelectedPage and returns the page the user picks. On load the tree is filled from the main
 * form's tree and the preset page is selected. The selection handler is then run once by hand, so
 * the OK button and the stored page match that first selection. Every later selection change
 * refreshes the UI and then stores the tree's selected page. Callers set SelectedPage before the
 * form loads, and may also set AllowIncludeChildPages and IncludeChildPages. They read these
 * values back after the dialog closes.
 */
namespace NorvoFen.Main.Pages.Select {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Main;
    using NorvoFen.Main.Main.LeftPageSection;
    using NorvoFen.Main.Main.MainWindow.Core;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

    public class PageSelectForm : DevExpressXtraFormBase {
        /// <summary>
        /// Seeds the preselection when the form loads. After each selection change it is
        /// overwritten with the tree's selected page, so it can end up holding a different page
        /// than the caller set, or null.
        /// </summary>
        private WebPage _selectedPage;
        private PageSelectTreeControl pageTreeControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit includeChildPagesCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel myThinBorderPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public PageSelectForm() {
            _selectedPage = null;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public bool IncludeChildPages {
            get => includeChildPagesCheckBox.Checked;
            set => includeChildPagesCheckBox.Checked = value;
        }

        public WebPage SelectedPage {
            get => _selectedPage;
            set => _selectedPage = value;
        }

        /// <summary>
        /// Only shows or hides the check box, so IncludeChildPages still reports the check state
        /// even while the box is hidden.
        /// </summary>
        public bool AllowIncludeChildPages {
            get => includeChildPagesCheckBox.Visible;
            set => includeChildPagesCheckBox.Visible = value;
        }

        /// <summary>
        /// Does nothing in the designer, while the application is exiting, or when UuiController
        /// declines the update. Otherwise it enables OK only while a tree node is selected and the
        /// selection mode is Page, so the user cannot confirm any other kind of node.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
                if (pageTreeControl.TreeView.SelectedNode != null &&
                    pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page) {
                    buttonOK.Enabled = true;
                }
                else {
                    buttonOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pageTreeControl = new PageSelectTreeControl();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.myThinBorderPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.includeChildPagesCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
            this.myThinBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.includeChildPagesCheckBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pageTreeControl
            //
            this.pageTreeControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.pageTreeControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Appearance.Options.UseForeColor = true;
            this.pageTreeControl.AutoScrollPositionX = 0;
            this.pageTreeControl.AutoScrollPositionY = 0;
            this.pageTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTreeControl.Location = new System.Drawing.Point(1, 1);
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.Size = new System.Drawing.Size(390, 315);
            this.pageTreeControl.TabIndex = 0;
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            //
            // panelControl1
            //
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myThinBorderPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(424, 349);
            this.panelControl1.TabIndex = 0;
            //
            // myThinBorderPanel1
            //
            this.myThinBorderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.myThinBorderPanel1.Controls.Add(this.pageTreeControl);
            this.myThinBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myThinBorderPanel1.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.myThinBorderPanel1.Location = new System.Drawing.Point(16, 16);
            this.myThinBorderPanel1.Name = "myThinBorderPanel1";
            this.myThinBorderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.myThinBorderPanel1.Size = new System.Drawing.Size(392, 317);
            this.myThinBorderPanel1.TabIndex = 4;
            //
            // includeChildPagesCheckBox
            //
            this.includeChildPagesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.includeChildPagesCheckBox.Location = new System.Drawing.Point(12, 12);
            this.includeChildPagesCheckBox.Name = "includeChildPagesCheckBox";
            this.includeChildPagesCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.includeChildPagesCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.includeChildPagesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.includeChildPagesCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.includeChildPagesCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.includeChildPagesCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.includeChildPagesCheckBox.Properties.AutoWidth = true;
            this.includeChildPagesCheckBox.Properties.Caption = "Inklusive Unterseiten";
            this.includeChildPagesCheckBox.Size = new System.Drawing.Size(152, 19);
            this.includeChildPagesCheckBox.TabIndex = 1;
            //
            // buttonOK
            //
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(211, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(310, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            //
            // formBottomPanel1
            //
            this.formBottomPanel1.Controls.Add(this.includeChildPagesCheckBox);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 350);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(424, 44);
            this.formBottomPanel1.TabIndex = 15;
            //
            // formTopHorizontalLine
            //
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(424, 1);
            this.formTopHorizontalLine.TabIndex = 16;
            //
            // PageSelectForm
            //
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 394);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(426, 422);
            this.Name = "PageSelectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seite auswählen";
            this.Load += new System.EventHandler(this.PageSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
            this.myThinBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.includeChildPagesCheckBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void PageSelectForm_Load(object sender, EventArgs e) {
            if (!DesignModeHelper.IsDesignMode) {
                CenterToParent();
                // The tree content is copied from the page tree of the application's main form,
                // and the cast expects that form to be a MainForm.
                pageTreeControl.TreeView.FillFromOther(((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView, true);
                // When no page was preset, the page ID 0 is passed.
                pageTreeControl.TreeView.SelectPage(new PageSelectInformation {
                    PageID = _selectedPage?.ID ?? 0,
                    Source = PageSelectSource.Dialog
                });
                // Calls the selection handler directly, with arguments it ignores, so the OK state
                // and _selectedPage reflect the selection made just above.
                this.pageTreeControl_AfterSelect(null, null);
            }
        }

        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs) {
            // The OK state in DoUpdateUI reads the tree's selection directly, not _selectedPage,
            // so it does not depend on the assignment that follows.
            PerformUpdateUI(null);
            _selectedPage = pageTreeControl.TreeView.SelectedPage;
        }
    }
}
