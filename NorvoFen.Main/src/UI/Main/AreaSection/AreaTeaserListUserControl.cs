/*
 * Shows every teaser slot that the primary template defines for the selected page or project
 * folder, in a single-column owner-drawn list, and lets the user edit or delete the teaser behind
 * a slot. The SelectionInfo setter stores the selection and calls Refill, which merges slot names
 * with stored attributes; each list item's Tag holds a Pair of slot name and attribute. EditTeaser
 * and the delete handler read that Pair, check edit access on the stored selection, save or
 * delete, repaint the row and mark pages dirty before flushing the reasons. Menu state comes from
 * CheckCommandEnabled, which both the command routing engine and UpdateUI query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.UI.PageItems;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.Properties;
using System.Collections;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.ContextMenuExtenderMenu;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Folders;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.AccessControl;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Model;
using Zeta.EnterpriseLibrary.Windows.Common;

namespace NorvoFen.Main.UI.Main.AreaSection
{
    /// <summary>
    /// Acts as a command routing target: it answers the Properties and Delete commands itself and
    /// passes every other command on.
    /// </summary>
    public class AreaTeaserListUserControl : UserControlBase, IUICommandRoutingTarget
    {   
        public AreaTeaserListUserControl()
        {
            InitializeComponent();
            // Registration and the context menu extender are skipped in the designer, where no
            // routing engine or project is available.
            if (!DesignMode)
            {
                UICommandRoutingEngine.Current.AddTarget(this);
                // The extender inserts extra menu entries at the placeholder separator and item,
                // and asks teaserContextMenuExternderMenu_NeedContext for the ID of the selected
                // teaser.
                _teaserContextMenuExternderMenu =
                    new ContextMenuExtenderToolStripMenuInline(
                        teaserContextMenuStrip, teaserIContextMenuExtenderPlaceHolderToolStripMenuItem,
                        teaserIContextMenuExtenderPlaceHolderToolStripSeparator, "teaserList", new ContextMenuExtenderNeedContextEventHandler(teaserContextMenuExternderMenu_NeedContext));
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. When the template defines no teaser names, the list is
        /// left empty.
        /// </summary>
        public void Refill(WebPage page)
        {
            listViewControl.Items.Clear();

            WebPageAreaInfoCollection pageAreaInfos = Host.Current.WebProject.PrimaryTemplateProject.GetAreaInfos(page);

            ICollection<string> teaserNames = pageAreaInfos.TeaserNames;
            if (teaserNames.Count > 0)
            {
                // Only attributes stored directly on this page are fetched; inherited ones are not
                // listed here.
                List<WebAttribute> attributes = new List<WebAttribute>(
                    (WebAttribute[])Host.Current.WebProject.AttributeManager.GetNonInheritedAttributesByNames(teaserNames, page).ToArray(typeof(WebAttribute)));

                // generate dummmy attribute for the case that there is no db attribute
                if (teaserNames.Count > attributes.Count)
                {
                    // Fills each slot that has no stored attribute with an unsaved placeholder.
                    // Names are matched without regard to case, so a stored "right" covers the
                    // slot "Right". Example: names {Left, Right} and stored {right} add a
                    // placeholder only for "Left".
                    foreach (string teaserName in teaserNames)
                    {
                        // A negative index means no stored attribute matches this name.
                        if (attributes.FindIndex(a => { return 0 == String.Compare(teaserName, a.Name, true); }) < 0)
                        {
                            WebAttribute attribute = new WebAttribute(page)
                            {
                                Name = teaserName
                            };
                            attributes.Add(attribute);
                        }
                    }
                }

                // The sort ignores case, so the example above lists "Left" before "right" whether
                // or not the entry is a placeholder.
                attributes.Sort((a, b) => { return String.Compare(a.Name, b.Name, true); });

                // Redraw is paused while items are added one by one, so the owner-drawn list
                // repaints once at the end.
                using (TemporaryRedrawPauser pauser = new TemporaryRedrawPauser(listViewControl))
                    foreach (WebAttribute attribute in attributes)
                    {
                        AddTeaserToList(attribute);
                    }
            }
        }

        public void Clear()
        {
            listViewControl.Items.Clear();
        }

        /// <summary>
        /// Write-only. The stored value is later needed by EditTeaser and the delete handler for
        /// the access check and the target page, so it has to be set before either runs.
        /// </summary>
        public PageTreeSelectionInformation SelectionInfo
        {
            set
            {
                _selectionInfo = value;
                if (value.SelectionMode == TreeSelectionMode.Page)
                {
                    Refill(value.Page);
                    return;
                }
                if (value.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    Refill(value.ProjectFolder);
                    return;
                }
                // Any other selection mode, such as no selection, leaves the list empty.
                listViewControl.Items.Clear();
            }
        }

        /// <summary>
        /// A common helper routine to bring up a properties dialog for a specified web attribute.
        /// The code would be duplicated for e.g. teasers and logos so we put it here.
        /// </summary>
        /// <param name="listViewItem"></param>
        private void EditTeaser(ListViewItem listViewItem)
        {
            // The whole edit, dialog included, runs inside the scope of the access ticket, which
            // is disposed when the edit ends.
            using (WebAccessControlTicket ticket = Host.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, _selectionInfo.PageOrProjectFolder))
            {
                Pair<string, WebAttribute> pair = listViewItem.Tag as Pair<string, WebAttribute>;
                WebAttribute webAttribute = pair.Second;
                // An attribute that is not in the database yet, such as a placeholder from Refill
                // or one cleared by a delete, takes the create path. The new attribute is built
                // from the slot name kept in pair.One.
                if (DBObjectBase.IsNullOrEmpty(webAttribute))
                {
                    WebPage page = _selectionInfo.PageOrProjectFolder;
                    webAttribute = new WebAttribute(page)
                    {
                        Name = pair.One,
                        CategoryName = WebAttribute.TeaserCategoryName
                    };

                    using (TeaserEditForm dialog = new TeaserEditForm())
                    {
                        dialog.ProjectFolder = _selectionInfo.PageOrProjectFolder.ProjectFolder;
                        dialog.Attribute = webAttribute;
                        if (DialogResult.OK == dialog.ShowDialog(ParentForm))
                        {
                            webAttribute.Store();
                            // The Tag's Pair now points to the stored attribute, so later edits
                            // take the update path and Delete becomes enabled.
                            pair.Second = webAttribute;

                            UpdateTeaserInList(listViewItem, pair);

                            Host.Current.WebProject.DependencyManager.SetPageDirty(
                                page, string.Format(Resources.Str_UIPageItems_TeaserWasModified, webAttribute.Name));

                            // A new teaser affects the subtree only when it is entailed; the page
                            // itself is always marked.
                            if (webAttribute.Entail)
                            {
                                Host.Current.WebProject.DependencyManager.SetSubtreeDirty(
                                    page, string.Format(Resources.Str_UIPageItems_TeaserWasModified, webAttribute.Name));
                            }

                            // Flushing comes last, after every dirty mark for this change has been
                            // collected.
                            Host.Current.WebProject.DependencyManager.FlushDirtyReasons();
                        }
                    }
                }
                else
                {
                    bool oldEntail = webAttribute.Entail;
                    string oldValue = webAttribute.Value;

                    // The dialog edits a clone. If the user cancels, the stored attribute is left
                    // untouched; only OK copies the changes back and stores them.
                    WebAttribute attribute = webAttribute.Clone() as WebAttribute;
                    attribute.CategoryName = WebAttribute.TeaserCategoryName;
                    using (TeaserEditForm dialog = new TeaserEditForm())
                    {
                        dialog.ProjectFolder = _selectionInfo.PageOrProjectFolder.ProjectFolder;
                        dialog.Attribute = attribute;
                        if (DialogResult.OK == dialog.ShowDialog(ParentForm))
                        {
                            webAttribute.CopyFrom(attribute);
                            webAttribute.Store();
                            UpdateTeaserInList(listViewItem, pair);

                            Host.Current.WebProject.DependencyManager.SetPageDirty(
                                webAttribute.PageID, string.Format(Resources.Str_UIPageItems_TeaserWasModified, webAttribute.Name));

                            bool newEntail = webAttribute.Entail;
                            string newValue = webAttribute.Value;
                            // The subtree must be republished when entailment was switched on or
                            // off, or when an entailed value changed. Examples: entail false→true
                            // marks the subtree; entail true→true with an unchanged value marks
                            // only the page.
                            if (oldEntail != newEntail || (newEntail && oldValue != newValue))
                            {
                                Host.Current.WebProject.DependencyManager.SetSubtreeDirty(
                                    webAttribute.Page, string.Format(Resources.Str_UIPageItems_TeaserWasModified, webAttribute.Name));
                            }

                            Host.Current.WebProject.DependencyManager.FlushDirtyReasons();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new row with its text and its Pair Tag set before it is added to the list.
        /// </summary>
        private void AddTeaserToList(WebAttribute attribute)
        {
            ListViewItem listViewItem = new ListViewItem();
            UpdateTeaserInList(listViewItem, attribute);   
            listViewControl.Items.Add(listViewItem);
        }

        /// <summary>
        /// Used only for new rows. It sets the display text and wraps the attribute in a fresh Pair
        /// keyed by its name.
        /// </summary>
        private static void UpdateTeaserInList(ListViewItem listViewItem, WebAttribute attribute)
        {
            listViewItem.Text = attribute.Name;           
            listViewItem.Tag = new Pair<string, WebAttribute>(attribute.Name, attribute);
        }

        /// <summary>
        /// Reuses the existing Pair and leaves the row text as it is, then forces an immediate
        /// repaint of that row so the owner-drawn list shows the new attribute state.
        /// </summary>
        private void UpdateTeaserInList(ListViewItem listViewItem, Pair<string, WebAttribute> pair)
        {
            listViewItem.Tag = pair;

            listViewControl.Invalidate(listViewItem.Bounds);
            listViewControl.Update();
        }

        #region UI stuff

        public Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl ListViewControl
        {
            get
            {
                return listViewControl;
            }
        }

        /// <summary>
        /// Asks this control's own CheckCommandEnabled for each menu item's state, then lets the
        /// main form refresh its own commands.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            bool isEnabled = false;
            CheckCommandEnabled(ref isEnabled, AppCommandTypes.Properties, UICommandArgs.Empty);
            this.propertiesToolStripMenuItem.Enabled = isEnabled;

            isEnabled = false;
            CheckCommandEnabled(ref isEnabled, AppCommandTypes.Delete, UICommandArgs.Empty);
            this.deleteToolStripMenuItem.Enabled = isEnabled;

            if (Host.Current != null && Host.Current.MainForm != null)
            {
                Host.Current.MainForm.UpdateUI();
            }
        }

        #endregion

        #region Events

        private void listViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tells the routing engine that command states may have changed with the new
            // selection.
            UICommandRoutingEngine.Current.NotifyStateDirty();

            // The context menu is attached only while a row is selected, so a right-click on empty
            // space opens no menu.
            if ( listViewControl.SelectedItems.Count <= 0    )
            {
                listViewControl.ContextMenuStrip = null;   
            } 
            else
            {
                listViewControl.ContextMenuStrip = this.teaserContextMenuStrip;
            }

            UpdateUI();
        }

        private void listViewControl_SizeChanged(object sender, EventArgs e)
        {
            // The single column fills 99% of the list width.
            FormHelper.ResizeListViewColumns(this.listViewControl, new double[] { 0.99 });
        }       

        void TeaserListUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The handler ignores its arguments, so it can be called with nulls to size the
                // column once on load.
                listViewControl_SizeChanged(null, null);
                UpdateUI();
            }
        }

        private void listViewControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click first selects the row under the cursor, so the context menu acts on
            // that row.
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem lvi = listViewControl.GetItemAt(e.X, e.Y);
                ExtendedListViewControl.SafeSelectSingleItem(lvi);
            }
        }

        private void listViewControl_DoubleClick(object sender, EventArgs e)
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                this.EditTeaser(listViewControl.SelectedItems[0]);
            }
        }

        private void listViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The Return key opens the same edit as a double-click.
            if (e.KeyCode == Keys.Return && listViewControl.SelectedItems.Count > 0)
            {
                this.EditTeaser(listViewControl.SelectedItems[0]);
            }
        }

        #region Context menu

        /// <summary>
        /// Event for propertiesToolStripMenuItem click
        /// </summary>
        public void propertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reached from the menu, or through ExecuteCommand only while this item is enabled,
            // which requires a selection.
            EditTeaser(listViewControl.SelectedItems[0]);
        }

        #endregion

        #endregion

        #region IUICommandRoutingTarget Members

        // ------------------------------------------------------------------
        /// <summary>
        /// CheckCommandEnabled support
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="command"></param>
        /// <param name="args"></param>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                // Properties is enabled for any selected row, even a placeholder, because editing
                // a placeholder creates the teaser.
                isEnabled = this.listViewControl.SelectedItems.Count > 0;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                if (listViewControl.SelectedItems.Count > 0)
                {
                    Pair<string, WebAttribute> pair = listViewControl.SelectedItems[0].Tag as Pair<string, WebAttribute>;

                    // Delete is enabled only when the selected slot holds a stored attribute, so
                    // placeholders cannot be deleted.
                    isEnabled = !DBObjectBase.IsNullOrEmpty(pair.Second);
                }
                else
                {
                    isEnabled = false;
                }

                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                // Commands this control does not handle go on to the next routing target.
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// ExecuteCommand support
        /// </summary>
        /// <param name="command"></param>
        /// <param name="args"></param>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                if (this.propertiesToolStripMenuItem.Enabled)
                {
                    // Commands run through the menu items' click handlers, so menu, keyboard and
                    // routed commands all follow the same path.
                    this.propertiesToolStripMenuItem.PerformClick();
                    return UICommandResultInformation.WasProcessed;
                }
            }
            else if (command == AppCommandTypes.Delete)
            {
                this.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }        

        /// <summary>
        /// This control's events should automatically invoke an update on control state.
        /// </summary>
        public Control ObservableControl
        {
            // The routing engine watches this list's events to refresh command state.
            get { return listViewControl; }
        }

        #endregion

        #region ContextMenuExtender

        public void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (WebAccessControlTicket ticket = Host.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, _selectionInfo.PageOrProjectFolder))
            {
                ListViewItem listViewItem = listViewControl.SelectedItems[0];
                Pair<string, WebAttribute> pair = listViewItem.Tag as Pair<string, WebAttribute>;
                WebAttribute attribute = pair.Second;

                if (DialogResult.Yes == Host.Current.MessageBoxShow(FindForm(), Resources.Str_UIMain_DoYouReallyWantToDeleteTheSelectedItem,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    attribute.Delete();

                    // The slot stays in the list: pair.One keeps the name and Second becomes null.
                    // This disables Delete and sends the next edit down the create path.
                    pair.Second = null;
                    UpdateTeaserInList(listViewItem, pair);

                    // The deleted attribute object is still used here for its page, name and
                    // Entail flag.
                    Host.Current.WebProject.DependencyManager.SetPageDirty(
                        attribute.PageID, string.Format(Resources.Str_UIMain_TeaserWasDeleted, attribute.Name));

                    // The subtree is marked only when the deleted teaser was entailed.
                    if (attribute.Entail)
                    {
                        Host.Current.WebProject.DependencyManager.SetSubtreeDirty(
                            attribute.Page, string.Format(Resources.Str_UIMain_TeaserWasDeleted, attribute.Name));
                    }

                    Host.Current.WebProject.DependencyManager.FlushDirtyReasons();
                }
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the slot is still a placeholder, otherwise the
        /// stored attribute's ID.
        /// </summary>
        object teaserContextMenuExternderMenu_NeedContext()
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                Pair<string, WebAttribute> pair = listViewControl.SelectedItems[0].Tag as Pair<string, WebAttribute>;

                if (DBObjectBase.IsNullOrEmpty(pair.Second)) return 0;
                return pair.Second.ID;
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Disposes the designer-created components, which include the context menu strip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows-Form-Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaTeaserListUserControl));
            this.listViewControl = new NorvoFen.Main.UI.Main.AreaSection.CoreAreaTeaserListControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.teaserContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teaserIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.teaserIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teaserContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewControl
            // 
            this.listViewControl.AutoCheckSelected = true;
            this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.listViewControl, "listViewControl");
            this.listViewControl.FullRowSelect = true;
            this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewControl.HideSelection = false;
            this.listViewControl.MultiSelect = false;
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.OwnerDraw = true;
            this.listViewControl.UseCompatibleStateImageBehavior = false;
            this.listViewControl.UseTriStateCheckBoxes = false;
            this.listViewControl.View = System.Windows.Forms.View.Details;
            this.listViewControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseClick);
            this.listViewControl.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
            this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
            this.listViewControl.SizeChanged += new System.EventHandler(this.listViewControl_SizeChanged);
            this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            // 
            // teaserContextMenuStrip
            // 
            this.teaserContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.teaserIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.teaserIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteToolStripMenuItem});
            this.teaserContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.teaserContextMenuStrip, "teaserContextMenuStrip");
            // 
            // propertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // teaserIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.teaserIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "teaserIContextMenuExtenderPlaceHolderToolStripSeparator";
            resources.ApplyResources(this.teaserIContextMenuExtenderPlaceHolderToolStripSeparator, "teaserIContextMenuExtenderPlaceHolderToolStripSeparator");
            // 
            // teaserIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.teaserIContextMenuExtenderPlaceHolderToolStripMenuItem, "teaserIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.teaserIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "teaserIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // AreaTeaserListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewControl);
            this.Name = "AreaTeaserListUserControl";
            this.Load += new System.EventHandler(this.TeaserListUserControl_Load);
            this.teaserContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private CoreAreaTeaserListControl listViewControl;
        private ColumnHeader columnHeader1;
        private ContextMenuStrip teaserContextMenuStrip;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Created in the constructor only at runtime; it stays null in the designer.
        /// </summary>
        protected ContextMenuExtenderToolStripMenuInline _teaserContextMenuExternderMenu;
        private ToolStripSeparator teaserIContextMenuExtenderPlaceHolderToolStripSeparator;
        private ToolStripMenuItem teaserIContextMenuExtenderPlaceHolderToolStripMenuItem;

        #endregion

        /// <summary>
        /// The last selection passed to SelectionInfo, which EditTeaser and the delete handler use
        /// for the access check and the target page.
        /// </summary>
        private PageTreeSelectionInformation _selectionInfo;
    }
}
