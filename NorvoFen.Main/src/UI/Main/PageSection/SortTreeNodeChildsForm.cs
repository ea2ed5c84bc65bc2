/*
 * Dialog that shows the child pages of one page, lets the user reorder them by dragging, by name
 * sorting or by single-step moves, and writes the new order back on OK. Initialize must be called
 * before the form loads, because loading fills the list from the page's children. The ID order
 * recorded at fill time is compared with the list's order on OK. Only then are changed order
 * positions computed and passed to the page manager, and the dialog reports OK only when something
 * moved.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.NativeHooking;
using NorvoFen.RuntimeGui.Progress;

using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.GuiFoundation.SmartControlProxies;
using NorvoFen.Main.UI.Main.TreeStructure;
using NorvoFen.RuntimeBase.AppHost.RuntimeAppHost;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.UI.Main.PageSection
{
    public class SortTreeNodeChildsForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set by Initialize; FillItemToControls dereferences it, so it must be set before Load
        /// runs.
        /// </summary>
        WebPage _parentPage;
        /// <summary>
        /// Written by FillControlsToItem and read by buttonOK_Click to pick the dialog result.
        /// </summary>
        bool _hasChanged = false;
        /// <summary>
        /// Child IDs in the order the page manager returned them; the baseline for change
        /// detection.
        /// </summary>
        readonly List<int> _initialIDOrder = new List<int>();
        readonly List<int> _nowIDOrder = new List<int>();

        private System.ComponentModel.IContainer components;
        private DragAndDropListView childPagesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ContextMenuStrip sortingActionsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem sortByNameAscendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByNameDescendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem moveSelectedPageUpByOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveSelectedPageDownByOneToolStripMenuItem;
        private System.Windows.Forms.ImageList pagesImageList;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton sortingActionsButton;
        private DevExpress.XtraEditors.TextEdit pagePathTextBox;

        public SortTreeNodeChildsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the one context menu is shared by the list view and the sorting
        /// actions button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortTreeNodeChildsForm));
            this.sortingActionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.sortByNameAscendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByNameDescendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveSelectedPageUpByOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveSelectedPageDownByOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childPagesListView = new DragAndDropListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pagesImageList = new System.Windows.Forms.ImageList();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pagePathTextBox = new DevExpress.XtraEditors.TextEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sortingActionsButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.sortingActionsContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePathTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sortingActionsContextMenuStrip
            // 
            resources.ApplyResources(this.sortingActionsContextMenuStrip, "sortingActionsContextMenuStrip");
            this.sortingActionsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sortByNameAscendingToolStripMenuItem,
                this.sortByNameDescendingToolStripMenuItem,
                this.toolStripSeparator1,
                this.moveSelectedPageUpByOneToolStripMenuItem,
                this.moveSelectedPageDownByOneToolStripMenuItem});
            this.sortingActionsContextMenuStrip.Name = "sortingActionsContextMenuStrip";
            // 
            // sortByNameAscendingToolStripMenuItem
            // 
            resources.ApplyResources(this.sortByNameAscendingToolStripMenuItem, "sortByNameAscendingToolStripMenuItem");
            this.sortByNameAscendingToolStripMenuItem.Name = "sortByNameAscendingToolStripMenuItem";
            this.sortByNameAscendingToolStripMenuItem.Click += new System.EventHandler(this.sortByNameAscendingToolStripMenuItem_Click);
            // 
            // sortByNameDescendingToolStripMenuItem
            // 
            resources.ApplyResources(this.sortByNameDescendingToolStripMenuItem, "sortByNameDescendingToolStripMenuItem");
            this.sortByNameDescendingToolStripMenuItem.Name = "sortByNameDescendingToolStripMenuItem";
            this.sortByNameDescendingToolStripMenuItem.Click += new System.EventHandler(this.sortByNameDescendingToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // moveSelectedPageUpByOneToolStripMenuItem
            // 
            resources.ApplyResources(this.moveSelectedPageUpByOneToolStripMenuItem, "moveSelectedPageUpByOneToolStripMenuItem");
            this.moveSelectedPageUpByOneToolStripMenuItem.Name = "moveSelectedPageUpByOneToolStripMenuItem";
            this.moveSelectedPageUpByOneToolStripMenuItem.Click += new System.EventHandler(this.moveSelectedPageUpByOneToolStripMenuItem_Click);
            // 
            // moveSelectedPageDownByOneToolStripMenuItem
            // 
            resources.ApplyResources(this.moveSelectedPageDownByOneToolStripMenuItem, "moveSelectedPageDownByOneToolStripMenuItem");
            this.moveSelectedPageDownByOneToolStripMenuItem.Name = "moveSelectedPageDownByOneToolStripMenuItem";
            this.moveSelectedPageDownByOneToolStripMenuItem.Click += new System.EventHandler(this.moveSelectedPageDownByOneToolStripMenuItem_Click);
            // 
            // childPagesListView
            // 
            resources.ApplyResources(this.childPagesListView, "childPagesListView");
            this.childPagesListView.AllowDrop = true;
            this.childPagesListView.AllowReorder = true;
            this.childPagesListView.AutoCheckSelected = true;
            this.childPagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1});
            this.childPagesListView.ColumnTypes = null;
            this.childPagesListView.ContextMenuStrip = this.sortingActionsContextMenuStrip;
            this.childPagesListView.FullRowSelect = true;
            this.childPagesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.childPagesListView.HideSelection = false;
            this.childPagesListView.LineColor = System.Drawing.Color.GreenYellow;
            this.childPagesListView.MultiSelect = false;
            this.childPagesListView.Name = "childPagesListView";
            this.childPagesListView.ShowItemToolTips = true;
            this.childPagesListView.SmallImageList = this.pagesImageList;
            this.childPagesListView.UseCompatibleStateImageBehavior = false;
            this.childPagesListView.UseTriStateCheckBoxes = false;
            this.childPagesListView.View = System.Windows.Forms.View.Details;
            this.childPagesListView.SelectedIndexChanged += new System.EventHandler(this.childPagesListView_SelectedIndexChanged);
            this.childPagesListView.SizeChanged += new System.EventHandler(this.childPagesListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // pagesImageList
            // 
            this.pagesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pagesImageList.ImageStream")));
            this.pagesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pagesImageList.Images.SetKeyName(0, "root");
            this.pagesImageList.Images.SetKeyName(1, "project-folder-active");
            this.pagesImageList.Images.SetKeyName(2, "project_folder_inactive");
            this.pagesImageList.Images.SetKeyName(3, "page-active");
            this.pagesImageList.Images.SetKeyName(4, "page-url");
            this.pagesImageList.Images.SetKeyName(5, "page-invisible");
            this.pagesImageList.Images.SetKeyName(6, "page-inactive");
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pagePathTextBox);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.sortingActionsButton);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.childPagesListView);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Name = "panelControl1";
            // 
            // pagePathTextBox
            // 
            resources.ApplyResources(this.pagePathTextBox, "pagePathTextBox");
            this.pagePathTextBox.Name = "pagePathTextBox";
            this.pagePathTextBox.Properties.AccessibleDescription = resources.GetString("pagePathTextBox.Properties.AccessibleDescription");
            this.pagePathTextBox.Properties.AccessibleName = resources.GetString("pagePathTextBox.Properties.AccessibleName");
            this.pagePathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("pagePathTextBox.Properties.AutoHeight")));
            this.pagePathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("pagePathTextBox.Properties.Mask.AutoComplete")));
            this.pagePathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("pagePathTextBox.Properties.Mask.BeepOnError")));
            this.pagePathTextBox.Properties.Mask.EditMask = resources.GetString("pagePathTextBox.Properties.Mask.EditMask");
            this.pagePathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("pagePathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.pagePathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("pagePathTextBox.Properties.Mask.MaskType")));
            this.pagePathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("pagePathTextBox.Properties.Mask.PlaceHolder")));
            this.pagePathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("pagePathTextBox.Properties.Mask.SaveLiteral")));
            this.pagePathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("pagePathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.pagePathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("pagePathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.pagePathTextBox.Properties.NullValuePrompt = resources.GetString("pagePathTextBox.Properties.NullValuePrompt");
            this.pagePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("pagePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.pagePathTextBox.Properties.ReadOnly = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // sortingActionsButton
            // 
            resources.ApplyResources(this.sortingActionsButton, "sortingActionsButton");
            this.sortingActionsButton.ContextMenuStrip = this.sortingActionsContextMenuStrip;
            this.sortingActionsButton.Image = ((System.Drawing.Image)(resources.GetObject("sortingActionsButton.Image")));
            this.sortingActionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sortingActionsButton.Name = "sortingActionsButton";
            this.sortingActionsButton.Click += new System.EventHandler(this.sortingActionsButton_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // SortTreeNodeChildsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SortTreeNodeChildsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SortTreeNodeChildsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SortTreeNodeChildsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortTreeNodeChildsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SortTreeNodeChildsForm_FormClosing);
            this.Load += new System.EventHandler(this.SortTreeNodeChildsForm_Load);
            this.sortingActionsContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePathTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public void Initialize(WebPage page)
        {
            _parentPage = page;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Rebuilds the list from scratch, so calling this again discards any unsaved
            // reordering.
            this.pagePathTextBox.Text = _parentPage.NameOrTitle;
            childPagesListView.Items.Clear();
            _initialIDOrder.Clear();

            List<IWebPage> childs = MainHost.Current.WebProject.PageManager.
                GetVisualPageInfosByParentID(_parentPage.ID);

            if (childs != null &&
                childs.Count > 0)
            {
                // Replace only acts while the {PageCount} placeholder is still in the label text,
                // so a later refill keeps the first count.
                label3.Text = label3.Text.Replace("{PageCount}", childs.Count.ToString());

                foreach (IWebPage childPage in childs)
                {
                    _initialIDOrder.Add(childPage.ID);

                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = childPage.Name;
                    string imageKey;
                    System.Drawing.Color? foreColor;
                    // The image key and optional colour come from the tree control, so the list
                    // matches the tree's icons; the colour is applied only when one is returned.
                    CorePageTreeControlNew.GetImageKey(childPage, out imageKey, out foreColor);
                    if (foreColor.HasValue) lvi.ForeColor = foreColor.Value;
                    lvi.ImageKey = imageKey;
                    // The Tag keeps the page object so FillControlsToItem can read IDs and order
                    // positions back in list order.
                    lvi.Tag = childPage;
                    childPagesListView.Items.Add(lvi);
                }
            }
            else
                label3.Text = label3.Text.Replace("{PageCount}", (0).ToString());
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _nowIDOrder.Clear();
            foreach (ListViewItem childLvi in childPagesListView.Items)
            {
                IWebPage page = (IWebPage)childLvi.Tag;
                _nowIDOrder.Add(page.ID);
            }

            _hasChanged = false;
            // Reordering never adds or removes items, so both ID lists have the same length and
            // are compared position by position.
            for (int i = 0; i < _initialIDOrder.Count; i++)
                if (_initialIDOrder[i] != _nowIDOrder[i])
                {
                    _hasChanged = true;
                    break;
                }

            if (_hasChanged)
            {
                List<Pair<IWebPage, int>> pages = new List<Pair<IWebPage, int>>();
                // j is the lowest order position the next item may take. Items already at or above
                // j keep their position and only items below it get new ones. Example: list order
                // A(2), B(0), C(1): A keeps 2 and j becomes 3, B gets 3, C gets 4, giving A, B, C.
                int j = 0;
                foreach (ListViewItem childLvi in childPagesListView.Items)
                {
                    IWebPage p = (IWebPage)childLvi.Tag;
                    if (p.OrderPosition < j)
                    {
                        pages.Add(new Pair<IWebPage, int>(p, j));
                        j++;
                    }
                    else if (p.OrderPosition > j)
                        j = p.OrderPosition + 1;
                    else
                        j++;
                }

                if (pages.Count > 0)
                {
                    // The lambda passes the parent and the collected page/position pairs to
                    // ChangePagesOrderPosition. The using block is empty, so the object is
                    // disposed as soon as its constructor returns.
                    using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(MainHost.Current,
                        (sender, e) =>
                            MainHost.Current.WebProject.PageManager.ChangePagesOrderPosition(_parentPage, pages, OutputInformation.All),
                        BackgroundWorkerLongProgressGui.CancellationMode.BlockAndWaitForComplete))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Skips the update while the application is exiting or when the controller rejects this
        /// update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting || !UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // The move handlers index SelectedItems[0], so both move items are enabled only while
            // exactly one item is selected.
            moveSelectedPageDownByOneToolStripMenuItem.Enabled =
                moveSelectedPageUpByOneToolStripMenuItem.Enabled = childPagesListView.SelectedItems.Count == 1;
        }

        void SortTreeNodeChildsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                PersistanceHelper.RestoreState(this);
                CenterToParent();

                InitiallyFillLists();
                FillItemToControls();
                // Called directly to size the column once the list is filled; the handler ignores
                // its arguments, so nulls are passed.
                this.childPagesListView_SizeChanged(null, null);

                PerformUpdateUI();
            }
        }

        private void SortTreeNodeChildsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        private void sortingActionsButton_Click(object sender, EventArgs e)
        {
            Control ctrl = (Control) sender;
            // Opens the shared context menu just under the button, at its left edge in the
            // button's own coordinates.
            ctrl.ContextMenuStrip.Show(ctrl, new System.Drawing.Point(0, ctrl.Height));
        }

        private void childPagesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void childPagesListView_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the single column at 99% of the list width.
            FormHelper.ResizeListViewColumns(childPagesListView, new double[] {0.99});
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The caller sees OK only if the order actually changed; an unchanged order returns
            // Cancel even when OK was pressed.
            using (new WaitCursor(this))
            {
                FillControlsToItem();

                DialogResult = _hasChanged ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        #region shorting stuff
        enum SortKind
        {
            AtoZAscending,
            AtoZDescending
        }

        /// <summary>
        /// Compares items by their text with string.CompareTo and negates the result for descending
        /// order, so "Beta" versus "Alpha" is positive ascending and negative descending.
        /// </summary>
        private class HelpSorter : System.Collections.IComparer
        {
            private readonly SortKind _kind;
            public HelpSorter(SortKind kind)
            {
                _kind = kind;
            }

            public int Compare(object x, object y)
            {
                ListViewItem itemX = (ListViewItem) x;
                ListViewItem itemY = (ListViewItem) y;

                var returner = itemX.Text.CompareTo(itemY.Text);
                if (_kind == SortKind.AtoZDescending)
                    return returner * -1;
                return returner;
            }

        }

        private void sortByNameAscendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Assigning the sorter sorts the items once; clearing it right after leaves the sorted
            // order in place for later manual moves.
            childPagesListView.ListViewItemSorter = new HelpSorter(SortKind.AtoZAscending);
            childPagesListView.ListViewItemSorter = null;
        }

        private void sortByNameDescendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childPagesListView.ListViewItemSorter = new HelpSorter(SortKind.AtoZDescending);
            childPagesListView.ListViewItemSorter = null;
        }

        private void moveSelectedPageUpByOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Relies on DoUpdateUI having enabled this item only when exactly one list item is
            // selected.
            childPagesListView.MoveItemUpByOne(childPagesListView.SelectedItems[0]);
        }

        private void moveSelectedPageDownByOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childPagesListView.MoveItemDownByOne(childPagesListView.SelectedItems[0]);
        }

        #endregion

    }
}
