/*
 * Shows the attributes of one web page in a grouped grid with a checkbox per row, so the user can
 * pick which ones an article-group export carries. A caller passes the page to Initialize, and
 * filling the list then asks the current project's AttributeManager for that page's attributes, or
 * for its inherited ones when the checkbox under the grid is ticked. While the grid draws, each
 * row is colored by comparing the attribute's PageID with the page. FillInfos then copies the
 * ticked attributes and the page ID into the export information. The page and the two skin colors
 * are the state these steps share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using DevExpress.Utils;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
namespace NorvoFen.Main.PageContent.Articles.Grouping
{
    public class ExportArticleGroupAttributesWizardContentControl : DevExpressXtraUserControlBase
    {
        #region Felder

        /// <summary>
        /// Null until Initialize runs. The list query, RowCellStyle and FillInfos all read it.
        /// </summary>
        private WebPage _page;
        /// <summary>
        /// Assigned only in the constructor and readonly afterwards, so a skin change later is not
        /// picked up by this control.
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;

        private MyGridControl attributeGridControl;
        private MyGridView attributeGridView;
        private GridColumn gridColumn1;
        private GridColumn valueGridColumn;
        private GridColumn categoryGridColumn;
        /// <summary>
        /// These three columns are added to the view without Visible set. They bind FileExists,
        /// FileSize and FileChangeDate but never show.
        /// </summary>
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        private MyCheckEdit entailCheckBox;
        private IContainer components = null;

        #endregion

        #region Konstruktor / Destruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExportArticleGroupAttributesWizardContentControl()
        {
            InitializeComponent();

            // Skin colors are read only at run time. In the designer both colors stay default, so
            // the row coloring has no effect there.
            if (!DesignModeHelper.IsDesignMode)
            {
                MyDialogElementAppearanceInfos dialogElementAppearanceInfos =
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

                _grayForeColor = dialogElementAppearanceInfos.DisabledTextColor;
                _normalForeColor = dialogElementAppearanceInfos.DialogElementTextColor;
            }
        }

        /// <summary>
        /// Must be called before InitiallyFillLists, because both the list query and the row
        /// coloring use _page.
        /// </summary>
        public void Initialize(WebPage page)
        {
            // The page is stored without a null check. Calling this again does not refill the
            // grid; the new page takes effect on the next fill.
            _page = page;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Base setup runs first, then the grid is filled, so Initialize must already have set the
        /// page.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillAttributesList();
        }


        /// <summary>
        /// Read from the host on every access rather than cached, so each fill uses whatever
        /// project is current at that moment.
        /// </summary>
        private static WebProject webProject
        {
            get { return MainHost.Instance.Project; }
        }


        /// <summary>
        /// Liste der Attribute befüllen gemäß den Einstellungen
        /// </summary>
        private void fillAttributesList()
        {
            // This only ever turns the group-row checkbox on. Nothing here turns it off again.
            if (NorvoFen.LicensingV16.LicenseManager.Instance.IsManufacturerInstallation)
            {
                // Only manufacturer installations get a checkbox in each category group row, which
                // ticks every attribute in that group at once.
                attributeGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DefaultBoolean.True;
            }

            // When the box is checked, the list also shows attributes the page inherits. Setting a
            // new DataSource rebuilds the rows, so earlier ticks are dropped.
            var attributes = entailCheckBox.Checked ? webProject.AttributeManager.GetAllCumulatedEffectiveAttributes(_page) : webProject.AttributeManager.GetAttributes(_page, null);
            // The view has GroupCount 1 with category sorted first, so rows come out grouped by
            // category and ordered by name inside each group. AutoExpandAllGroups opens every
            // group.
            attributeGridControl.DataSource = attributes;

        }


        #endregion
        #region Implementierung BasisClass GUI-Steuerelement

        /// <summary>
        /// Writes into the given object in place and overwrites both its Attributes and its PageID.
        /// </summary>
        public void FillInfos(ArticleGroupExportInformation infos)
        {
            // Takes only the rows whose checkboxes are ticked, as WebAttribute objects. Group rows
            // are left out of the cast. Nothing ticked gives an empty array, not null.
            infos.Attributes =
                attributeGridView.GetSelectedRows()
                                 .Where(i => !attributeGridView.IsGroupRow(i))
                                 .Select(
                                     i =>
                                     (WebAttribute)
                                     attributeGridView.GetRow(i))
                                 .ToArray();
            // This needs Initialize to have run first; if _page is still null, reading its ID
            // throws.
            infos.PageID = _page.ID;
        }

        #endregion



        #region EventHandler


        private void attributeGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Lets the wizard recheck its state whenever the set of ticked rows changes.
            PerformUpdateUI(null);
        }




        /// <summary>
        /// Swaps between the page's own attributes and its inherited ones.
        /// </summary>
        private void entailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            fillAttributesList();
        }

        #endregion


        #region Event Handler

        private void attributeGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The event fires once per cell, so this lookup and the color choice repeat for every
            // visible column of a row.
            WebAttribute attribute = (WebAttribute)attributeGridView.GetRow(e.RowHandle);

            // Rows owned by another page are inherited and are drawn in the skin's disabled color.
            // Only attributes whose PageID matches the current page keep the normal color. Group
            // rows have no WebAttribute, so the null branch keeps them in the normal color.
            e.Appearance.ForeColor = attribute == null ? _normalForeColor :
                attribute.PageID == _page.ID ? _normalForeColor : _grayForeColor;
        }

        #endregion

        /// <summary>
        /// Only the designer container is disposed here. The base call runs whether or not
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. The grid is anchored on all sides above the checkbox, and
        /// the view is read-only with checkbox multi-select. The grid and checkbox event handlers
        /// are attached here, so they start firing only after this has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.attributeGridControl = new MyGridControl();
            this.attributeGridView = new MyGridView();
            this.gridColumn1 = new GridColumn();
            this.valueGridColumn = new GridColumn();
            this.categoryGridColumn = new GridColumn();
            this.nonVisibleFileExists = new GridColumn();
            this.nonVisibleSizeNumeric = new GridColumn();
            this.nonVisibleFileChangeDate = new GridColumn();
            this.entailCheckBox = new MyCheckEdit();
            ((ISupportInitialize)(this.attributeGridControl)).BeginInit();
            ((ISupportInitialize)(this.attributeGridView)).BeginInit();
            ((ISupportInitialize)(this.entailCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // attributeGridControl
            // 
            this.attributeGridControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.attributeGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridControl.Location = new Point(0, 0);
            this.attributeGridControl.MainView = this.attributeGridView;
            this.attributeGridControl.Name = "attributeGridControl";
            this.attributeGridControl.Size = new Size(376, 282);
            this.attributeGridControl.TabIndex = 4;
            this.attributeGridControl.ViewCollection.AddRange(new BaseView[] {
            this.attributeGridView});
            // 
            // attributeGridView
            // 
            this.attributeGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeGridView.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.valueGridColumn,
            this.categoryGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
            this.attributeGridView.EmptyText = "Keine Elemente";
            this.attributeGridView.FocusRectStyle = DrawFocusRectStyle.None;
            this.attributeGridView.GridControl = this.attributeGridControl;
            this.attributeGridView.GroupCount = 1;
            this.attributeGridView.GroupFormat = "[#image]{1} {2}";
            this.attributeGridView.Name = "attributeGridView";
            this.attributeGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.attributeGridView.OptionsBehavior.Editable = false;
            this.attributeGridView.OptionsCustomization.AllowColumnMoving = false;
            this.attributeGridView.OptionsCustomization.AllowFilter = false;
            this.attributeGridView.OptionsCustomization.AllowGroup = false;
            this.attributeGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.attributeGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.attributeGridView.OptionsSelection.MultiSelect = true;
            this.attributeGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.attributeGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.attributeGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.attributeGridView.OptionsView.ShowGroupPanel = false;
            this.attributeGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.attributeGridView.OptionsView.ShowIndicator = false;
            this.attributeGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.attributeGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.categoryGridColumn, ColumnSortOrder.Ascending),
            new GridColumnSortInfo(this.gridColumn1, ColumnSortOrder.Ascending)});
            this.attributeGridView.RowCellStyle += new RowCellStyleEventHandler(this.attributeGridView_RowCellStyle);
            this.attributeGridView.SelectionChanged += new SelectionChangedEventHandler(this.attributeGridView_SelectionChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Name";
            this.gridColumn1.FieldName = "UINameIntelligent";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 70;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.Caption = "Wert";
            this.valueGridColumn.FieldName = "Value";
            this.valueGridColumn.MinWidth = 10;
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.SortMode = ColumnSortMode.Custom;
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 2;
            this.valueGridColumn.Width = 100;
            // 
            // categoryGridColumn
            // 
            this.categoryGridColumn.Caption = "Kategorie";
            this.categoryGridColumn.FieldName = "CategoryName";
            this.categoryGridColumn.MinWidth = 10;
            this.categoryGridColumn.Name = "categoryGridColumn";
            this.categoryGridColumn.SortMode = ColumnSortMode.Custom;
            this.categoryGridColumn.Visible = true;
            this.categoryGridColumn.VisibleIndex = 1;
            this.categoryGridColumn.Width = 100;
            // 
            // nonVisibleFileExists
            // 
            this.nonVisibleFileExists.Caption = "nonVisibleFileExists";
            this.nonVisibleFileExists.FieldName = "FileExists";
            this.nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            this.nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
            this.nonVisibleSizeNumeric.FieldName = "FileSize";
            this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            this.nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
            this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // entailCheckBox
            // 
            this.entailCheckBox.Location = new Point(0, 289);
            this.entailCheckBox.Name = "entailCheckBox";
            this.entailCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.entailCheckBox.Properties.Appearance.Options.UseFont = true;
            this.entailCheckBox.Properties.AutoWidth = true;
            this.entailCheckBox.Properties.Caption = "Geerbte Attribute anzeigen";
            this.entailCheckBox.Size = new Size(189, 19);
            this.entailCheckBox.TabIndex = 5;
            this.entailCheckBox.CheckedChanged += new EventHandler(this.entailCheckBox_CheckedChanged);
            // 
            // ExportArticleGroupAttributesWizardContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.attributeGridControl);
            this.Controls.Add(this.entailCheckBox);
            this.Name = "ExportArticleGroupAttributesWizardContentControl";
            this.Size = new Size(376, 308);
            ((ISupportInitialize)(this.attributeGridControl)).EndInit();
            ((ISupportInitialize)(this.attributeGridView)).EndInit();
            ((ISupportInitialize)(this.entailCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
