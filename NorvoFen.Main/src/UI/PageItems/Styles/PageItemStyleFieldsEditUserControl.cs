/*
 * Edits the tree of field definitions that belongs to one web style. A DevExpress tree list
 * mirrors the style's FieldDefinitions, and style-group definitions hold child fields one level
 * down. The host must call Initialize with the style and an optional sort combo box before Load
 * fills the tree and, for database styles, the combo. New, edit and delete change the style model
 * first and then rebuild the tree with populateGrid; a drag-drop moves the tree nodes first and
 * then repeats the move in the model. Every field definition and its node point at each other
 * through Tag, and that is how selection, deletion and drops find the model object behind a node.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Nodes;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.General.ExtendedTree;
using SolsaRel.Skinning;

#endregion

namespace NorvoFen.Main.UI.PageItems.Styles
{
    /// <summary>
    /// Load calls populateGrid, which reads _style, so Initialize has to run before the control is
    /// shown.
    /// </summary>
    public class PageItemStyleFieldsEditUserControl : SolsaRel.General.Base.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// The style whose definitions are listed and changed; it stays null until Initialize sets
        /// it.
        /// </summary>
        private WebStyleBase _style;
        /// <summary>
        /// A combo box owned by the host that offers sort fields; it may be null, and then
        /// refillSortComboBox does nothing.
        /// </summary>
        private ComboBoxEdit _sortComboBox;
        /// <summary>
        /// When true, DoUpdateUI still runs the base update but skips the button states and the
        /// form refresh; it is set through OmitUpdate.
        /// </summary>
        private bool _omitUpdate;
        /// <summary>
        /// True for a WebDatabaseStyle; it turns on the sort combo refill and turns off the
        /// item-template menu entry.
        /// </summary>
        private bool _isDatabaseStyle;
        /// <summary>
        /// Re-entrancy flag for DoUpdateUI, which refreshes the host form, and that form may call
        /// back into this control while the update is running.
        /// </summary>
        private bool _insideUpdateUI;

        private IContainer components;
        /// <summary>
        /// Menu of field types that buttonNew opens; it is also assigned as that button's
        /// ContextMenuStrip.
        /// </summary>
        private ContextMenuStrip newItemContextMenuStrip;
        private ToolStripMenuItem textControlsToolStripMenuItem;
        private ToolStripMenuItem textBoxSingleLineToolStripMenuItem;
        private ToolStripMenuItem textBoxSingleLineWithUpdownControlToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem textBoxMultiLineToolStripMenuItem;
        private ToolStripMenuItem textBoxMultiLineWithWordWrapToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem simpleHTMLEditorToolStripMenuItem;
        private ToolStripMenuItem hTMLSourceCodeEditorToolStripMenuItem;
        private ToolStripMenuItem otherBasicControlsToolStripMenuItem;
        private ToolStripMenuItem dateInputToolStripMenuItem;
        private ToolStripMenuItem listBoxToolStripMenuItem;
        private ToolStripMenuItem checkBoxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem webBrowserToolStripMenuItem;
        private ToolStripMenuItem moreControlsToolStripMenuItem;
        private ToolStripMenuItem distancelineToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem annToolStripMenuItem;
        private ToolStripMenuItem linkLabelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem assetSelectionToolStripMenuItem;
        private ToolStripMenuItem imageSelectionToolStripMenuItem;
        private ToolStripMenuItem imageAlbumSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem formSelectionToolStripMenuItem;
        private ToolStripMenuItem uRLSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem advancedToolStripMenuItem;
        private ToolStripMenuItem userSelectionToolStripMenuItem;
        private ToolStripMenuItem userGroupSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem webArticleOverviewStripMenuItem;
        private ToolStripMenuItem advancedHTMLEditorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem colorSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem fileSelectionToolStripMenuItem;
        private ToolStripMenuItem hTMLAnnotationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Enabled only for non-database styles whose tree has no item-template field yet;
        /// DoUpdateUI sets it.
        /// </summary>
        private ToolStripMenuItem itemTemplateSelectionToolStripMenuItem;
        /// <summary>
        /// Its Click is wired to pageItemSelectionToolStripMenuItem_Click, so it creates a
        /// WebStyleFieldDefinitionPageItemSelect.
        /// </summary>
        private ToolStripMenuItem articleSelectionToolStripMenuItem;
        private ToolStripMenuItem nonvisualToolStripMenuItem;
        private ToolStripMenuItem webServiceCallToolStripMenuItem;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNew;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEdit;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ToolStripMenuItem groupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        /// <summary>
        /// Two read-only columns, label and type string; each node's Tag holds the
        /// WebStyleFieldDefinitionBase it shows, and node dragging is turned on.
        /// </summary>
        private SolsaRel.Skinning.CustomTreeList.MyTreeList elementsTreeList;
        private TreeListColumn nameTreeColumn;
        private TreeListColumn typeTreeColumn;
        private ToolStripMenuItem imageSelectionextendedToolStripMenuItem;

        /// <summary>
        /// Builds the child controls, then gives the tree the skin's text colour outside design
        /// mode.
        /// </summary>
        public PageItemStyleFieldsEditUserControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                elementsTreeList.ForeColor = SkinHelper.FormElementTextColor;
            }
        }

        /// <summary>
        /// Only stores the style and the combo and records whether the style is a database style;
        /// the tree is filled later by Load.
        /// </summary>
        public void Initialize(
            WebStyleBase style,
            ComboBoxEdit sortComboBox)
        {
            this._style = style;
            this._sortComboBox = sortComboBox;

            this._isDatabaseStyle = style is WebDatabaseStyle;
        }
        
        /// <summary>
        /// Sets which buttons and menu entries are enabled from the current tree selection and
        /// content, then passes the refresh on to the host form.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            // A nested call made while an update is running returns here at once, which breaks the
            // loop through the form's PerformUpdateUI.
            if (DesignMode || _insideUpdateUI)
                return;

            // Does nothing while the application is shutting down.
            if (DesignMode ||
                NorvoFen.Main.Code.AppHost.MainHost.Current.IsExiting)
                return;

            // The update controller can turn this request down, and then nothing changes.
            if (!this.UuiController.ShouldProcess(information))
                return;

            // The flag is set before anything can call back in, and the finally block clears it
            // even if an exception is thrown.
            this._insideUpdateUI = true;
            try
            {
                base.DoUpdateUI(information);

                if (!this._omitUpdate)
                {
                    // Edit needs exactly one selected node because buttonEdit_Click opens a dialog
                    // for one definition; delete only needs at least one.
                    this.buttonEdit.Enabled = this.elementsTreeList.Selection.Count == 1;
                    this.buttonDelete.Enabled = this.elementsTreeList.Selection.Count >= 1;

                    // At most one item-template field can be added from the menu; one such field
                    // at any depth gives a count of 1, and the entry is then disabled.
                    this.itemTemplateSelectionToolStripMenuItem.Enabled = !this._isDatabaseStyle && this.itemTemplateFieldCount <= 0;

                    // The form is refreshed only if it takes part in UI updating; the flag above
                    // stops its callback from repeating this block.
                    SolsaRel.General.UIUpdating.IUpdateUI formAsUpdateUI = this.FindForm() as SolsaRel.General.UIUpdating.IUpdateUI;
                    if (formAsUpdateUI != null)
                    {
                        formAsUpdateUI.PerformUpdateUI(null);
                    }
                }
            }
            finally
            {
                this._insideUpdateUI = false;
            }
        }

        /// <summary>
        /// Counts WebStyleFieldDefinitionItemTemplateSelect tags at every depth of the tree. It
        /// reads the tree, not the model, so it reflects the last rebuild or drop.
        /// </summary>
        private int itemTemplateFieldCount
        {
            get
            {
                int ret = 0;

                foreach (TreeListNode node in this.elementsTreeList.Nodes)
                {
                    doTraverseNode(node, ref ret);
                }

                return ret;
            }
        }

        /// <summary>
        /// Depth-first walk that adds to one shared counter passed by ref; the node itself is
        /// tested before its children.
        /// </summary>
        private static void doTraverseNode(
            TreeListNode node,
            ref int count)
        {
            if (node.Tag is WebStyleFieldDefinitionItemTemplateSelect)
            {
                count++;
            }
            foreach (TreeListNode child in node.Nodes)
            {
                doTraverseNode(child, ref count);
            }
        }

        /// <summary>
        /// Rebuilds the tree and also the sort combo.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.populateGrid(true);
        }

        /// <summary>
        /// Hidden from the designer and the property grid; it only reads and writes _omitUpdate.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool OmitUpdate
        {
            get
            {
                return this._omitUpdate;
            }
            set
            {
                this._omitUpdate = value;
            }
        }

        /// <summary>
        /// Shows the edit dialog for a new definition that is not yet attached to anything, and
        /// attaches it only if the user confirms with OK. A group always goes to the top level of
        /// the style. Any other field goes into the selected group; if the selected node is a field
        /// inside a group, it goes into that group as a sibling; otherwise it goes to the top
        /// level. For example, with field Title selected inside group Header, the new field joins
        /// Header. On Cancel the style is left alone.
        /// </summary>
        private void onNew(
            WebStyleFieldDefinitionBase newElement)
        {
            using (
                var frm = new PageItemStyleFieldEditForm()
                )
            {
                frm.Initialize(newElement, false);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (newElement is WebStyleFieldDefinitionStyleGroup)
                    {
                        this._style.AddFieldDefinition(newElement);
                    }
                    else
                    {
                        // Only the first selected node decides where the new field goes.
                        TreeListNode selNode = (this.elementsTreeList.Selection.Count > 0 ? this.elementsTreeList.Selection[0] : null);
                        WebStyleFieldDefinitionStyleGroup selFld = selNode == null ? null : selNode.Tag as WebStyleFieldDefinitionStyleGroup;
                        if (selFld == null)
                        {
                            // The selected node is not a group, so its parent decides: a group
                            // parent takes the field, and no parent or a non-group parent sends it
                            // to the style.
                            TreeListNode parentNode = selNode == null ? null : selNode.ParentNode;
                            if (parentNode == null)
                            {
                                this._style.AddFieldDefinition(newElement);
                            }
                            else
                            {
                                WebStyleFieldDefinitionStyleGroup parentFld = parentNode.Tag as WebStyleFieldDefinitionStyleGroup;
                                if (parentFld == null)
                                {
                                    this._style.AddFieldDefinition(newElement);
                                }
                                else
                                {
                                    parentFld.AddFieldDefinition(newElement);
                                }
                            }
                        }
                        else
                        {
                            selFld.AddFieldDefinition(newElement);
                        }
                    }

                    // Rebuilds the tree, refreshes the sort combo so the new name can be chosen,
                    // then updates the button states.
                    this.populateGrid(false);
                    this.refillSortComboBox();
                    base.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Throws away every node and rebuilds from the style's top-level definitions, recursing
        /// into children. Every definition's Tag is pointed at its new node, so old nodes must not
        /// be kept.
        /// </summary>
        private void populateGrid(bool alsoFillSortField)
        {
            // Clearing first stops the rebuild from adding duplicate nodes.
            this.elementsTreeList.Nodes.Clear();

            if (alsoFillSortField)
            {
                this.refillSortComboBox();
            }

            // Asks the style to settle its order positions before the list is read for display.
            this._style.EnsureOrderPositions();
            // A null list leaves the tree empty.
            if (this._style.FieldDefinitions != null)
            {
                foreach (WebStyleFieldDefinitionBase fieldDef in this._style.FieldDefinitions)
                {
                    this.addFieldDefToList(fieldDef, null);
                }
            }
        }

        /// <summary>
        /// Only for a database style that has a combo. Item 0 is always the manual entry, followed
        /// by the distinct names of top-level fields that are not groups; fields nested in groups
        /// are not offered.
        /// </summary>
        private void refillSortComboBox()
        {
            if (this._sortComboBox != null && this._isDatabaseStyle)
            {
                // The selection is restored by position, not by name, so after a rebuild the same
                // index can hold a different field.
                int selIndex = this._sortComboBox.SelectedIndex;
                this._sortComboBox.Properties.Items.Clear();
                this._sortComboBox.Properties.Items.Add(
                    NorvoFen.Main.Properties.Resources.Str_UIPageItems_Manually
                    );

                {
                    foreach (WebStyleFieldDefinitionBase field in this._style.FieldDefinitions)
                    {
                        if (!(field is WebStyleFieldDefinitionStyleGroup))
                        {
                            // Repeated names are listed once; for example, two fields both named
                            // Price give one entry.
                            if (!this._sortComboBox.Properties.Items.Contains(field.Name))
                            {
                                this._sortComboBox.Properties.Items.Add(field.Name);
                            }
                        }
                    }
                }

                // An index that is now out of range is not restored; for example, index 3 with
                // only 2 items is dropped.
                if (selIndex < this._sortComboBox.Properties.Items.Count)
                {
                    this._sortComboBox.SelectedIndex = selIndex;
                }
            }
        }

        /// <summary>
        /// Adds one node under parent (null means a root node) with the label and the type text,
        /// and links the node and the definition both ways through their Tags; drag-drop uses these
        /// links later.
        /// </summary>
        private void addFieldDefToList(WebStyleFieldDefinitionBase fieldDef, TreeListNode parent)
        {
            TreeListNode node = this.elementsTreeList.CreateNewNode(
                parent,
                new object[] { fieldDef.Label, fieldDef.TypeAsString },
                fieldDef);

            // handleDropOntoMe gets a definition's node back through this Tag.
            fieldDef.Tag = node;

            foreach (WebStyleFieldDefinitionBase child in fieldDef.GetChildren())
            {
                this.addFieldDefToList(child, node);
            }

            // The node is expanded after its children are added, so groups show their contents.
            node.Expanded = true;
        }

        /// <summary>
        /// Fills the tree, lets the base class copy item values into the controls, then sets the
        /// enabled states; nothing runs in the designer.
        /// </summary>
        private void PageItemStyleFieldsEditUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Opens the field-type menu just below the button's lower-left corner; the menu's Opening
        /// handler refreshes the entry states first.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            var button = (Control)sender;
            button.ContextMenuStrip.Show(button, new System.Drawing.Point(0, button.Height));
        }

        /// <summary>
        /// Relies on DoUpdateUI enabling this button only when exactly one node is selected. The
        /// dialog works on that definition itself, and OK rebuilds the tree and the combo so a
        /// changed label or name appears.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            TreeListNode node = this.elementsTreeList.Selection[0];
            WebStyleFieldDefinitionBase fieldDef = node.Tag as WebStyleFieldDefinitionBase;
            using (
                var frm = new PageItemStyleFieldEditForm()
                )
            {
                frm.Initialize(fieldDef, false);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.populateGrid(true);
                    this.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Works on the first selected node only. A definition the user may delete is removed from
        /// its owner: the parent group if the parent node is a group, otherwise the style itself.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            TreeListNode node = this.elementsTreeList.Selection[0];
            WebStyleFieldDefinitionBase fieldDef = node.Tag as WebStyleFieldDefinitionBase;
            // A field the user may not delete leaves the model unchanged and shows the warning
            // below.
            if (fieldDef.IsDeletableByUser)
            {
                TreeListNode parentNode = node.ParentNode;
                if (parentNode == null)
                {
                    this._style.DeleteFieldDefinition(fieldDef);
                }
                else
                {
                    WebStyleFieldDefinitionStyleGroup parentFld = parentNode.Tag as WebStyleFieldDefinitionStyleGroup;
                    if (parentFld == null)
                    {
                        this._style.DeleteFieldDefinition(fieldDef);
                    }
                    else
                    {
                        parentFld.DeleteFieldDefinition(fieldDef);
                    }
                }

                // The tree is rebuilt rather than one node removed, so the remaining Tag links
                // stay current.
                this.populateGrid(true);
                this.PerformUpdateUI(null);
            }
            else
            {
                MainHost.Current.MessageBoxShow(
                    this,
                    NorvoFen.Main.Properties.Resources.Str_UIPageItems_ThisFieldIsRequiredAndCannotBeDeleted,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Each menu handler from here on creates a definition of one type, built with the owning
        /// style, and leaves the dialog and the placement to onNew.
        /// </summary>
        private void textBoxSingleLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionSingleLine(this._style));
        }

        private void textBoxSingleLineWithUpdownControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionSingleLineUpDown(this._style));
        }

        private void textBoxMultiLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionMultiLine(this._style));
        }

        private void textBoxMultiLineWithWordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionMultiLineBR(this._style));
        }

        private void simpleHTMLEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionSimpleHtmlWysiwygEditor(this._style));
        }

        private void dateInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionDateTime(this._style));
        }

        private void listBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionList(this._style));
        }

        private void imageSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionImageSelect(this._style));
        }

        private void imageAlbumSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionImageCategorySelect(this._style));
        }

        private void uRLSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionUrlSelect(this._style));
        }

        private void checkBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionCheckBox(this._style));
        }

        private void distancelineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionLine(this._style));
        }

        private void annToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionAnnotation(this._style));
        }

        private void formSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionFormAssetSelect(this._style));
        }

        private void webArticleOverviewStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionWebArticleOverview(this._style));
        }

        private void linkLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionLinkLabel(this._style));
        }

        private void webBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionWebBrowser(this._style));
        }

        private void hTMLSourceCodeEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionHtmlSourceCodeEditor(this._style));
        }

        private void userSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionUserSelect(this._style));
        }

        private void userGroupSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionUserGroupSelect(this._style));
        }

        private void advancedHTMLEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor(this._style));
        }

        private void colorSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionColorSelect(this._style));
        }

        private void fileSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionFileSelect(this._style));
        }

        private void imageSelectionextendedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionImageSelectExtended(this._style));
        }

        private void hTMLAnnotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionHtmlAnnotation(this._style));
        }

        /// <summary>
        /// The menu entry is disabled once one item-template field exists or the style is a
        /// database style.
        /// </summary>
        private void itemTemplateSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionItemTemplateSelect(this._style));
        }

        private void pageItemSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionPageItemSelect(this._style));
        }

        private void webServiceCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionSoapCall(this._style));
        }

        /// <summary>
        /// onNew always puts groups at the top level of the style.
        /// </summary>
        private void groupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.onNew(new WebStyleFieldDefinitionStyleGroup(this._style));
        }

        /// <summary>
        /// Refreshes the entry states just before the menu appears, so the item-template entry
        /// reflects the current tree.
        /// </summary>
        private void newItemContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.PerformUpdateUI(null);
        }

        /// <summary>
        /// Refreshes first so that buttonEdit.Enabled matches the current selection, then edits
        /// only when exactly one node is selected.
        /// </summary>
        private void elementsTreeList_DoubleClick(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                base.PerformUpdateUI(null);

                if (this.buttonEdit.Enabled)
                {
                    this.buttonEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Keeps the Edit and Delete states in step with the selection.
        /// </summary>
        private void elementsTreeList_SelectionChanged(object sender, EventArgs e)
        {
            base.PerformUpdateUI(null);
        }

        /// <summary>
        /// Accepts only payloads of type TreeListNode. It hit-tests the pointer and reports the
        /// effect that canDropOntoMe allows for the current drop operation.
        /// </summary>
        private void elementsTreeList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                // The event gives screen coordinates, and they are converted to client coordinates
                // before the tree's hit test.
                System.Drawing.Point point = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
                TreeListHitInfo hitInfo = elementsTreeList.CalcHitInfo(point);

                Trace.WriteLine(
                    string.Format(@"[D&D] - OnDragEnter - Hit type = '{0}' ({1})",
                        hitInfo.HitInfoType,
                        DateTime.Now.Ticks));

                TreeListNode node = hitInfo.Node;
                // With no row under the pointer there is no target.
                if (node == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                WebStyleFieldDefinitionBase destination = node.Tag as WebStyleFieldDefinitionBase;

                TreeListNode draggedNode = ((TreeListNode) e.Data.GetData(typeof (TreeListNode)));
                // Rejects the hovered node when IsChildNodeOf(hovered, dragged) holds.
                if (ExtendedTreeListControl.IsChildNodeOf(node, draggedNode))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                
                WebStyleFieldDefinitionBase source = draggedNode.Tag as WebStyleFieldDefinitionBase;
                
                // Child, before or after, read from the tree's current drag state.
                ExtendedTreeDropOperationType op = this.getDropOperationType();
                e.Effect = canDropOntoMe(destination, source, op);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Runs the same checks as DragEnter on every pointer move, because the operation can
        /// change from child to before or after as the pointer moves over a row. Each outcome is
        /// written to the trace output.
        /// </summary>
        private void elementsTreeList_DragOver(object sender, DragEventArgs e)
        {
            // Lets the base class handle the drag-over event first; the effect is then set by the
            // checks below.
            base.OnDragOver(e);

            var op = this.getDropOperationType();

            TreeListNode draggedNode;
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                draggedNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
            }
            else
            {
                draggedNode = null;
            }
            if (draggedNode == null)
            {
                Trace.WriteLine(
                    string.Format(@"[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})",
                        op,
                        DateTime.Now.Ticks));
                e.Effect = DragDropEffects.None;
                return;
            }

            var pointForward = new System.Drawing.Point(e.X, e.Y);
            var pointBackward = this.PointToClient(pointForward);
            var hitInfo = elementsTreeList.CalcHitInfo(pointBackward);

            var currentNode = hitInfo.Node;
            if (currentNode == null)
            {
                Trace.WriteLine(
                    string.Format(@"[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})",
                        op,
                        DateTime.Now.Ticks));
                e.Effect = DragDropEffects.None;
                return;
            }

            Trace.WriteLine(
                string.Format(@"[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})",
                    op,
                    currentNode.GetDisplayText(0),
                    DateTime.Now.Ticks));

            if (ExtendedTreeListControl.IsChildNodeOf(currentNode, draggedNode))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Direct casts are used because addFieldDefToList gives every node a field definition
            // as its Tag.
            var destination = (WebStyleFieldDefinitionBase)currentNode.Tag;
            var source = (WebStyleFieldDefinitionBase)draggedNode.Tag;

            e.Effect = canDropOntoMe(destination, source, op);
        }

        /// <summary>
        /// Checks the drop again; if canDropOntoMe refuses, source stays null and nothing moves.
        /// The move itself runs between BeginSort/BeginUpdate and EndUpdate/EndSort, with a wait
        /// cursor shown.
        /// </summary>
        private void elementsTreeList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var point = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
                var hitInfo = elementsTreeList.CalcHitInfo(point);

                TreeListNode node = hitInfo.Node;
                var destination = (WebStyleFieldDefinitionBase)node.Tag;

                TreeListNode draggedNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));

                WebStyleFieldDefinitionBase source = null;
                var op = this.getDropOperationType();
                if (draggedNode != null)
                {
                    WebStyleFieldDefinitionBase otherSource = (WebStyleFieldDefinitionBase)draggedNode.Tag;
                    if (!ExtendedTreeListControl.IsChildNodeOf(node, draggedNode))
                    {
                        DragDropEffects eff = canDropOntoMe(destination, otherSource, op);
                        if (eff != DragDropEffects.None)
                        {
                            source = otherSource;
                        }
                    }
                }
                using (new WaitCursor(WaitCursorOption.UseWaitCursor))
                {
                    // The finally block always ends the update and the sort, even if the move
                    // throws.
                    this.elementsTreeList.BeginSort();
                    this.elementsTreeList.BeginUpdate();
                    try
                    {
                        if (source != null)
                        {
                            this.handleDropOntoMe(destination, source, op);
                        }
                    }
                    finally
                    {
                        this.elementsTreeList.EndUpdate();
                        this.elementsTreeList.EndSort();
                    }
                }
            }
            // Always reports None at the end, because the nodes and the model were already moved
            // above.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Child drops are allowed only onto a group and only for a source that is not a group, so
        /// groups never nest. For example, a field onto a group gives Move, a group onto a group
        /// gives None, and a field onto a field gives None. Before and after are always allowed.
        /// </summary>
        private static DragDropEffects canDropOntoMe(
            WebStyleFieldDefinitionBase destination,
            WebStyleFieldDefinitionBase source,
            ExtendedTreeDropOperationType op)
        {
            switch (op)
            {
                case ExtendedTreeDropOperationType.ChildOf:
                    if (!(destination is WebStyleFieldDefinitionStyleGroup))
                        return DragDropEffects.None;
                    if (source is WebStyleFieldDefinitionStyleGroup)
                        return DragDropEffects.None;
                    return DragDropEffects.Move;

                case ExtendedTreeDropOperationType.Before:
                case ExtendedTreeDropOperationType.After:
                    return DragDropEffects.Move;

                default:
                    // getDropOperationType produces only the three cases handled above.
                    throw new ArgumentOutOfRangeException("op");
            }
        }

        /// <summary>
        /// Moves the tree nodes through DoDropElement, then repeats the change in the model: the
        /// source is deleted from its old owner (a group, or the style) and added to its new one.
        /// </summary>
        private void handleDropOntoMe(
            WebObjectBase destination, WebObjectBase source, ExtendedTreeDropOperationType op)
        {
            // The old parent is captured before the move, because after DoDropElement the source
            // node's ParentNode is its new parent.
            TreeListNode oldParentNode = ((TreeListNode)source.Tag).ParentNode;

            var draggedNode = source.Tag as TreeListNode;
            var newParentNode = destination.Tag as TreeListNode;

            this.elementsTreeList.DoDropElement(
                draggedNode,
                newParentNode,
                op,
                MainHost.Current.ThreadPoolManager,
                OutputInformation.All);

            if (op == ExtendedTreeDropOperationType.ChildOf)
            {
                if (oldParentNode != null)
                {
                    // Dropped onto its current group, so the node was already a child there and
                    // the model needs no change.
                    if (oldParentNode == newParentNode)
                        return;
                }

                var oldParentField = oldParentNode == null ? null : oldParentNode.Tag as WebStyleFieldDefinitionStyleGroup;
                var newParentField = (WebStyleFieldDefinitionStyleGroup)destination;
                if (oldParentField == null)
                {
                    this._style.DeleteFieldDefinition((WebStyleFieldDefinitionBase)source);
                }
                else
                {
                    oldParentField.DeleteFieldDefinition((WebStyleFieldDefinitionBase)source);
                }
                newParentField.AddFieldDefinition((WebStyleFieldDefinitionBase)source);
            }
            else
            {
                switch (op)
                {
                    case ExtendedTreeDropOperationType.Before:
                    case ExtendedTreeDropOperationType.After:
                        // For before and after, the target's parent owns the moved field, not the
                        // target. For example, moving top-level field A after field B inside group
                        // G makes G the owner, so A is deleted from the style and added to G.
                        newParentNode = newParentNode == null ? null : newParentNode.ParentNode;

                        // Same owner before and after the move, so only the tree order changes and
                        // the model is left as it is.
                        if (oldParentNode == newParentNode)
                        {
                            break;
                        }
                        var oldParentField = oldParentNode == null ? null : oldParentNode.Tag as WebStyleFieldDefinitionStyleGroup;
                        var newParentField = newParentNode == null ? null : newParentNode.Tag as WebStyleFieldDefinitionStyleGroup;
                        if (oldParentField == null)
                        {
                            this._style.DeleteFieldDefinition((WebStyleFieldDefinitionBase)source);
                        }
                        else
                        {
                            oldParentField.DeleteFieldDefinition((WebStyleFieldDefinitionBase)source);
                        }
                        if (newParentField == null)
                        {
                            this._style.AddFieldDefinition((WebStyleFieldDefinitionBase)source);
                        }
                        else
                        {
                            newParentField.AddFieldDefinition((WebStyleFieldDefinitionBase)source);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the insert direction: None gives ChildOf, Up gives Before and Down gives After; any
        /// other value throws.
        /// </summary>
        private ExtendedTreeDropOperationType getDropOperationType()
        {
            var insertDirection = this.getDragInsertDirection();
            ExtendedTreeDropOperationType op1;
            switch (insertDirection)
            {
                case DragInsertDirection.None:
                    op1 = ExtendedTreeDropOperationType.ChildOf;
                    break;
                case DragInsertDirection.Up:
                    op1 = ExtendedTreeDropOperationType.Before;
                    break;
                case DragInsertDirection.Down:
                    op1 = ExtendedTreeDropOperationType.After;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return op1;
        }

        /// <summary>
        /// Reads the tree's drag insert direction through reflection: the nonpublic Handler
        /// property, the handler's fStateData field, then dragInsertDirection on its DragInfo.
        /// These member names must match the DevExpress assembly in use; a missing one gives null
        /// here, and the next call on it throws. It runs on every DragOver.
        /// </summary>
        private DragInsertDirection getDragInsertDirection()
        {
            PropertyInfo propInfo = typeof(TreeList).GetProperty(@"Handler",
                BindingFlags.Instance | BindingFlags.NonPublic);

            FieldInfo fieldInfo = typeof(TreeListHandler).GetField(@"fStateData",
                BindingFlags.Instance | BindingFlags.NonPublic);
            var stateData = (StateData) fieldInfo.GetValue(propInfo.GetValue(this.elementsTreeList, null));

            fieldInfo = typeof(DragScrollInfo).GetField(@"dragInsertDirection",
                BindingFlags.Instance | BindingFlags.NonPublic);

            return (DragInsertDirection) fieldInfo.GetValue(stateData.DragInfo);
        }

        /// <summary>
        /// Disposes the component container, which holds the context menu, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the menu tree: the group entry, then submenus of field types, each entry wired to
        /// its handler. It makes the menu buttonNew's ContextMenuStrip and sets up the tree as
        /// read-only with node dragging and the Name and Type columns, which receive the label and
        /// type values that addFieldDefToList passes. It hooks the Load, selection, double-click
        /// and drag events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageItemStyleFieldsEditUserControl));
            this.newItemContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.textControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxSingleLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxSingleLineWithUpdownControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.textBoxMultiLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxMultiLineWithWordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.simpleHTMLEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedHTMLEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLSourceCodeEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherBasicControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.webBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distancelineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.annToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLAnnotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.colorSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.assetSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageSelectionextendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageAlbumSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fileSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.formSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uRLSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGroupSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.webArticleOverviewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.articleSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.itemTemplateSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonvisualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webServiceCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonNew = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEdit = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.elementsTreeList = new SolsaRel.Skinning.CustomTreeList.MyTreeList();
            this.nameTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.newItemContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // newItemContextMenuStrip
            // 
            resources.ApplyResources(this.newItemContextMenuStrip, "newItemContextMenuStrip");
            this.newItemContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.groupToolStripMenuItem,
                this.toolStripSeparator12,
                this.textControlsToolStripMenuItem,
                this.otherBasicControlsToolStripMenuItem,
                this.moreControlsToolStripMenuItem,
                this.toolStripSeparator2,
                this.assetSelectionToolStripMenuItem,
                this.toolStripSeparator5,
                this.advancedToolStripMenuItem,
                this.nonvisualToolStripMenuItem});
            this.newItemContextMenuStrip.Name = "contextMenuStrip1";
            this.newItemContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.newItemContextMenuStrip_Opening);
            // 
            // groupToolStripMenuItem
            // 
            resources.ApplyResources(this.groupToolStripMenuItem, "groupToolStripMenuItem");
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // textControlsToolStripMenuItem
            // 
            resources.ApplyResources(this.textControlsToolStripMenuItem, "textControlsToolStripMenuItem");
            this.textControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.textBoxSingleLineToolStripMenuItem,
                this.textBoxSingleLineWithUpdownControlToolStripMenuItem,
                this.toolStripSeparator1,
                this.textBoxMultiLineToolStripMenuItem,
                this.textBoxMultiLineWithWordWrapToolStripMenuItem,
                this.toolStripSeparator6,
                this.simpleHTMLEditorToolStripMenuItem,
                this.advancedHTMLEditorToolStripMenuItem,
                this.hTMLSourceCodeEditorToolStripMenuItem});
            this.textControlsToolStripMenuItem.Name = "textControlsToolStripMenuItem";
            // 
            // textBoxSingleLineToolStripMenuItem
            // 
            resources.ApplyResources(this.textBoxSingleLineToolStripMenuItem, "textBoxSingleLineToolStripMenuItem");
            this.textBoxSingleLineToolStripMenuItem.Name = "textBoxSingleLineToolStripMenuItem";
            this.textBoxSingleLineToolStripMenuItem.Click += new System.EventHandler(this.textBoxSingleLineToolStripMenuItem_Click);
            // 
            // textBoxSingleLineWithUpdownControlToolStripMenuItem
            // 
            resources.ApplyResources(this.textBoxSingleLineWithUpdownControlToolStripMenuItem, "textBoxSingleLineWithUpdownControlToolStripMenuItem");
            this.textBoxSingleLineWithUpdownControlToolStripMenuItem.Name = "textBoxSingleLineWithUpdownControlToolStripMenuItem";
            this.textBoxSingleLineWithUpdownControlToolStripMenuItem.Click += new System.EventHandler(this.textBoxSingleLineWithUpdownControlToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // textBoxMultiLineToolStripMenuItem
            // 
            resources.ApplyResources(this.textBoxMultiLineToolStripMenuItem, "textBoxMultiLineToolStripMenuItem");
            this.textBoxMultiLineToolStripMenuItem.Name = "textBoxMultiLineToolStripMenuItem";
            this.textBoxMultiLineToolStripMenuItem.Click += new System.EventHandler(this.textBoxMultiLineToolStripMenuItem_Click);
            // 
            // textBoxMultiLineWithWordWrapToolStripMenuItem
            // 
            resources.ApplyResources(this.textBoxMultiLineWithWordWrapToolStripMenuItem, "textBoxMultiLineWithWordWrapToolStripMenuItem");
            this.textBoxMultiLineWithWordWrapToolStripMenuItem.Name = "textBoxMultiLineWithWordWrapToolStripMenuItem";
            this.textBoxMultiLineWithWordWrapToolStripMenuItem.Click += new System.EventHandler(this.textBoxMultiLineWithWordWrapToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // simpleHTMLEditorToolStripMenuItem
            // 
            resources.ApplyResources(this.simpleHTMLEditorToolStripMenuItem, "simpleHTMLEditorToolStripMenuItem");
            this.simpleHTMLEditorToolStripMenuItem.Name = "simpleHTMLEditorToolStripMenuItem";
            this.simpleHTMLEditorToolStripMenuItem.Click += new System.EventHandler(this.simpleHTMLEditorToolStripMenuItem_Click);
            // 
            // advancedHTMLEditorToolStripMenuItem
            // 
            resources.ApplyResources(this.advancedHTMLEditorToolStripMenuItem, "advancedHTMLEditorToolStripMenuItem");
            this.advancedHTMLEditorToolStripMenuItem.Name = "advancedHTMLEditorToolStripMenuItem";
            this.advancedHTMLEditorToolStripMenuItem.Click += new System.EventHandler(this.advancedHTMLEditorToolStripMenuItem_Click);
            // 
            // hTMLSourceCodeEditorToolStripMenuItem
            // 
            resources.ApplyResources(this.hTMLSourceCodeEditorToolStripMenuItem, "hTMLSourceCodeEditorToolStripMenuItem");
            this.hTMLSourceCodeEditorToolStripMenuItem.Name = "hTMLSourceCodeEditorToolStripMenuItem";
            this.hTMLSourceCodeEditorToolStripMenuItem.Click += new System.EventHandler(this.hTMLSourceCodeEditorToolStripMenuItem_Click);
            // 
            // otherBasicControlsToolStripMenuItem
            // 
            resources.ApplyResources(this.otherBasicControlsToolStripMenuItem, "otherBasicControlsToolStripMenuItem");
            this.otherBasicControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.dateInputToolStripMenuItem,
                this.listBoxToolStripMenuItem,
                this.checkBoxToolStripMenuItem,
                this.toolStripSeparator7,
                this.webBrowserToolStripMenuItem});
            this.otherBasicControlsToolStripMenuItem.Name = "otherBasicControlsToolStripMenuItem";
            // 
            // dateInputToolStripMenuItem
            // 
            resources.ApplyResources(this.dateInputToolStripMenuItem, "dateInputToolStripMenuItem");
            this.dateInputToolStripMenuItem.Name = "dateInputToolStripMenuItem";
            this.dateInputToolStripMenuItem.Click += new System.EventHandler(this.dateInputToolStripMenuItem_Click);
            // 
            // listBoxToolStripMenuItem
            // 
            resources.ApplyResources(this.listBoxToolStripMenuItem, "listBoxToolStripMenuItem");
            this.listBoxToolStripMenuItem.Name = "listBoxToolStripMenuItem";
            this.listBoxToolStripMenuItem.Click += new System.EventHandler(this.listBoxToolStripMenuItem_Click);
            // 
            // checkBoxToolStripMenuItem
            // 
            resources.ApplyResources(this.checkBoxToolStripMenuItem, "checkBoxToolStripMenuItem");
            this.checkBoxToolStripMenuItem.Name = "checkBoxToolStripMenuItem";
            this.checkBoxToolStripMenuItem.Click += new System.EventHandler(this.checkBoxToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // webBrowserToolStripMenuItem
            // 
            resources.ApplyResources(this.webBrowserToolStripMenuItem, "webBrowserToolStripMenuItem");
            this.webBrowserToolStripMenuItem.Name = "webBrowserToolStripMenuItem";
            this.webBrowserToolStripMenuItem.Click += new System.EventHandler(this.webBrowserToolStripMenuItem_Click);
            // 
            // moreControlsToolStripMenuItem
            // 
            resources.ApplyResources(this.moreControlsToolStripMenuItem, "moreControlsToolStripMenuItem");
            this.moreControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.distancelineToolStripMenuItem,
                this.toolStripSeparator4,
                this.annToolStripMenuItem,
                this.hTMLAnnotationToolStripMenuItem,
                this.linkLabelToolStripMenuItem,
                this.toolStripSeparator9,
                this.colorSelectionToolStripMenuItem});
            this.moreControlsToolStripMenuItem.Name = "moreControlsToolStripMenuItem";
            // 
            // distancelineToolStripMenuItem
            // 
            resources.ApplyResources(this.distancelineToolStripMenuItem, "distancelineToolStripMenuItem");
            this.distancelineToolStripMenuItem.Name = "distancelineToolStripMenuItem";
            this.distancelineToolStripMenuItem.Click += new System.EventHandler(this.distancelineToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // annToolStripMenuItem
            // 
            resources.ApplyResources(this.annToolStripMenuItem, "annToolStripMenuItem");
            this.annToolStripMenuItem.Name = "annToolStripMenuItem";
            this.annToolStripMenuItem.Click += new System.EventHandler(this.annToolStripMenuItem_Click);
            // 
            // hTMLAnnotationToolStripMenuItem
            // 
            resources.ApplyResources(this.hTMLAnnotationToolStripMenuItem, "hTMLAnnotationToolStripMenuItem");
            this.hTMLAnnotationToolStripMenuItem.Name = "hTMLAnnotationToolStripMenuItem";
            this.hTMLAnnotationToolStripMenuItem.Click += new System.EventHandler(this.hTMLAnnotationToolStripMenuItem_Click);
            // 
            // linkLabelToolStripMenuItem
            // 
            resources.ApplyResources(this.linkLabelToolStripMenuItem, "linkLabelToolStripMenuItem");
            this.linkLabelToolStripMenuItem.Name = "linkLabelToolStripMenuItem";
            this.linkLabelToolStripMenuItem.Click += new System.EventHandler(this.linkLabelToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // colorSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.colorSelectionToolStripMenuItem, "colorSelectionToolStripMenuItem");
            this.colorSelectionToolStripMenuItem.Name = "colorSelectionToolStripMenuItem";
            this.colorSelectionToolStripMenuItem.Click += new System.EventHandler(this.colorSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // assetSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.assetSelectionToolStripMenuItem, "assetSelectionToolStripMenuItem");
            this.assetSelectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.imageSelectionToolStripMenuItem,
                this.imageSelectionextendedToolStripMenuItem,
                this.imageAlbumSelectionToolStripMenuItem,
                this.toolStripSeparator10,
                this.fileSelectionToolStripMenuItem,
                this.toolStripSeparator8,
                this.formSelectionToolStripMenuItem,
                this.uRLSelectionToolStripMenuItem});
            this.assetSelectionToolStripMenuItem.Name = "assetSelectionToolStripMenuItem";
            // 
            // imageSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.imageSelectionToolStripMenuItem, "imageSelectionToolStripMenuItem");
            this.imageSelectionToolStripMenuItem.Name = "imageSelectionToolStripMenuItem";
            this.imageSelectionToolStripMenuItem.Click += new System.EventHandler(this.imageSelectionToolStripMenuItem_Click);
            // 
            // imageSelectionextendedToolStripMenuItem
            // 
            resources.ApplyResources(this.imageSelectionextendedToolStripMenuItem, "imageSelectionextendedToolStripMenuItem");
            this.imageSelectionextendedToolStripMenuItem.Name = "imageSelectionextendedToolStripMenuItem";
            this.imageSelectionextendedToolStripMenuItem.Click += new System.EventHandler(this.imageSelectionextendedToolStripMenuItem_Click);
            // 
            // imageAlbumSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.imageAlbumSelectionToolStripMenuItem, "imageAlbumSelectionToolStripMenuItem");
            this.imageAlbumSelectionToolStripMenuItem.Name = "imageAlbumSelectionToolStripMenuItem";
            this.imageAlbumSelectionToolStripMenuItem.Click += new System.EventHandler(this.imageAlbumSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // fileSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.fileSelectionToolStripMenuItem, "fileSelectionToolStripMenuItem");
            this.fileSelectionToolStripMenuItem.Name = "fileSelectionToolStripMenuItem";
            this.fileSelectionToolStripMenuItem.Click += new System.EventHandler(this.fileSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // formSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.formSelectionToolStripMenuItem, "formSelectionToolStripMenuItem");
            this.formSelectionToolStripMenuItem.Name = "formSelectionToolStripMenuItem";
            this.formSelectionToolStripMenuItem.Click += new System.EventHandler(this.formSelectionToolStripMenuItem_Click);
            // 
            // uRLSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.uRLSelectionToolStripMenuItem, "uRLSelectionToolStripMenuItem");
            this.uRLSelectionToolStripMenuItem.Name = "uRLSelectionToolStripMenuItem";
            this.uRLSelectionToolStripMenuItem.Click += new System.EventHandler(this.uRLSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // advancedToolStripMenuItem
            // 
            resources.ApplyResources(this.advancedToolStripMenuItem, "advancedToolStripMenuItem");
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.userSelectionToolStripMenuItem,
                this.userGroupSelectionToolStripMenuItem,
                this.toolStripSeparator3,
                this.webArticleOverviewStripMenuItem,
                this.articleSelectionToolStripMenuItem,
                this.toolStripSeparator11,
                this.itemTemplateSelectionToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            // 
            // userSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.userSelectionToolStripMenuItem, "userSelectionToolStripMenuItem");
            this.userSelectionToolStripMenuItem.Name = "userSelectionToolStripMenuItem";
            this.userSelectionToolStripMenuItem.Click += new System.EventHandler(this.userSelectionToolStripMenuItem_Click);
            // 
            // userGroupSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.userGroupSelectionToolStripMenuItem, "userGroupSelectionToolStripMenuItem");
            this.userGroupSelectionToolStripMenuItem.Name = "userGroupSelectionToolStripMenuItem";
            this.userGroupSelectionToolStripMenuItem.Click += new System.EventHandler(this.userGroupSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // webArticleOverviewStripMenuItem
            // 
            resources.ApplyResources(this.webArticleOverviewStripMenuItem, "webArticleOverviewStripMenuItem");
            this.webArticleOverviewStripMenuItem.Name = "webArticleOverviewStripMenuItem";
            this.webArticleOverviewStripMenuItem.Click += new System.EventHandler(this.webArticleOverviewStripMenuItem_Click);
            // 
            // articleSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.articleSelectionToolStripMenuItem, "articleSelectionToolStripMenuItem");
            this.articleSelectionToolStripMenuItem.Name = "articleSelectionToolStripMenuItem";
            this.articleSelectionToolStripMenuItem.Click += new System.EventHandler(this.pageItemSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // itemTemplateSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.itemTemplateSelectionToolStripMenuItem, "itemTemplateSelectionToolStripMenuItem");
            this.itemTemplateSelectionToolStripMenuItem.Name = "itemTemplateSelectionToolStripMenuItem";
            this.itemTemplateSelectionToolStripMenuItem.Click += new System.EventHandler(this.itemTemplateSelectionToolStripMenuItem_Click);
            // 
            // nonvisualToolStripMenuItem
            // 
            resources.ApplyResources(this.nonvisualToolStripMenuItem, "nonvisualToolStripMenuItem");
            this.nonvisualToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.webServiceCallToolStripMenuItem});
            this.nonvisualToolStripMenuItem.Name = "nonvisualToolStripMenuItem";
            // 
            // webServiceCallToolStripMenuItem
            // 
            resources.ApplyResources(this.webServiceCallToolStripMenuItem, "webServiceCallToolStripMenuItem");
            this.webServiceCallToolStripMenuItem.Name = "webServiceCallToolStripMenuItem";
            this.webServiceCallToolStripMenuItem.Click += new System.EventHandler(this.webServiceCallToolStripMenuItem_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.ContextMenuStrip = this.newItemContextMenuStrip;
            this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
            this.buttonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // elementsTreeList
            // 
            resources.ApplyResources(this.elementsTreeList, "elementsTreeList");
            this.elementsTreeList.AutoCheckChilds = false;
            this.elementsTreeList.AutoCheckParents = false;
            this.elementsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.nameTreeColumn,
                this.typeTreeColumn});
            this.elementsTreeList.EnableNavigationList = false;
            this.elementsTreeList.Name = "elementsTreeList";
            this.elementsTreeList.OptionsBehavior.DragNodes = true;
            this.elementsTreeList.OptionsBehavior.Editable = false;
            this.elementsTreeList.OptionsBehavior.ResizeNodes = false;
            this.elementsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.elementsTreeList.OptionsView.ShowFocusedFrame = false;
            this.elementsTreeList.OptionsView.ShowHorzLines = false;
            this.elementsTreeList.OptionsView.ShowIndicator = false;
            this.elementsTreeList.OptionsView.ShowVertLines = false;
            this.elementsTreeList.SelectionChanged += new System.EventHandler(this.elementsTreeList_SelectionChanged);
            this.elementsTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragDrop);
            this.elementsTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragEnter);
            this.elementsTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragOver);
            this.elementsTreeList.DoubleClick += new System.EventHandler(this.elementsTreeList_DoubleClick);
            // 
            // nameTreeColumn
            // 
            resources.ApplyResources(this.nameTreeColumn, "nameTreeColumn");
            this.nameTreeColumn.FieldName = "Name";
            this.nameTreeColumn.Name = "nameTreeColumn";
            this.nameTreeColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeColumn.OptionsColumn.AllowMove = false;
            this.nameTreeColumn.OptionsColumn.AllowSort = false;
            this.nameTreeColumn.OptionsColumn.ReadOnly = true;
            // 
            // typeTreeColumn
            // 
            resources.ApplyResources(this.typeTreeColumn, "typeTreeColumn");
            this.typeTreeColumn.FieldName = "Type";
            this.typeTreeColumn.Name = "typeTreeColumn";
            this.typeTreeColumn.OptionsColumn.AllowEdit = false;
            this.typeTreeColumn.OptionsColumn.AllowMove = false;
            this.typeTreeColumn.OptionsColumn.AllowSize = false;
            this.typeTreeColumn.OptionsColumn.AllowSort = false;
            this.typeTreeColumn.OptionsColumn.FixedWidth = true;
            this.typeTreeColumn.OptionsColumn.ReadOnly = true;
            // 
            // PageItemStyleFieldsEditUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PageItemStyleFieldsEditUserControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageItemStyleFieldsEditUserControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageItemStyleFieldsEditUserControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PageItemStyleFieldsEditUserControl.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.elementsTreeList);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.MinimumSize = new System.Drawing.Size(397, 172);
            this.Name = "PageItemStyleFieldsEditUserControl";
            this.Load += new System.EventHandler(this.PageItemStyleFieldsEditUserControl_Load);
            this.newItemContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elementsTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
