/*
 * Shows a modal dialog where the user picks one page item: first a page in a tree, then a row in a
 * grid of that page's items. On load the tree is copied from the main window's page tree, and a
 * preset object ID, if any, has its page and row selected. Each tree selection refills the grid,
 * and every tree or grid change reruns DoUpdateUI to set whether OK is enabled. OK stores the
 * chosen row's object ID, while the no-link button closes with OK but makes PageItemObjectID read
 * as null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
    {
    public class PageItemSelectForm : SolsaRel.General.Base.DevExpressXtraFormBase
        {
        #region Fields

        /// <summary>
        /// Set only by the no-link button; once true, the PageItemObjectID getter returns null
        /// whatever the backing field holds.
        /// </summary>
        private bool _closedWithNoUrl;
        /// <summary>
        /// Holds the ID the caller preset for preselection on load, and after OK the ObjectID of
        /// the chosen row.
        /// </summary>
        private string _pageItemObjectID;

        #endregion

        #region Constructors

        public PageItemSelectForm()
            {
            InitializeComponent();
            }

        #endregion

        #region Base Overrides

        /// <summary>
        /// Returns without changes in the designer, while the application exits, or when the update
        /// controller declines this update; otherwise it recomputes the OK button state.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
            {
            if (DesignMode)
                return;

            if (MainHost.Current.IsExiting)
                return;

            // Don't update the UI while still initializing.
            if (!UuiController.ShouldProcess(information))
                return;

            // Let the base class do its work.
            base.DoUpdateUI(information);

            // OK needs a selected tree node whose selection mode is Page and exactly one selected
            // grid row; buttonOK_Click depends on this because it reads the first selected row
            // with no check.
            if (pageTreeControl.TreeView.SelectedNode != null && pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page && pageItemsListView.SelectedRowsCount == 1)
                buttonOK.Enabled = true;
            else
                buttonOK.Enabled = false;
            }
        #endregion

        #region Properties

        /// <summary>
        /// Set before the dialog is shown to preselect an item, and read after it closes to get the
        /// choice.
        /// </summary>
        public string PageItemObjectID
            {
            get
                {
                if (_closedWithNoUrl)
                    return null;

                return _pageItemObjectID;
                }
            set
                {
                this._pageItemObjectID = value;
                }
            }

        #endregion

        #region Misc

        /// <summary>
        /// Walks the visible rows in display order from the first one and stops at the first row
        /// whose item ID matches, making it the only selected row and the focused row. If no row
        /// matches, the current selection is left as it is.
        /// </summary>
        private void selectArticleByID(int articleID)
            {
            int rowHandle = pageItemsListView.GetVisibleRowHandle(0);
            while (rowHandle != GridControl.InvalidRowHandle)
                {
                WebPageItem article = (WebPageItem)this.pageItemsListView.GetRow(rowHandle);
                if (article.ID == articleID)
                    {
                    pageItemsListView.ClearSelection();
                    pageItemsListView.SelectRow(rowHandle);
                    pageItemsListView.FocusedRowHandle = rowHandle;
                    return;
                    }

                rowHandle = pageItemsListView.GetNextVisibleRow(rowHandle);
                }
            }

        /// <summary>
        /// Binds the grid to a sorted copy of the selected page's items. The grid gets null when no
        /// page is selected, when the page lookup comes back empty, or when the page has no item
        /// collection.
        /// </summary>
        private void fillPageItemsList()
            {
            if (pageTreeControl.TreeView.IsPageSelected)
                {
                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID);

                if (EmptyHelper.IsNullOrEmpty(page))
                    this.pageItemsGrid.DataSource = null;
                else
                    {
                    WebPageItemCollection articles = MainHost.Current.WebProject.PageItemManager.GetPageItems(page);
                    if (articles == null)
                        this.pageItemsGrid.DataSource = null;
                    else
                        {
                        // We have to clone the array and sort with it (otherwise we'd sort the list which is runtime cached).
                        List<WebPageItem> sortableList = new List<WebPageItem>(articles.ToArray());

                        // Sort.
                        sortableList.Sort(delegate(WebPageItem x, WebPageItem y)
                            {
                            // Sorts by area name ignoring case, then by order position ascending;
                            // for example, items with area "Main" and position 2 and area "main"
                            // and position 1 tie on area, so position 1 comes first.
                            int cmp = string.Compare(x.AreaName, y.AreaName, true);
                            if (cmp != 0)
                                return cmp;

                            return x.OrderPosition.CompareTo(y.OrderPosition);
                            });

                        this.pageItemsGrid.DataSource = sortableList;
                        }
                    }
                }
            else
                {
                this.pageItemsGrid.DataSource = null;
                }

            // Refresh.
            this.pageItemsListView.RefreshData();
            // The first row is selected after every refill, so selectArticleByID must run after
            // the refill to override this default.
            if (this.pageItemsListView.DataRowCount > 0)
                pageItemsListView.SelectRow(0);
            }

        #endregion

        #region Event Handler

        private void PageItemSelectForm_Load(object sender, EventArgs e)
            {
            if (DesignMode)
                return;

            CenterToParent();

            // The second argument is true only when the main window's tree uses the normal root
            // mode.
            pageTreeControl.TreeView.FillFromOther(((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView, ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);

            if (!string.IsNullOrEmpty(this._pageItemObjectID))
                {
                // The preset ID leads to its item, then to the item's page. The page is selected
                // in the tree, and after that the matching row is searched in the grid, so the row
                // is found only if the grid already holds that page's items.
                WebPageItem x = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(this._pageItemObjectID);

                if (!EmptyHelper.IsNullOrEmpty(x))
                    {
                    WebPage page = x.Page;
                    if (!EmptyHelper.IsNullOrEmpty(page))
                        {
                        pageTreeControl.TreeView.SelectPage(new PageSelectInformation
                            {
                            PageID = page.ID,
                            Source = PageSelectSource.Dialog
                            });
                        this.selectArticleByID(x.ID);
                        }
                    }
                }

            // Sets the OK state once loading is done, because the selections made above may have
            // changed it.
            PerformUpdateUI(null);
            }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler has stored the
        /// ObjectID.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
            {
            WebPageItem article = (WebPageItem)this.pageItemsListView.GetRow(this.pageItemsListView.GetSelectedRows()[0]);
            _pageItemObjectID = article.ObjectID;
            }

        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
            {
            this.fillPageItemsList();
            this.PerformUpdateUI(null);
            }

        /// <summary>
        /// Closes with OK so the caller treats the dialog as confirmed, but the flag makes
        /// PageItemObjectID return null to mean no link.
        /// </summary>
        private void buttonNoLink_Click(object sender, EventArgs e)
            {
            this._closedWithNoUrl = true;
            this._pageItemObjectID = null;
            DialogResult = DialogResult.OK;
            Close();
            }

        private void PageItemSelectForm_FormClosing(object sender, FormClosingEventArgs e)
            {
            }

        /// <summary>
        /// Selection and focus changes both rerun the UI update so the OK state follows the grid.
        /// </summary>
        private void pageItemsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
            this.PerformUpdateUI(null);
            }

        private void pageItemsListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
            {
            this.PerformUpdateUI(null);
            }

        #endregion

        #region Designer Stuff

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageItemSelectForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.pageTreeControl = new PageSelectTreeControl();
            this.pageItemsGrid = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.pageItemsListView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.directoryTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonNoLink = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.myThinBorderPanel2 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pageItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageItemsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).BeginInit();
            this.myThinBorderPanel2.SuspendLayout();
            this.SuspendLayout();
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
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // pageTreeControl
            // 
            this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // pageItemsGrid
            // 
            resources.ApplyResources(this.pageItemsGrid, "pageItemsGrid");
            this.pageItemsGrid.MainView = this.pageItemsListView;
            this.pageItemsGrid.Name = "pageItemsGrid";
            this.pageItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pageItemsListView});
            // 
            // pageItemsListView
            // 
            this.pageItemsListView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.Empty.Font")));
            this.pageItemsListView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.EvenRow.Font")));
            this.pageItemsListView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.FocusedCell.Font")));
            this.pageItemsListView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.FocusedRow.Font")));
            this.pageItemsListView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.GroupPanel.Font")));
            this.pageItemsListView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.GroupRow.Font")));
            this.pageItemsListView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.HeaderPanel.Font")));
            this.pageItemsListView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.OddRow.Font")));
            this.pageItemsListView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.Row.Font")));
            this.pageItemsListView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("pageItemsListView.Appearance.SelectedRow.Font")));
            this.pageItemsListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.directoryTypeGridColumn});
            this.pageItemsListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.pageItemsListView.GridControl = this.pageItemsGrid;
            this.pageItemsListView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            resources.ApplyResources(this.pageItemsListView, "pageItemsListView");
            this.pageItemsListView.Name = "pageItemsListView";
            this.pageItemsListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.pageItemsListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.pageItemsListView.OptionsBehavior.Editable = false;
            this.pageItemsListView.OptionsCustomization.AllowFilter = false;
            this.pageItemsListView.OptionsCustomization.AllowGroup = false;
            this.pageItemsListView.OptionsDetail.EnableMasterViewMode = false;
            this.pageItemsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pageItemsListView.OptionsView.EnableAppearanceEvenRow = true;
            this.pageItemsListView.OptionsView.ShowGroupPanel = false;
            this.pageItemsListView.OptionsView.ShowHorzLines = false;
            this.pageItemsListView.OptionsView.ShowIndicator = false;
            this.pageItemsListView.OptionsView.ShowVertLines = false;
            this.pageItemsListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.pageItemsListView_SelectionChanged);
            this.pageItemsListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.pageItemsListView_FocusedRowChanged);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "AreaNameIntelligent";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowMove = false;
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // directoryTypeGridColumn
            // 
            resources.ApplyResources(this.directoryTypeGridColumn, "directoryTypeGridColumn");
            this.directoryTypeGridColumn.FieldName = "NameIntelligent";
            this.directoryTypeGridColumn.Name = "directoryTypeGridColumn";
            this.directoryTypeGridColumn.OptionsColumn.AllowMove = false;
            this.directoryTypeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Name = "label2";
            // 
            // buttonNoLink
            // 
            resources.ApplyResources(this.buttonNoLink, "buttonNoLink");
            this.buttonNoLink.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoLink.Appearance.Font")));
            this.buttonNoLink.Appearance.Options.UseFont = true;
            this.buttonNoLink.Name = "buttonNoLink";
            this.buttonNoLink.WantDrawFocusRectangle = true;
            this.buttonNoLink.Click += new System.EventHandler(this.buttonNoLink_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.pageItemsGrid);
            this.panel1.Controls.Add(this.myThinBorderPanel2);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonNoLink);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // myThinBorderPanel2
            // 
            resources.ApplyResources(this.myThinBorderPanel2, "myThinBorderPanel2");
            this.myThinBorderPanel2.Controls.Add(this.pageTreeControl);
            this.myThinBorderPanel2.Name = "myThinBorderPanel2";
            // 
            // PageItemSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageItemSelectForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageItemSelectForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageItemSelectForm_FormClosing);
            this.Load += new System.EventHandler(this.PageItemSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pageItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageItemsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).EndInit();
            this.myThinBorderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

            }
		#endregion

        #region Fields Component Designer Generated

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoLink;
        private PageSelectTreeControl pageTreeControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomGrid.MyGridControl pageItemsGrid;
        private SolsaRel.Skinning.CustomGrid.MyGridView pageItemsListView;
        /// <summary>
        /// Shows each item's AreaNameIntelligent value; the next column shows NameIntelligent.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn directoryTypeGridColumn;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel2;

        #endregion

        #endregion
        }
    }
