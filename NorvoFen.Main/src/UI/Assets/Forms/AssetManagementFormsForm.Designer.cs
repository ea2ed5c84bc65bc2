namespace NorvoFen.Main.UI.Assets.Forms
{
    public partial class AssetManagementFormsForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetManagementFormsForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.infoControl = new NorvoFen.RuntimeGui.MiscControls.SimpleInformationUserControl();
            this.formsGrid = new DevExpress.XtraGrid.GridControl();
            this.formsListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.infoControl);
            this.panelControl1.Controls.Add(this.formsGrid);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.buttonCopy);
            this.panelControl1.Controls.Add(this.buttonNew);
            this.panelControl1.Controls.Add(this.buttonDelete);
            this.panelControl1.Controls.Add(this.buttonEdit);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // infoControl
            // 
            resources.ApplyResources(this.infoControl, "infoControl");
            this.infoControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.infoControl.MinimumSize = new System.Drawing.Size(16, 24);
            this.infoControl.Name = "infoControl";
            this.infoControl.TabStop = false;
            // 
            // formsGrid
            // 
            resources.ApplyResources(this.formsGrid, "formsGrid");
            this.formsGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("formsGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.formsGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("formsGrid.EmbeddedNavigator.Anchor")));
            this.formsGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("formsGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.formsGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("formsGrid.EmbeddedNavigator.ImeMode")));
            this.formsGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("formsGrid.EmbeddedNavigator.TextLocation")));
            this.formsGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("formsGrid.EmbeddedNavigator.ToolTipIconType")));
            this.formsGrid.MainView = this.formsListView;
            this.formsGrid.Name = "formsGrid";
            this.formsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.formsListView});
            // 
            // formsListView
            // 
            this.formsListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn1,
            this.gridColumn2});
            this.formsListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.formsListView.GridControl = this.formsGrid;
            this.formsListView.GroupCount = 1;
            this.formsListView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            resources.ApplyResources(this.formsListView, "formsListView");
            this.formsListView.Name = "formsListView";
            this.formsListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.formsListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.formsListView.OptionsBehavior.Editable = false;
            this.formsListView.OptionsCustomization.AllowFilter = false;
            this.formsListView.OptionsCustomization.AllowGroup = false;
            this.formsListView.OptionsDetail.EnableMasterViewMode = false;
            this.formsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.formsListView.OptionsSelection.MultiSelect = true;
            this.formsListView.OptionsView.EnableAppearanceEvenRow = true;
            this.formsListView.OptionsView.ShowGroupPanel = false;
            this.formsListView.OptionsView.ShowHorzLines = false;
            this.formsListView.OptionsView.ShowIndicator = false;
            this.formsListView.OptionsView.ShowVertLines = false;
            this.formsListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.formsListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.usersListView_SelectionChanged);
            this.formsListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.usersListView_FocusedRowChanged);
            this.formsListView.DoubleClick += new System.EventHandler(this.formsListView_DoubleClick);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "UICategoryName";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "EMailAddress";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCopy.ImeMode")));
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonNew.ImeMode")));
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonDelete.ImeMode")));
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonEdit.ImeMode")));
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // AssetManagementFormsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AssetManagementFormsForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetManagementFormsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssetManagementFormsForm_FormClosing);
            this.Load += new System.EventHandler(this.AssetManagementFormsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formsListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCopy;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        private DevExpress.XtraEditors.SimpleButton buttonEdit;
        private DevExpress.XtraEditors.SimpleButton buttonNew;
        private DevExpress.XtraGrid.GridControl formsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView formsListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private NorvoFen.RuntimeGui.MiscControls.SimpleInformationUserControl infoControl;


    }
}
