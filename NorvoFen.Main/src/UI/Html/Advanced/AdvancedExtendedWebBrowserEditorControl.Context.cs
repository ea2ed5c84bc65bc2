/*
 * Drives the editor's right-click menu. The browser host asks for a menu through
 * OnNeedShowContextMenu, which pops up contextMenu. Each menu or submenu sets its items' Enabled
 * flags from the base class's Can* properties just before it appears, so state is read at the last
 * moment rather than kept in sync. The root items refresh on the menu's Opening event, while the
 * Image, Table and More submenus each refresh only their own items as they drop down. Each Click
 * handler forwards to one editor command of the base class, and InitializeComponent builds the
 * menu layout and wires every handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.UI.Html.Common;
using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Html.Advanced
{
    public partial class AdvancedExtendedWebBrowserEditorControl : ExtendedWebBrowserEditorControlBase
    {
        /// <summary>
        /// Ignores the menu kind, the status object and the object under the cursor, so every
        /// right-click gets the same menu. ContextMenuStrip.Show(Point) takes screen coordinates,
        /// so position must already be in screen space. The method always returns true.
        /// </summary>
        protected override bool OnNeedShowContextMenu(NativeMethods.ContextMenuKind contextMenuKind, System.Drawing.Point position, stdole.IUnknown queryForStatus, stdole.IDispatch objectAtScreenCoordinates)
        {
            contextMenu.Show(position);
            return true;
        }

        /// <summary>
        /// Refreshes all four groups in one call, for callers that need the whole menu current
        /// outside its own opening events. The order of the calls does not matter, because each
        /// group writes only its own items and only reads Can* values.
        /// </summary>
        public void UpdateUIContextMenu()
        {
            UpdateUIContextMenuRoot();
            UpdateUIContextMenuImage();
            UpdateUIContextMenuTable();
            UpdateUIContextMenuMore();
        }

        /// <summary>
        /// Covers only the items that sit directly on the menu. The Image, Table and More parent
        /// items are never disabled here, so their submenus can always open and refresh themselves.
        /// </summary>
        private void UpdateUIContextMenuRoot()
        {
            checkSpellingToolStripMenuItem.Enabled = CanSpellCheck;
            cutToolStripMenuItem.Enabled = CanCut;
            copyToolStripMenuItem.Enabled = CanCopy;
            pasteToolStripMenuItem.Enabled = CanPaste;
            orderedListToolStripMenuItem.Enabled = CanOrderedList;
            unorderedListToolStripMenuItem.Enabled = CanUnorderedList;
            insertHyperlinkToolStripMenuItem.Enabled = CanInsertHyperlink;
        }

        private void UpdateUIContextMenuImage()
        {
            imagePropertiesToolStripMenuItem.Enabled = CanImageProperties;
            insertNewImageToolStripMenuItem.Enabled = CanInsertImage;
        }

        private void UpdateUIContextMenuTable()
        {
            // Each of the twelve table items is tied to its own Can* property. A new table entry
            // needs a line here as well as its wiring in InitializeComponent, or it keeps whatever
            // Enabled value it was last given.
            insertNewTableToolStripMenuItem.Enabled = CanInsertTable;
            insertRowBeforeCurrentRowToolStripMenuItem.Enabled = CanInsertTableRow;
            insertColumnBeforeCurrentColumnToolStripMenuItem.Enabled = CanInsertTableColumn;
            addRowAfterTheLastTableRowToolStripMenuItem.Enabled = CanAddTableRow;
            addColumnAfterTheLastTableColumnToolStripMenuItem.Enabled = CanAddTableColumn;
            tablePropertiesToolStripMenuItem.Enabled = CanTableProperties;
            rowPropertiesToolStripMenuItem.Enabled = CanTableRowProperties;
            columnPropertiesToolStripMenuItem.Enabled = CanTableColumnProperties;
            cellPropertiesToolStripMenuItem.Enabled = CanTableCellProperties;
            deleteRowToolStripMenuItem.Enabled = CanTableDeleteRow;
            deleteColumnToolStripMenuItem.Enabled = CanTableDeleteColumn;
            deleteTableToolStripMenuItem.Enabled = CanTableDeleteTable;
        }

        private void UpdateUIContextMenuMore()
        {
            boldToolStripMenuItem.Enabled = CanBold;
            italicToolStripMenuItem.Enabled = CanItalic;
            underlineToolStripMenuItem.Enabled = CanUnderline;
            strikethroughToolStripMenuItem.Enabled = CanStrikeThrough;
            undoToolStripMenuItem.Enabled = CanUndo;
            redoToolStripMenuItem.Enabled = CanRedo;
            justifyLeftToolStripMenuItem.Enabled = CanJustifyLeft;
            justifyCenterToolStripMenuItem.Enabled = CanJustifyCenter;
            justifyRightToolStripMenuItem.Enabled = CanJustifyRight;
            indentToolStripMenuItem.Enabled = CanIndent;
            outdentToolStripMenuItem.Enabled = CanOutdent;
            superscriptToolStripMenuItem.Enabled = CanSuperscript;
            subscriptToolStripMenuItem.Enabled = CanSubscript;
            // The item after this one in the More submenu, toolStripMenuItem1, gets no Enabled
            // update here, so this code never changes its state.
            showHTMLSourceToolStripMenuItem.Enabled = CanToggleSourceView;
        }

        /// <summary>
        /// Runs on every showing of the root menu, including the ones started by
        /// OnNeedShowContextMenu. e.Cancel is left untouched, so the menu always opens, even when
        /// every root item is disabled.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            UpdateUIContextMenuRoot();
        }

        /// <summary>
        /// Submenus refresh on their own DropDownOpening rather than on the root Opening. Their
        /// Can* values are therefore read when the submenu actually drops down, so any change since
        /// the root menu appeared is picked up.
        /// </summary>
        private void moreToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            UpdateUIContextMenuMore();
        }

        private void tableToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            UpdateUIContextMenuTable();
        }

        private void imageToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            UpdateUIContextMenuImage();
        }

        /// <summary>
        /// A disabled ToolStripMenuItem raises no Click, so this handler and those below run only
        /// when the matching Can* value was true at the item's last refresh. This one passes true
        /// to ExecuteSpellCheck.
        /// </summary>
        private void checkSpellingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteSpellCheck(true);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCopy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecutePaste();
        }

        private void orderedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteOrderedList();
        }

        private void unorderedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteUnorderedList();
        }

        /// <summary>
        /// Unlike its neighbours, this handler calls FormatHyperlink rather than an Execute method,
        /// though the item is gated by CanInsertHyperlink.
        /// </summary>
        private void insertHyperlinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormatHyperlink();
        }

        private void insertNewImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteInsertImage();
        }

        private void imagePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteImageProperties();
        }

        private void insertNewTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteInsertTable();
        }

        private void insertRowBeforeCurrentRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteInsertTableRow();
        }

        private void insertColumnBeforeCurrentColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteInsertTableColumn();
        }

        /// <summary>
        /// The two add handlers are separate commands from the insert handlers above, and each has
        /// its own Can* gate, CanAddTableRow and CanAddTableColumn.
        /// </summary>
        private void addRowAfterTheLastTableRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableAddTableRow();
        }

        private void addColumnAfterTheLastTableColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableAddTableColumn();
        }

        private void tablePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableProperties();
        }

        private void rowPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableRowProperties();
        }

        private void columnPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableColumnProperties();
        }

        private void cellPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableCellProperties();
        }

        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableDeleteRow();
        }

        private void deleteColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableDeleteColumn();
        }

        private void deleteTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteTableDeleteTable();
        }

        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteBold();
        }

        private void italicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteItalic();
        }

        private void underlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteUnderline();
        }

        private void strikethroughToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteStrikeThrough();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteUndo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteRedo();
        }

        private void justifyLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteJustifyLeft();
        }

        private void justifyCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteJustifyCenter();
        }

        private void justifyRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteJustifyRight();
        }

        private void indentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteIndent();
        }

        private void outdentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteOutdent();
        }

        private void superscriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteSuperscript();
        }

        private void subscriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteSubscript();
        }

        private void showHTMLSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One item serves switching in both directions, and CanToggleSourceView gates it.
            ToggleSourceView();
        }

        /// <summary>
        /// Bound to the last entry of the More submenu, after toolStripSeparator15. It calls
        /// ExecuteReplaceNonBreakingSpacesWithWhiteSpaces with no Can* gate, since no update method
        /// touches this item.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExecuteReplaceNonBreakingSpacesWithWhiteSpaces();
        }
    }
}
