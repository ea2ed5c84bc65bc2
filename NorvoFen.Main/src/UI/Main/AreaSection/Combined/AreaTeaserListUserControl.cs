/*
 * Shows the teaser names the page's template declares as a one-column list and lets the user edit
 * or remove the stored attribute behind each row. Setting SelectionInfo calls Refill, which merges
 * the stored attributes with the template's names, adds placeholders for names that have none, and
 * tags every row with a Pair of name and attribute. Edit and delete are reached through the
 * routing engine's Properties and Delete commands, the toolbar buttons, the context menu,
 * double-click, single-click edit or keys. Every change touches the text attribute and its
 * "_title" companion together, marks the affected pages dirty and then flushes the dirty reasons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Collections;

using System.ComponentModel;
using System.Globalization;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.ProjectManagement;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.PageItems;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Working;
using NorvoFen.Main.UI.Beginners;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Machinery;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.Code;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.UI.Main.MainWindow;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined {
    /// <summary>
    /// Registers itself as a command routing target, so the Properties and Delete commands are
    /// answered by CheckCommandEnabled and ExecuteCommand below.
    /// </summary>
    public class AreaTeaserListUserControl : FocusHandlingUserControlBase, IUICommandRoutingTarget {
        /// <summary>
        /// Last selection passed to SelectionInfo; edit and delete read PageOrProjectFolder and
        /// SelectionMode from it, so it is null until the first selection is set.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _selectionInfo;
        /// <summary>
        /// Created only outside design mode, so it stays null when the control is hosted in the
        /// designer.
        /// </summary>
        private readonly HeaderFocusHelper _headerFocusHelper;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every row's Tag is a Pair whose first value is the teaser name and whose second value is
        /// the attribute, which becomes null after a delete; edit, delete and CheckCommandEnabled
        /// all cast Tag to this Pair.
        /// </summary>
        private CoreAreaTeaserListControl listViewControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControl groupControl;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private DevExpress.XtraBars.PopupMenu popupMenu1;

        #region Constructor

        /// <summary>
        /// Registration and the header focus helper are skipped in design mode, so nothing is
        /// routed to a designer instance.
        /// </summary>
        public AreaTeaserListUserControl()
            : base() {
            this.InitializeComponent();
            if (!this.DesignMode) {
                UICommandRoutingEngine.Current.AddTarget(this);
                _headerFocusHelper = new HeaderFocusHelper(groupControl, this);
            }
        }
        #endregion

        #region Refill

        /// <summary>
        /// Rebuilds the list from the template's teaser names for the given page; when the template
        /// defines no teasers, the list is only cleared and the UI refresh at the end is not run.
        /// </summary>
        public void Refill(WebPage page) {
            // The page is handed to the list control before the items are filled.
            this.listViewControl.CurrentPage = page;

            listViewControl.Items.Clear();

            WebPageAreaInfoCollection areaInfos = AppHost.MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(page);

            ICollection<string> teaserNames = areaInfos.TeaserNames;
            if (teaserNames.Count > 0) {
                // Works on a new list built from the manager's result, so the placeholders added
                // and the sort below never change the collection that was returned.
                var webAttributes = new List<WebAttribute>(((List<WebAttribute>)AppHost.MainHost.Current.WebProject.AttributeManager.GetNonInheritedAttributesByNames((ICollection<string>)teaserNames, page)).ToArray());

                // Runs the completion only when some names lack an attribute; for example, names
                // {"Left", "Right"} with only "left" stored gives 2 > 1, "Left" matches "left"
                // ignoring case, and a placeholder is added for "Right".
                if (teaserNames.Count > webAttributes.Count) {
                    // Bestehende Liste mit allen Seitenteaser vervollst채ndigen
                    foreach (string name in teaserNames) {
                        // Copies the loop variable into a local before the lambda captures it, so
                        // each search compares against the current name.
                        string tn = name;
                        if (webAttributes.FindIndex(a => string.Compare(tn, a.Name, StringComparison.OrdinalIgnoreCase) == 0) < 0) {
                            // Nicht vorhanden
                            WebAttribute dummyAttribute = new WebAttribute(page);
                            // The placeholder carries only the page and the name; it is never
                            // stored here, only shown as a row that can be edited.
                            dummyAttribute.Name = name;
                            webAttributes.Add(dummyAttribute);
                        }
                    }
                }

                // Attribute alphabetisch sortieren
                webAttributes.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));

                // Redrawing is paused while rows are added so the list paints once, after the
                // using block ends.
                using (TemporaryRedrawPauser pause = new TemporaryRedrawPauser(listViewControl)) {
                    foreach (WebAttribute attribute in webAttributes) {
                        this.addTeaserToList(attribute);
                    }
                }


                // Nur die vertikale Scrollbar anzeigen, die horizontale hat keine Bedeutung
                Tools.ListViewHelper.HideHorizontalScrollBar(listViewControl);
                // Refreshes the button states because the previous selection was cleared with the
                // items.
                PerformUpdateUI(null);
            }
        }

        #endregion

        #region Clear

        public void Clear() {
            this.listViewControl.Items.Clear();
        }
        #endregion

        #region DoUpdateUi

        /// <summary>
        /// Each button starts disabled and is enabled only if CheckCommandEnabled reports it, so
        /// the toolbar and the context menu follow the same rules as routed commands.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information) {
            if (!this.DesignMode && !AppHost.MainHost.Current.IsExiting) {
                if (this.UuiController.ShouldProcess(information)) {
                    base.DoUpdateUI(information);

                    // Eigene Menu- und Buttonstates setzen:

                    bool isEnabled = false;

                    // Properties
                    this.CheckCommandEnabled(ref isEnabled, AppCommandTypes.Properties, UICommandArgs.Empty);
                    this.buttonProperties.Enabled = isEnabled;

                    // Delete
                    isEnabled = false;
                    this.CheckCommandEnabled(ref isEnabled, AppCommandTypes.Delete, UICommandArgs.Empty);
                    this.buttonDelete.Enabled = isEnabled;

                    // Passes the same update on to the main form so its own command states follow
                    // this list's selection.
                    if (AppHost.MainHost.Current != null && AppHost.MainHost.Current.ApplicationContext.MainForm != null) {
                        ((MainForm)AppHost.MainHost.Current.ApplicationContext.MainForm).DoUpdateUI(information);
                    }
                }
            }
        }


        #endregion

        #region ListViewControl

        /// <summary>
        /// Das Listview
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl ListViewControl {
            get { return this.listViewControl; }
        }

        #endregion

        #region SelectionInfo

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public ExtendedPageTreeSelectionInformation SelectionInfo {
            set {
                _selectionInfo = value;

                if (value.SelectionMode == TreeSelectionMode.Page) {
                    this.Refill(value.Page);
                } else if (value.SelectionMode == TreeSelectionMode.ProjectFolder) {
                    this.Refill(value.ProjectFolder);
                } else {
                    this.listViewControl.Items.Clear();
                }
            }
        }
        #endregion

        #region Menu UE-Handling

        #region editTeaser
        /// <summary>
        /// Opens the teaser dialog for one row and, on OK, stores the text attribute and its
        /// "_title" companion. It then marks the affected pages dirty and flushes the dirty
        /// reasons. Without the final flush, the recorded reasons would not be passed on.
        /// </summary>
        private void editTeaser(ListViewItem listViewItem) {
            using (var ticket = AppHost.MainHost.Current.WebProject.AccessControlCentral.Check(
              AccessOperation.Edit,
              _selectionInfo.PageOrProjectFolder
              )
           ) {

                // Policy
                ticket.Enforce();

                Pair<string, WebAttribute> tag = (Pair<string, WebAttribute>)listViewItem.Tag;
                WebAttribute attribute = tag.Second;

                // This branch covers a row with no stored attribute according to EmptyHelper,
                // which includes a row whose attribute was removed by delete.
                if (EmptyHelper.IsNullOrEmpty(attribute)) {
                    WebPage page = _selectionInfo.PageOrProjectFolder;
                    // The text attribute uses the teaser name and the title attribute appends
                    // "_title"; delete and the second branch below look up the title under the
                    // same name.
                    WebAttribute textAttribute = new WebAttribute(page) {
                        Name = tag.One,
                        CategoryName = WebAttribute.TeaserCategoryName
                    };
                    WebAttribute titleAttribute = new WebAttribute(page) {
                        Name = tag.One + "_title",
                        CategoryName = WebAttribute.TeaserCategoryName
                    };

                    using (TeaserEditForm f = new TeaserEditForm()) {
                        f.ProjectFolder = this._selectionInfo.PageOrProjectFolder.ProjectFolder;
                        f.TextAttribute = textAttribute;
                        f.TitleAttribute = titleAttribute;
                        // Editing from a project folder forces inheritance in the dialog.
                        f.ForceInherit = _selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;

                        // The new attributes are edited directly because nothing is stored yet; on
                        // Cancel they are dropped and nothing changes.
                        if (f.ShowDialog(this.ParentForm) == DialogResult.OK) {
                            textAttribute.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            titleAttribute.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                            // Pointing the tag at the stored text attribute enables Delete for
                            // this row and sends the next edit into the branch for existing
                            // attributes.
                            tag.Second = textAttribute;
                            this.updateTeaserInList(listViewItem, tag);

                            AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, textAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, titleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            // Pages below are marked dirty only when the new text attribute is
                            // inherited (Entail).
                            if (textAttribute.Entail) {
                                AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, textAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                                AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, titleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            }
                            AppHost.MainHost.Current.WebProject.DependencyManager.FlushDirtyReasons();

                        }
                    }
                } else {
                    // Attribute vorhanden

                    WebPage page = _selectionInfo.PageOrProjectFolder;
                    // The title is looked up by the same "_title" naming; if none is stored, a new
                    // one is built and stored on OK.
                    WebAttribute titleAttribute = AppHost.MainHost.Current.WebProject.AttributeManager.GetAttributeByName(attribute.Name + "_title", page);

                    if (EmptyHelper.IsNullOrEmpty(titleAttribute)) {
                        titleAttribute = new WebAttribute(page) {
                            Name = attribute.Name + "_title",
                            CategoryName = WebAttribute.TeaserCategoryName
                        };
                    }

                    // The old inheritance flag, value and title are kept to decide below whether
                    // pages beneath must be regenerated.
                    bool oldEntail = attribute.Entail;
                    string oldValue = attribute.Value;
                    string oldTitle = titleAttribute.Value;

                    // Kopien, da wir nicht im Verzeichnis speichern wollen.
                    WebAttribute copy = (WebAttribute)attribute.Clone(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                    // On Cancel the clones are dropped, so the stored attributes and the list row
                    // stay untouched.
                    WebAttribute copyTitle = (WebAttribute)titleAttribute.Clone(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                    copy.CategoryName = WebAttribute.TeaserCategoryName;
                    copyTitle.CategoryName = WebAttribute.TeaserCategoryName;


                    using (TeaserEditForm f = new TeaserEditForm()) {
                        f.ProjectFolder = this._selectionInfo.PageOrProjectFolder.ProjectFolder;
                        f.TextAttribute = copy;
                        f.TitleAttribute = copyTitle;
                        f.ForceInherit = _selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;

                        if (f.ShowDialog(this.ParentForm) == DialogResult.OK) {
                            // Copies the edited clone back into the original before storing, so
                            // the row's tag, which still references the original, stays current
                            // without being replaced.
                            attribute.CopyFrom(copy, RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            attribute.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                            titleAttribute.CopyFrom(copyTitle, RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            titleAttribute.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                            this.updateTeaserInList(listViewItem, tag);

                            AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(attribute.PageID, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, attribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(titleAttribute.PageID, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, titleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                            bool newEntail = attribute.Entail;
                            string newValue = attribute.Value;
                            string newTitle = titleAttribute.Value;

                            // Pages below are marked dirty when inheritance was switched on or
                            // off, or when it stays on and the value changed. For example,
                            // inheritance on before and after with a value going from "A" to "B"
                            // dirties the subtree. With inheritance off before and after, only the
                            // page itself is marked, whatever the value.
                            if ((oldEntail != newEntail) || (newEntail && oldValue != newValue)) {
                                AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(attribute.Page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, attribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            }
                            // The same rule applies to the title, using its own old and new value.
                            if ((oldEntail != newEntail) || (newEntail && oldTitle != newTitle)) {
                                AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(titleAttribute.Page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIPageItems_TeaserWasModified, titleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                            }


                            AppHost.MainHost.Current.WebProject.DependencyManager.FlushDirtyReasons();

                        }
                    }
                }
            } //Ende using

        }
        #endregion

        #region addTeaserToList
        /// <summary>
        /// Creates a row and fills its text and tag from the attribute before it is added to the
        /// list.
        /// </summary>
        private void addTeaserToList(WebAttribute attribute) {
            ListViewItem listViewItem = new ListViewItem();
            updateTeaserInList(listViewItem, attribute);
            this.listViewControl.Items.Add(listViewItem);
        }
        #endregion

        #region updateTeaserInList
        /// <summary>
        /// Sets the row's text to the attribute name and builds a fresh Pair; only used when rows
        /// are first created in Refill.
        /// </summary>
        private static void updateTeaserInList(ListViewItem listViewItem, WebAttribute attribute) {
            listViewItem.Text = attribute.Name;
            listViewItem.Tag = new Pair<string, WebAttribute>(attribute.Name, attribute);
		}

		/// <summary>
		/// Keeps the row's text and only replaces the tag. The item's area is then repainted at
		/// once because the list is owner-drawn.
		/// </summary>
		private void updateTeaserInList(ListViewItem listViewItem, Pair<string, WebAttribute> pair) {
			listViewItem.Tag = pair;
			listViewControl.Invalidate(listViewItem.Bounds);
			listViewControl.Update();
		}
        #endregion

        #region propertiesToolStripMenuItem_Click
        private void propertiesToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Uses the first selected row; MultiSelect is off, so at most one row is selected.
            this.editTeaser(this.listViewControl.SelectedItems[0]);
        }
        #endregion

        #region deleteToolStripMenuItem_Click
        /// <summary>
        /// Deletes the selected row's attribute and its "_title" companion after an access check
        /// and a Yes/No question whose default is No.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            using (var ticket = AppHost.MainHost.Current.WebProject.AccessControlCentral.Check(
              AccessOperation.Edit,
              _selectionInfo.PageOrProjectFolder
              )
           ) {

                // Policy
                ticket.Enforce();
                ListViewItem listViewItem = this.listViewControl.SelectedItems[0];
                Pair<string, WebAttribute> tag = (Pair<string, WebAttribute>)listViewItem.Tag;
                WebAttribute pageTeaserAttribute = tag.Second;

                // The title is looked up before the question so that it can be deleted and marked
                // dirty together with the text attribute.
                WebAttribute pageTeaserTitleAttribute = AppHost.MainHost.Current.WebProject.AttributeManager.GetAttributeByName(pageTeaserAttribute.Name + "_title", _selectionInfo.PageOrProjectFolder);

                if (AppHost.MainHost.Current.MessageBoxShow(this.FindForm(), Resources.Str_UIMain_DoYouReallyWantToDeleteTheSelectedItem, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    pageTeaserAttribute.Delete(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

                    if (!EmptyHelper.IsNullOrEmpty(pageTeaserTitleAttribute)) {
                        pageTeaserTitleAttribute.Delete(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                    }

                    // The row stays in the list because the template still defines the teaser;
                    // with Second set to null, Delete is disabled and the next edit creates new
                    // attributes.
                    tag.Second = null;
                    updateTeaserInList(listViewItem, tag);

                    AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(pageTeaserAttribute.PageID, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIMain_TeaserWasDeleted, pageTeaserAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                    if (!EmptyHelper.IsNullOrEmpty(pageTeaserTitleAttribute)) {
                        AppHost.MainHost.Current.WebProject.DependencyManager.SetPageDirty(pageTeaserAttribute.PageID, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIMain_TeaserWasDeleted, pageTeaserTitleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                    }

                    // When the deleted attribute was inherited, the pages below are marked dirty
                    // as well.
                    if (pageTeaserAttribute.Entail) {
                        AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(pageTeaserAttribute.Page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIMain_TeaserWasDeleted, pageTeaserAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                        if (!EmptyHelper.IsNullOrEmpty(pageTeaserTitleAttribute)) {
                            AppHost.MainHost.Current.WebProject.DependencyManager.SetSubtreeDirty(pageTeaserAttribute.Page, String.Format(CultureInfo.InvariantCulture, Resources.Str_UIMain_TeaserWasDeleted, pageTeaserTitleAttribute.Name), RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                        }
                    }
                    AppHost.MainHost.Current.WebProject.DependencyManager.FlushDirtyReasons();

                }
            } //  Ende using
        }
        #endregion

        #endregion

        #region IUICommandRoutingTarget Members

        #region CheckCommandEnabled
        /// <summary>
        /// Answers only Properties and Delete. Properties needs any selected row. Delete also needs
        /// a stored attribute behind the row. Every other command returns ContinueRouting, so the
        /// engine can ask other targets.
        /// </summary>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args) {

            if (command == AppCommandTypes.Properties) {
                isEnabled = this.listViewControl.SelectedItems.Count > 0;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete) {
                if (this.listViewControl.SelectedItems.Count > 0) {
                    Pair<string, WebAttribute> tag = (Pair<string, WebAttribute>)this.listViewControl.SelectedItems[0].Tag;
                    // Nur wenn Attribut vorhanden
                    isEnabled = !EmptyHelper.IsNullOrEmpty(tag.Second);
                } else {
                    isEnabled = false;
                }
                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }
        #endregion

        #region ExecuteCommand
        /// <summary>
        /// Routed commands run through the same button handlers as toolbar and menu clicks, so all
        /// paths share the access check and confirmation.
        /// </summary>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args) {
            if (command == AppCommandTypes.Properties && this.buttonProperties.Enabled) {
                this.buttonProperties.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete) {
                this.buttonDelete.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }
        #endregion

        #endregion
        #region ObservableControl

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control ObservableControl {
            get { return this.listViewControl; }
        }
        #endregion

        #region SmallMode

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool SmallMode {
            get { return this.listViewControl.SmallMode; }
            set {
                this.listViewControl.SmallMode = value;
            }
        }

        #endregion
        #region listViewControl_ SelectedIndexChanged

        /// <summary>
        /// Tells the routing engine its cached command states are stale, gives the header focus,
        /// then recomputes this control's buttons.
        /// </summary>
        private void listViewControl_SelectedIndexChanged(object sender, EventArgs e) {
            UICommandRoutingEngine.Current.NotifyStateDirty();
            _headerFocusHelper.NotifyFocus();
            PerformUpdateUI(null);
        }
        #endregion

        #region SizeChanged

        /// <summary>
        /// Keeps the single column at 99% of the list's width and hides the horizontal scrollbar
        /// the resize could bring back.
        /// </summary>
        private void listViewControl_SizeChanged(object sender, EventArgs e) {
            ListViewHelper.HideHorizontalScrollBar(listViewControl);
            FormHelper.ResizeListViewColumns(listViewControl, 0.99);
        }
        #endregion
        #region teaserListUserControl_Load

        private void teaserListUserControl_Load(object sender, EventArgs e) {
            if (!this.DesignMode) {
                // Calls the size handler directly, with null arguments it does not read, so the
                // column is fitted once before the first resize.
                this.listViewControl_SizeChanged(null, null);
                this.PerformUpdateUI(null);
                ListViewHelper.HideHorizontalScrollBar(listViewControl);
            }
        }
        #endregion

        #region listViewControl_MouseClick

        /// <summary>
        /// Selects the row under the cursor before showing the menu, so its commands act on the
        /// clicked row. A right-click on empty space shows no menu.
        /// </summary>
        private void listViewControl_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                ListViewItem item = listViewControl.GetItemAt(e.X, e.Y);
                if (item != null) {
                    ExtendedListViewControl.SafeSelectSingleItem(item);
                    popupMenu1.ShowPopup(Control.MousePosition);
                }
            }

        }

        private void listViewControl_DoubleClick(object sender, EventArgs e) {
            if (listViewControl.SelectedItems.Count > 0) {
                editTeaser(listViewControl.SelectedItems[0]);
            }
        }

        private void listViewControl_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (listViewControl.SelectedItems.Count > 0) {
                    editTeaser(listViewControl.SelectedItems[0]);
                }
            }
            // Delete is only triggered when the button is enabled, that is, when the selected row
            // has a stored attribute.
            if (e.KeyCode == Keys.Delete) {
                if (this.buttonDelete.Enabled) {
                    this.buttonDelete.PerformClick();
                }
            }
        }

        #endregion

        /// <summary>
        /// The list control raises this for a single-click edit and supplies the row; it opens the
        /// same dialog as double-click and Return.
        /// </summary>
        private void listViewControl_SingleClickEdit(object sender, SingleClickEditEventArgs e) {
            editTeaser(e.Item);
        }

        public void SetHeaderText(string text) {
            this.groupControl.Text = text;
        }

        /// <summary>
        /// Clearing the group removes the list from it, so the list is then added straight to this
        /// control and the empty group is hidden.
        /// </summary>
        public void RemoveGroupBox() {
            this.groupControl.Controls.Clear();
            this.groupControl.Visible = false;
            this.Controls.Add(this.listViewControl);

        }

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the bar manager and the popup menu, so disposing it
        /// releases both.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the owner-drawn, single-select, one-column list inside the group box. It wires
        /// the list events, registers both buttons with the bar manager and links them into the
        /// context menu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaTeaserListUserControl));
            this.listViewControl = new CoreAreaTeaserListControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewControl
            // 
            resources.ApplyResources(this.listViewControl, "listViewControl");
            this.listViewControl.AutoCheckSelected = true;
            this.listViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewControl.FullRowSelect = true;
            this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewControl.HideSelection = false;
            this.listViewControl.MultiSelect = false;
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.OwnerDraw = true;
            this.listViewControl.UseCompatibleStateImageBehavior = false;
            this.listViewControl.UseTriStateCheckBoxes = false;
            this.listViewControl.View = System.Windows.Forms.View.Details;
            this.listViewControl.SingleClickEdit += new System.EventHandler<SingleClickEditEventArgs>(this.listViewControl_SingleClickEdit);
            this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
            this.listViewControl.SizeChanged += new System.EventHandler(this.listViewControl_SizeChanged);
            this.listViewControl.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
            this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            this.listViewControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // groupControl
            // 
            resources.ApplyResources(this.groupControl, "groupControl");
            this.groupControl.Controls.Add(this.listViewControl);
            this.groupControl.Name = "groupControl";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonProperties,
            this.buttonDelete});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // buttonProperties
            // 
            resources.ApplyResources(this.buttonProperties, "buttonProperties");
            this.buttonProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonProperties.Glyph")));
            this.buttonProperties.Id = 0;
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Id = 1;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // AreaTeaserListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AreaTeaserListUserControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AreaTeaserListUserControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AreaTeaserListUserControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AreaTeaserListUserControl";
            this.Load += new System.EventHandler(this.teaserListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
