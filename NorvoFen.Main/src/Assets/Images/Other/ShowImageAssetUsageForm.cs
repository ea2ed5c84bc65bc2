/*
 * Shows a dialog listing where one image asset is used in the current web project and lets the
 * user pick one usage to jump to. The caller passes the asset to Initialize before showing the
 * form. Once the form is shown, scan asks the project's asset manager for usages inside a
 * background progress worker, turns each usage into a Wrapper row and appends it to the grid's
 * list through add. DoUpdateUI enables the Goto button only while exactly one row is selected.
 * Goto decodes the row into ArticleID and PageID and closes with DialogResult.Yes, so the caller
 * reads those properties afterwards; if nothing is found, the form closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Assets.Images.Other
{
    public class ShowImageAssetUsageForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        /// <summary>
        /// Set by Initialize and read by scan, so Initialize must run before the form is shown.
        /// </summary>
        private WebImageAsset _imageAsset;

        private System.ComponentModel.IContainer components = null;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl elementsGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView elementsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn elementGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

        public ShowImageAssetUsageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by the caller after a Yes result; it is 0 when the chosen row is a page rather than
        /// a page item.
        /// </summary>
        public int ArticleID
        {
            get;
            private set;
        }

        /// <summary>
        /// For a page item this comes from the article looked up by ArticleID, not from the row
        /// itself.
        /// </summary>
        public int PageID
        {
            get;
            private set;
        }

        public void Initialize(WebImageAsset imageAsset)
        {
            _imageAsset = imageAsset;
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when the
            // controller declines this update.
            if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            var selectionCount = elementsGridView.SelectedRowsCount;
            // buttonGoto_Click reads only the first entry of GetSelectedRows, so it depends on
            // this check to have exactly one row.
            bool enabled = selectionCount == 1;

            buttonGoto.Enabled = enabled;
        }

        private void scan()
        {
            // make list empty
            elementsGridControl.DataSource = new List<Wrapper>();
            // A fresh List must be bound here because add casts DataSource back to List<Wrapper>.
            elementsGridView.RefreshData();
            PerformUpdateUI(null);

            var mainHost = MainHost.Current;

            // The first delegate finds the usages and passes each row to the second delegate
            // through ReportProgress's UserState.
            using (new BackgroundWorkerLongProgressGui(mainHost, (sender, e) =>
            {
                var progress = (BackgroundWorkerLongProgress)sender;

                var assetCollection = new WebImageAssetCollection();
                // GetImageAssetsUsages takes a collection, so the single asset is wrapped in one.
                assetCollection.Add(_imageAsset);
                var usages = MainHost.Current.WebProject.AssetManager.GetImageAssetsUsages(assetCollection);
                if (usages != null)
                {
                    foreach (var usage in usages)
                    {
                        var item = new Wrapper();
                        // Both kinds of target share one int: a page item ID is stored negated,
                        // otherwise the page ID is stored as is. For example, PageItemID 42 gives
                        // ID -42, while PageItemID 0 with PageID 7 gives ID 7; buttonGoto_Click
                        // undoes this.
                        if (usage.PageItemID > 0)
                        {
                            item.ID = -usage.PageItemID;
                        }
                        else
                        {
                            item.ID = usage.PageID;
                        }
                        item.PageName = usage.PageName;
                        item.PageItemName = usage.ArticleName;

                        // The percentage 0 carries no meaning; only the Wrapper in UserState is
                        // used.
                        progress.ReportProgress(0, item);
                    }
                }
            }, (sender, e) =>
            {
                var item = e.UserState as Wrapper;
                add(item);
            }, ProgressCancellationMode.CANCEL))
            {
            }

            // just in case
            if (elementsGridView.RowCount <= 0)
            {
                // With no rows there is nothing to go to, so the dialog reports this and closes
                // with Cancel.
                MainHost.Current.MessageBoxShow(this, Resources.Str_UIAssets_TheImageIsNotUsedInYourWebProject,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Appends to the bound list and refreshes the view so the new row appears.
        /// </summary>
        private void add(Wrapper item)
        {
            var list = (List<Wrapper>)elementsGridControl.DataSource;
            list.Add(item);

            this.elementsGridView.RefreshData();
        }

        private void ShowImageAssetUsageForm_Load(object sender, EventArgs e)
        {
            CenterToParent();

            // Runs while the grid is still empty, so Goto starts disabled.
            PerformUpdateUI(null);
        }

        private void ShowImageAssetUsageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void elementListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes the button state first so Enabled matches the current selection before the
            // click is forwarded.
            PerformUpdateUI(null);

            if (buttonGoto.Enabled)
            {
                buttonGoto.PerformClick();
            }
        }

        private void ShowImageAssetUsageForm_Shown(object sender, EventArgs e)
        {
            // The scan starts only after the form is visible.
            scan();
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            var item = (Wrapper)elementsGridView.GetRow(elementsGridView.GetSelectedRows()[0]);

            // goto item
            int id = item.ID;
            // A negative ID marks a page item: ID -42 gives ArticleID 42, and PageID is taken from
            // that article. A positive ID is a page, so ArticleID becomes 0.
            if (id < 0)
            {
                // page item
                ArticleID = -id;
                var pageItem = MainHost.Current.WebProject.ArticleManager.GetArticleByID(ArticleID);
                PageID = pageItem.PageID;
            }
            else
            {
                // page id
                ArticleID = 0;
                PageID = id;
            }

            // Yes tells the caller to navigate, unlike the OK result set by the close button.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void elementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // A change in selection or focus updates whether Goto is enabled.
            PerformUpdateUI(null);
        }

        private void elementsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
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
        /// The grid columns bind to Wrapper's PageName and PageItemName, and the grid, button and
        /// form events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.elementsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.elementsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.elementGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.elementsGridControl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(438, 330);
            this.panelControl1.TabIndex = 0;
            // 
            // elementsGridControl
            // 
            this.elementsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementsGridControl.Location = new System.Drawing.Point(16, 16);
            this.elementsGridControl.MainView = this.elementsGridView;
            this.elementsGridControl.Name = "elementsGridControl";
            this.elementsGridControl.Size = new System.Drawing.Size(406, 298);
            this.elementsGridControl.TabIndex = 0;
            this.elementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.elementsGridView});
            // 
            // elementsGridView
            // 
            this.elementsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageGridColumn,
            this.elementGridColumn});
            this.elementsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.elementsGridView.GridControl = this.elementsGridControl;
            this.elementsGridView.Name = "elementsGridView";
            this.elementsGridView.OptionsBehavior.Editable = false;
            this.elementsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.elementsGridView.OptionsCustomization.AllowFilter = false;
            this.elementsGridView.OptionsCustomization.AllowGroup = false;
            this.elementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.elementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.elementsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.elementsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.elementsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.elementsGridView.OptionsView.ShowGroupPanel = false;
            this.elementsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.elementsGridView.OptionsView.ShowIndicator = false;
            this.elementsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.elementsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.elementsGridView_SelectionChanged);
            this.elementsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.elementsGridView_FocusedRowChanged);
            this.elementsGridView.DoubleClick += new System.EventHandler(this.elementListView_DoubleClick);
            // 
            // pageGridColumn
            // 
            this.pageGridColumn.Caption = "Seite";
            this.pageGridColumn.FieldName = "PageName";
            this.pageGridColumn.Name = "pageGridColumn";
            this.pageGridColumn.Visible = true;
            this.pageGridColumn.VisibleIndex = 0;
            this.pageGridColumn.Width = 150;
            // 
            // elementGridColumn
            // 
            this.elementGridColumn.Caption = "Element";
            this.elementGridColumn.FieldName = "PageItemName";
            this.elementGridColumn.Name = "elementGridColumn";
            this.elementGridColumn.Visible = true;
            this.elementGridColumn.VisibleIndex = 1;
            this.elementGridColumn.Width = 180;
            // 
            // buttonGoto
            // 
            this.buttonGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.Location = new System.Drawing.Point(233, 8);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(93, 28);
            this.buttonGoto.TabIndex = 1;
            this.buttonGoto.Text = "Gehe zu";
            this.buttonGoto.WantDrawFocusRectangle = false;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(331, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Schließen";
            this.buttonOK.WantDrawFocusRectangle = false;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonGoto);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 330);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(438, 44);
            this.formBottomPanel1.TabIndex = 9;
            // 
            // ShowImageAssetUsageForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(438, 374);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(444, 402);
            this.Name = "ShowImageAssetUsageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wo wird dieses Bild verwendet?";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowImageAssetUsageForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowImageAssetUsageForm_Load);
            this.Shown += new System.EventHandler(this.ShowImageAssetUsageForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One grid row; ID uses the sign encoding built in scan.
        /// </summary>
        private class Wrapper
        {
            public int ID
            {
                get;
                set;
            }

            public string PageName
            {
                get;
                set;
            }

            public string PageItemName
            {
                get;
                set;
            }
        }

    }
}
