/*
 * Lets the user pick one page item by first choosing a page in a tree copied from the main
 * window's page tree, then one entry in a list of that page's working-version items. On load it
 * restores the saved window state, mirrors the main tree and, if PageItemObjectID was set
 * beforehand, tries to select that item's page and the item itself. Each tree selection refills
 * the list, and each tree or list change reruns the UI update that enables OK only for a single
 * selected item under a selected page. OK stores the chosen item's ObjectID, while the no-link
 * button closes with OK but makes PageItemObjectID return null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.Interfaces;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.PageItems.DataInputsNew;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;

namespace NorvoFen.Main.UI.PageItems.DataInputs
{
    public class PageItemSelectForm :
        DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by the no-link button; once true, the PageItemObjectID getter returns null
        /// whatever mPageItemObjectID holds.
        /// </summary>
        bool mClosedWithNoUrl = false;
        /// <summary>
        /// Holds the preselection the caller sets before the form loads and, after OK, the ObjectID
        /// of the chosen item.
        /// </summary>
        string mPageItemObjectID = null;

        public PageItemSelectForm()
        {
            InitializeComponent();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The whole update is skipped while the host is exiting or when UuiController says
            // this update need not be processed.
            if (!MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // OK is enabled only when the tree has a page, not another kind of node,
                    // selected and exactly one list entry is selected, so buttonOK_Click can read
                    // SelectedItems[0] without a check.
                    if ((pageTreeControl.TreeView.SelectedNode != null) &&
                        (pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page) &&
                        (pageItemListView.SelectedItems.Count == 1))
                    {
                        buttonOK.Enabled = true;
                    }
                    else
                    {
                        buttonOK.Enabled = false;
                    }
                }
            }
        }

        public string PageItemObjectID
        {
            get
            {
                if (mClosedWithNoUrl)
                {
                    return null; // da ist dann weder ein Link noch Fehler
                }
                return this.mPageItemObjectID;
            }
            set { this.mPageItemObjectID = value; }
        }

        /// <summary>
        /// Selects the list entry whose tagged WebPageItem has the given ID and scrolls it into
        /// view; the loop stops at the first match, and when none matches the list is left with no
        /// selection.
        /// </summary>
        private void selectArticleByID(int articleID)
        {
            pageItemListView.SelectedItems.Clear();

            foreach (ListViewItem item in pageItemListView.Items)
            {
                WebPageItem webPageItem = (WebPageItem)item.Tag;
                if (webPageItem.ID == articleID)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the page currently selected in the tree, using the working
        /// version of its items; if no page is selected, the page is not found or it has no items,
        /// the list stays empty.
        /// </summary>
        private void fillPageItemsList()
        {
            pageItemListView.Items.Clear();

            if (this.pageTreeControl.TreeView.IsPageSelected)
            {
                WebPage selectedPage = MainHost.Current.WebProject.PageManager.GetPageByID(
                    this.pageTreeControl.TreeView.SelectedPageID);
                if (!EmptyHelper.IsNullOrEmpty(selectedPage))
                {
                    var pageItems =
                        MainHost.Current.WebProject.PageItemManager.GetPageItems(
                        selectedPage, NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning.VersioningVersion.Working);
                    if (pageItems != null)
                    {
                        List<WebPageItem> webPageItems =
                            new List<WebPageItem>(pageItems.ToArray());
                        // Orders by area name ignoring case, then by OrderPosition within one
                        // area; e.g. items in areas "main" (2), "Main" (1) and "aside" (5) come
                        // out as aside(5), Main(1), main(2).
                        webPageItems.Sort(
                            delegate(WebPageItem x, WebPageItem y)
                                {
                                    int nameSortResult = String.Compare(x.AreaName, y.AreaName, true);
                                    if (nameSortResult != 0)
                                    {
                                        return nameSortResult;
                                    } 
                                    else
                                    {
                                        return x.OrderPosition.CompareTo(y.OrderPosition);
                                    }
                                });
                        foreach (WebPageItem item in webPageItems)
                        {
                            ListViewItem listViewItem = new ListViewItem();
                            // A new ListViewItem starts with one subitem, so this pads it to two,
                            // one per column, before both texts are set.
                            while (listViewItem.SubItems.Count < 2)
                            {
                                listViewItem.SubItems.Add(String.Empty);
                            }
                            listViewItem.SubItems[0].Text =
                                item.AreaName; ;
                            string itemName =
                                item.Name;
                            // Items without a name are shown by their ObjectID; named items show
                            // the name with surrounding whitespace trimmed.
                            listViewItem.SubItems[1].Text =
                                String.IsNullOrEmpty(itemName) ? item.ObjectID : itemName.Trim();
                            // The tag carries the item itself; selectArticleByID and
                            // buttonOK_Click cast it back to WebPageItem.
                            listViewItem.Tag = item;

                            // The keys match the names given to tabImageList's images in
                            // InitializeComponent; every type other than Article gets the
                            // "database" icon.
                            if (item.Type == PageItemType.Article)
                            {
                                listViewItem.ImageKey = "article";
                            }
                            else
                            {
                                listViewItem.ImageKey = "database";
                            }

                            this.pageItemListView.Items.Add(listViewItem);
                        }
                    }
                }
            }

            // Selecting the first entry raises SelectedIndexChanged, so after a new page choice
            // the UI update runs with one item selected and OK can be enabled at once.
            if (this.pageItemListView.Items.Count > 0)
            {
                this.pageItemListView.Items[0].Selected = true;
            }
        }

        private void PageItemSelectForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                PersistanceHelper.RestoreState(this);
                CenterToParent();

                this.pageTreeControl.TreeView.FillFromOther(
                    MainHost.Current.MainForm.PageTreeControl.TreeView,
                    MainHost.Current.MainForm.PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);

                // The preselection takes effect only if it was set before the form is shown and
                // its ObjectID resolves to an item with a page. selectArticleByID searches the
                // list as it stands after SelectPage, so it finds the item only if that page
                // selection has refilled the list.
                if (!String.IsNullOrEmpty(this.mPageItemObjectID))
                {
                    WebPageItem webPageItem =
                        MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(
                        this.mPageItemObjectID,
                        NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning.VersioningVersion.Working);
                    if (!EmptyHelper.IsNullOrEmpty(webPageItem))
                    {
                        WebPage page = webPageItem.Page;
                        if (!EmptyHelper.IsNullOrEmpty(page))
                        {
                            this.pageTreeControl.TreeView.SelectPage(
                                new PageSelectInformation()
                                {
                                    PageID = page.ID,
                                    Source = PageSelectSource.Dialog,
                                });

                            selectArticleByID(webPageItem.ID);
                        }
                    }
                }

                // Called directly with null arguments so the columns get their width split once
                // the form has its restored size; the handler ignores both arguments.
                this.pageItemListView_SizeChanged(null, null);

                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Runs before the dialog closes with OK through the button's DialogResult; index 0 exists
        /// because DoUpdateUI enables this button only with exactly one selection.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            WebPageItem item =
                ((WebPageItem)this.pageItemListView.SelectedItems[0].Tag);
            this.mPageItemObjectID = item.ObjectID;
        }

        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
        {
            fillPageItemsList();
            PerformUpdateUI();
        }

        /// <summary>
        /// Closes with OK just like the OK button, so callers tell the two apart only by
        /// PageItemObjectID, which now returns null.
        /// </summary>
        private void buttonNoLink_Click(object sender, EventArgs e)
        {
            this.mClosedWithNoUrl = true;
            this.mPageItemObjectID = null;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Saves the window state whichever button or the close box ended the dialog, so the next
        /// load handler restores it.
        /// </summary>
        private void PageItemSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        private void pageItemListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void pageItemListView_SizeChanged(object sender, EventArgs e)
        {
            // Gives the first column 40% and the second 60% of the list's width; e.g. for a
            // 500-wide list that is 200 and 300.
            FormHelper.ResizeListViewColumns(this.pageItemListView, new double[] { 0.4, 0.6 });
        }

        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageItemSelectForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.pageTreeControl = new PageSelectTreeControl();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.pageItemListView = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonNoLink = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Appearance.Options.UseBackColor = true;
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pageTreeControl);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Appearance.Options.UseBackColor = true;
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.pageItemListView);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pageItemListView
            // 
            resources.ApplyResources(this.pageItemListView, "pageItemListView");
            this.pageItemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.pageItemListView.FullRowSelect = true;
            this.pageItemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.pageItemListView.HideSelection = false;
            this.pageItemListView.MultiSelect = false;
            this.pageItemListView.Name = "pageItemListView";
            this.pageItemListView.SmallImageList = this.tabImageList;
            this.pageItemListView.UseCompatibleStateImageBehavior = false;
            this.pageItemListView.View = System.Windows.Forms.View.Details;
            this.pageItemListView.SelectedIndexChanged += new System.EventHandler(this.pageItemListView_SelectedIndexChanged);
            this.pageItemListView.SizeChanged += new System.EventHandler(this.pageItemListView_SizeChanged);
            // 
            // ColumnHeader1
            // 
            resources.ApplyResources(this.ColumnHeader1, "ColumnHeader1");
            // 
            // ColumnHeader2
            // 
            resources.ApplyResources(this.ColumnHeader2, "ColumnHeader2");
            // 
            // tabImageList
            // 
            this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImageList.Images.SetKeyName(0, "article");
            this.tabImageList.Images.SetKeyName(1, "database");
            // 
            // buttonNoLink
            // 
            resources.ApplyResources(this.buttonNoLink, "buttonNoLink");
            this.buttonNoLink.Name = "buttonNoLink";
            this.buttonNoLink.Click += new System.EventHandler(this.buttonNoLink_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonNoLink);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // PageItemSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageItemSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PageItemSelectForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageItemSelectForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonNoLink;
        private PageSelectTreeControl pageTreeControl;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.ImageList tabImageList;
        private DevExpress.XtraEditors.PanelControl panel1;
        private System.Windows.Forms.ListView pageItemListView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.PanelControl panel3;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
    }
}
