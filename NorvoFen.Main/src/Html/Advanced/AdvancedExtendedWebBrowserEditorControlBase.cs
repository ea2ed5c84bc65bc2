/*
 * Adds right-click menus, built from DevExpress bar items, to the HTML editing browser control
 * inherited from ExtendedWebBrowserEditorControl. buildContextMenu creates the menus the first
 * time OnNeedShowContextMenu runs, and that override then shows one of three popups: one for an
 * image selection, one for a table selection, and one for anything else. Most buttons pass their
 * click to an Execute or Format method of the base class. The button that opens the image
 * management dialog works on the selected img element itself. Before a menu or submenu opens, the
 * matching UpdateUIContextMenu helper copies the base class's Can properties into each button's
 * Enabled flag. Several button objects are shared between menus, so one Enabled change shows in
 * every menu that links that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using mshtml;
using stdole;
using Transitions;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Html.Advanced;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Html.Helper;
using NorvoFen.Main.Html.Helper.ImageLinkAdjustment;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
// ReSharper disable LocalizableElement

namespace NorvoFen.Main.Html.Advanced
{
    public partial class AdvancedExtendedWebBrowserEditorControlBase : ExtendedWebBrowserEditorControl
    {
        /// <summary>
        /// Runs only the designer setup. The DevExpress menus are not built here but on the first
        /// context-menu request, so constructing the control never calls FindForm or creates the
        /// bar manager.
        /// </summary>
        public AdvancedExtendedWebBrowserEditorControlBase()
        {
            InitializeComponent();
        }

        #region ContextMenu with elements

        /// <summary>
        /// Owns every popup menu and button created below. It also serves as the built flag:
        /// buildContextMenu does nothing while this field is non-null.
        /// </summary>
        private BarManager _barManager;
        /// <summary>
        /// Opens for selections that are neither image nor table. It holds the root commands and
        /// the Image, Table and More submenus.
        /// </summary>
        private PopupMenu _mainPopupMenu;
        /// <summary>
        /// Opens when IsImageSelection is true. Most of its items are the same button objects that
        /// also sit in the main menu and its Image submenu.
        /// </summary>
        private PopupMenu _imagePopupMenu;
        /// <summary>
        /// Opens when the selection is a table and not an image. It has its own row, column,
        /// property and delete buttons, plus the shared cut, copy and paste buttons.
        /// </summary>
        private PopupMenu _tablePopupMenu;
        /// <summary>
        /// Each field below keeps a typed reference so the UpdateUIContextMenu methods can set its
        /// Enabled flag. All of them are null until buildContextMenu has run.
        /// </summary>
        private BarButtonItem _checkSpellingToolStripMenuItem;
        private BarButtonItem _cutToolStripMenuItem;
        private BarButtonItem _copyToolStripMenuItem;
        private BarButtonItem _pasteToolStripMenuItem;
        private BarButtonItem _orderedListToolStripMenuItem;
        private BarButtonItem _unorderedListToolStripMenuItem;
        private BarButtonItem _insertHyperlinkToolStripMenuItem;
        private BarButtonItem _editImageToolStripMenuItem;
        private BarButtonItem _insertImportImageToolStripMenuItem;
        private BarButtonItem _resizeImageToolStripMenuItem;
        private BarButtonItem _imagePropertiesToolStripMenuItem;
        private BarButtonItem _insertNewTableToolStripMenuItem;
        private BarButtonItem _insertRowBeforeCurrentRowToolStripMenuItem;
        private BarButtonItem _insertColumnBeforeCurrentColumnToolStripMenuItem;
        private BarButtonItem _addRowAfterTheLastTableRowToolStripMenuItem;
        private BarButtonItem _addColumnAfterTheLastTableColumnToolStripMenuItem;
        private BarButtonItem _tablePropertiesToolStripMenuItem;
        private BarButtonItem _rowPropertiesToolStripMenuItem;
        private BarButtonItem _columnPropertiesToolStripMenuItem;
        private BarButtonItem _cellPropertiesToolStripMenuItem;
        private BarButtonItem _deleteRowToolStripMenuItem;
        private BarButtonItem _deleteColumnToolStripMenuItem;
        private BarButtonItem _deleteTableToolStripMenuItem;
        private BarButtonItem _boldToolStripMenuItem;
        private BarButtonItem _italicToolStripMenuItem;
        private BarButtonItem _underlineToolStripMenuItem;
        private BarButtonItem _strikethroughToolStripMenuItem;
        private BarButtonItem _undoToolStripMenuItem;
        private BarButtonItem _redoToolStripMenuItem;
        private BarButtonItem _justifyLeftToolStripMenuItem;
        private BarButtonItem _justifyCenterToolStripMenuItem;
        private BarButtonItem _justifyRightToolStripMenuItem;
        private BarButtonItem _indentToolStripMenuItem;
        private BarButtonItem _outdentToolStripMenuItem;
        private BarButtonItem _superscriptToolStripMenuItem;
        private BarButtonItem _subscriptToolStripMenuItem;
        private BarButtonItem _showHtmlSourceToolStripMenuItem;
        private BarButtonItem _replaceNonBreakingSpacesToolStripMenuItem;
        private BarButtonItem _statisticsToolStripMenuItem;
        /// <summary>
        /// These four image buttons are placed only in the image popup, never in the main menu or
        /// its submenus.
        /// </summary>
        private BarButtonItem _imageAlignNoneButton;
        private BarButtonItem _imageAlignLeftButton;
        private BarButtonItem _imageAlignRightButton;
        private BarButtonItem _imageShowInManagementButton;

        /// <summary>
        /// Creates the three popup menus and all buttons in one pass. The guard makes it run at
        /// most once per control, and never at design time: once _barManager is set, later calls
        /// return at once. Items appear in the order they are added. Setting BeginGroup on the link
        /// returned by AddItem starts a new separated group at that item.
        /// </summary>
        private void buildContextMenu()
        {
            if ((!DesignMode) && (_barManager == null))
            {
                // FindForm is evaluated only here, once. The bar manager keeps that form for the
                // rest of the control's life.
                _barManager = new MyBarManager {Form = FindForm()};

                _mainPopupMenu = new MyPopupMenu(_barManager);

                _imagePopupMenu = new MyPopupMenu(_barManager);

                _tablePopupMenu = new MyPopupMenu(_barManager);

                // The BeforePopup handlers refresh Enabled flags just before each popup appears.
                // The state therefore reflects the selection at the moment of the right-click, not
                // at build time.
                _mainPopupMenu.BeforePopup += _mainPopupMenu_BeforePopup;

                _imagePopupMenu.BeforePopup += _imagePopupMenu_BeforePopup;

                _tablePopupMenu.BeforePopup += _tablePopupMenu_BeforePopup;

                // createButton returns the item for AddItem and also stores the same object
                // through the out parameter, so one call inserts the button and fills its field.
                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_SpellCheck,
                                           HtmlEditorResourcesHolder.checkSpellingToolStripMenuItem_Image,
                                           checkSpellingToolStripMenuItem_Click,
                                           out _checkSpellingToolStripMenuItem));

                // Cut starts the clipboard group. The same three clipboard objects are linked
                // again into the image and table popups further down.
                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_Cut, null,
                                           cutToolStripMenuItem_Click,
                                           out _cutToolStripMenuItem)).BeginGroup = true;
                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_Copy, null,
                                           copyToolStripMenuItem_Click,
                                           out _copyToolStripMenuItem));

                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_Paste, null,
                                           pasteToolStripMenuItem_Click,
                                           out _pasteToolStripMenuItem));

                // The list commands form their own group in the root menu.
                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_OrderedList,
                                           HtmlEditorResourcesHolder.orderedListToolStripMenuItem_Image,
                                           orderedListToolStripMenuItem_Click,
                                           out _orderedListToolStripMenuItem)).BeginGroup = true;

                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_UnorderedList,
                                           HtmlEditorResourcesHolder.unorderedListToolStripMenuItem_Image,
                                           unorderedListToolStripMenuItem_Click,
                                           out _unorderedListToolStripMenuItem));

                // The hyperlink button is also linked into the image popup, so this one object
                // serves both menus.
                _mainPopupMenu.AddItem(createButton(
                                           HtmlEditorResources.Str_InsertLink,
                                           HtmlEditorResourcesHolder.insertHyperlinkToolStripMenuItem_Image,
                                           insertHyperlinkToolStripMenuItem_Click,
                                           out _insertHyperlinkToolStripMenuItem)).BeginGroup = true;

                // Submenus refresh only their own group, through their Popup handler, because the
                // main menu's BeforePopup updates only the root items.
                var imageSubMenu = new BarSubItem(_barManager, HtmlEditorResources.Str_Image);
                _mainPopupMenu.AddItem(imageSubMenu).BeginGroup = true;
                imageSubMenu.Popup += imageSubMenu_Popup;
                // The import button is reachable only from this submenu. It is not linked into the
                // image popup.
                imageSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_ImportImage,
                                         null,
                                         insertImportImageToolStripMenuItem_Click,
                                         out _insertImportImageToolStripMenuItem));

                // Edit and properties, further down, are also linked into the image popup as the
                // same objects.
                imageSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_EditImage,
                                         HtmlEditorResourcesHolder.editImage,
                                         editImageToolStripMenuItem_Click,
                                         out _editImageToolStripMenuItem)).BeginGroup = true;

                // Resize exists only in this submenu.
                imageSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_ResizeImage,
                                         null,
                                         resizeImageToolStripMenuItem_Click,
                                         out _resizeImageToolStripMenuItem));

                imageSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_ImageProperties,
                                         null,
                                         imagePropertiesToolStripMenuItem_Click,
                                         out _imagePropertiesToolStripMenuItem)).BeginGroup = true;

                // This submenu is added without BeginGroup, so it shares a group with the Image
                // submenu.
                var tableSubMenu = new BarSubItem(_barManager, HtmlEditorResources.Str_Table);
                _mainPopupMenu.AddItem(tableSubMenu);
                tableSubMenu.Popup += tableSubMenu_Popup;
                // Insert-new-table appears only here. The table popup below has no counterpart for
                // it, so this field always refers to this submenu's button.
                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_InsertNewTable,
                                         HtmlEditorResourcesHolder.insertNewTableToolStripMenuItem_Image,
                                         insertNewTableToolStripMenuItem_Click,
                                         out _insertNewTableToolStripMenuItem));

                // The row, column, property and delete buttons created here are assigned to fields
                // that the table popup section later assigns again.
                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_InsertNewRowBeforeCurrentRow,
                                         null,
                                         insertRowBeforeCurrentRowToolStripMenuItem_Click,
                                         out _insertRowBeforeCurrentRowToolStripMenuItem)).BeginGroup = true;

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_InsertNewColumnBeforeCurrentColumn,
                                         null,
                                         insertColumnBeforeCurrentColumnToolStripMenuItem_Click,
                                         out _insertColumnBeforeCurrentColumnToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_InsertNewRowAfterLastRow,
                                         null,
                                         addRowAfterTheLastTableRowToolStripMenuItem_Click,
                                         out _addRowAfterTheLastTableRowToolStripMenuItem)).BeginGroup = true;

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_InsertNewColumnAfterLastColumn,
                                         null,
                                         addColumnAfterTheLastTableColumnToolStripMenuItem_Click,
                                         out _addColumnAfterTheLastTableColumnToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_TableProperties,
                                         null,
                                         tablePropertiesToolStripMenuItem_Click,
                                         out _tablePropertiesToolStripMenuItem)).BeginGroup = true;

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_RowProperties,
                                         null,
                                         rowPropertiesToolStripMenuItem_Click,
                                         out _rowPropertiesToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_ColumnProperties,
                                         null,
                                         columnPropertiesToolStripMenuItem_Click,
                                         out _columnPropertiesToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_CellProperties,
                                         null,
                                         cellPropertiesToolStripMenuItem_Click,
                                         out _cellPropertiesToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_DeleteRow,
                                         null,
                                         deleteRowToolStripMenuItem_Click,
                                         out _deleteRowToolStripMenuItem)).BeginGroup = true;

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_DeleteColumn,
                                         null,
                                         deleteColumnToolStripMenuItem_Click,
                                         out _deleteColumnToolStripMenuItem));

                tableSubMenu.AddItem(createButton(
                                         HtmlEditorResources.Str_DeleteTable,
                                         null,
                                         deleteTableToolStripMenuItem_Click,
                                         out _deleteTableToolStripMenuItem));

                // Groups text formatting, undo and redo, alignment, indentation, super/subscript,
                // source view and two document tools.
                var moreSubMenu = new BarSubItem(_barManager, HtmlEditorResources.Str_More);
                _mainPopupMenu.AddItem(moreSubMenu).BeginGroup = true;
                moreSubMenu.Popup += moreSubMenu_Popup;
                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Bold,
                                        HtmlEditorResourcesHolder.boldToolStripMenuItem_Image,
                                        boldToolStripMenuItem_Click,
                                        out _boldToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Italic,
                                        HtmlEditorResourcesHolder.italicToolStripMenuItem_Image,
                                        italicToolStripMenuItem_Click,
                                        out _italicToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Underline,
                                        HtmlEditorResourcesHolder.underlineToolStripMenuItem_Image,
                                        underlineToolStripMenuItem_Click,
                                        out _underlineToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_StrikeThrough,
                                        null,
                                        strikethroughToolStripMenuItem_Click,
                                        out _strikethroughToolStripMenuItem));

                // Undo and redo form their own group, apart from the formatting toggles above.
                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Undo,
                                        HtmlEditorResourcesHolder.undoToolStripMenuItem_Image,
                                        undoToolStripMenuItem_Click,
                                        out _undoToolStripMenuItem)).BeginGroup = true;

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Redo,
                                        null,
                                        redoToolStripMenuItem_Click,
                                        out _redoToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_JustifyLeft,
                                        HtmlEditorResourcesHolder.justifyLeftToolStripMenuItem_Image,
                                        justifyLeftToolStripMenuItem_Click,
                                        out _justifyLeftToolStripMenuItem)).BeginGroup = true;

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_JustifyCenter,
                                        HtmlEditorResourcesHolder.justifyCenterToolStripMenuItem_Image,
                                        justifyCenterToolStripMenuItem_Click,
                                        out _justifyCenterToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_JustifyRight,
                                        HtmlEditorResourcesHolder.justifyRightToolStripMenuItem_Image,
                                        justifyRightToolStripMenuItem_Click,
                                        out _justifyRightToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Indent,
                                        HtmlEditorResourcesHolder.indentToolStripMenuItem_Image,
                                        indentToolStripMenuItem_Click,
                                        out _indentToolStripMenuItem)).BeginGroup = true;

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Outdent,
                                        HtmlEditorResourcesHolder.outdentToolStripMenuItem_Image,
                                        outdentToolStripMenuItem_Click,
                                        out _outdentToolStripMenuItem));

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Superscript,
                                        HtmlEditorResourcesHolder.superscriptToolStripMenuItem_Image,
                                        superscriptToolStripMenuItem_Click,
                                        out _superscriptToolStripMenuItem)).BeginGroup = true;

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Subscript,
                                        HtmlEditorResourcesHolder.subscriptToolStripMenuItem_Image,
                                        subscriptToolStripMenuItem_Click,
                                        out _subscriptToolStripMenuItem));

                // The source view toggle calls ToggleSourceView rather than an Execute method.
                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_ShowHtmlSource,
                                        HtmlEditorResourcesHolder.showHTMLSourceToolStripMenuItem_Image,
                                        showHTMLSourceToolStripMenuItem_Click,
                                        out _showHtmlSourceToolStripMenuItem)).BeginGroup = true;

                // Replace-non-breaking-spaces and statistics are not set in
                // UpdateUIContextMenuMore, so they keep the Enabled state they were created with.
                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_ReplaceNonBreakingSpaces,
                                        null,
                                        replaceNonBreakingSpacesToolStripMenuItem_Click,
                                        out _replaceNonBreakingSpacesToolStripMenuItem)).BeginGroup = true;

                moreSubMenu.AddItem(createButton(
                                        HtmlEditorResources.Str_Statistics,
                                        null,
                                        statisticsToolStripMenuItem_Click,
                                        out _statisticsToolStripMenuItem));


                // Created but not added to any menu here. The out field is what later lets the
                // image popup add them.
                createButton(
                    HtmlEditorResources.Str_ImageAlignNone,
                    null,
                    imageAlignNoneButton_Click,
                    out _imageAlignNoneButton);

                createButton(
                    HtmlEditorResources.Str_ImageAlignLeft,
                    null,
                    imageAlignLeftButton_Click,
                    out _imageAlignLeftButton);

                createButton(
                    HtmlEditorResources.Str_ImageAlignRight,
                    null,
                    imageAlignRightButton_Click,
                    out _imageAlignRightButton);

                // This caption is a literal string, not an HtmlEditorResources entry.
                createButton(
                    "In Bilderverwaltung anzeigen",
                    null,
                    imageShowInManagementButton_Click,
                    out _imageShowInManagementButton);

                // The image popup adds links to button objects that already sit in the main menu
                // or its Image submenu. For example, disabling _cutToolStripMenuItem greys it out
                // in the main, image and table menus at once.
                _imagePopupMenu.AddItem(_editImageToolStripMenuItem);
                _imagePopupMenu.AddItem(_imagePropertiesToolStripMenuItem);
                _imagePopupMenu.AddItem(_imageAlignNoneButton).BeginGroup = true;
                _imagePopupMenu.AddItem(_imageAlignLeftButton);
                _imagePopupMenu.AddItem(_imageAlignRightButton);
                _imagePopupMenu.AddItem(_insertHyperlinkToolStripMenuItem).BeginGroup = true;
                _imagePopupMenu.AddItem(_cutToolStripMenuItem).BeginGroup = true;
                _imagePopupMenu.AddItem(_copyToolStripMenuItem);
                _imagePopupMenu.AddItem(_pasteToolStripMenuItem);
                // The image-management button gets a group of its own, last in the image popup.
                _imagePopupMenu.AddItem(_imageShowInManagementButton).BeginGroup = true;

                // These createButton calls make new button objects and write them into the same
                // fields filled for the table submenu above. From here on those fields, and so
                // UpdateUIContextMenuTable, refer to the table popup's buttons. The table submenu
                // keeps its earlier objects.
                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_InsertNewRowBeforeCurrentRow,
                                            null,
                                            insertRowBeforeCurrentRowToolStripMenuItem_Click,
                                            out _insertRowBeforeCurrentRowToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_InsertNewColumnBeforeCurrentColumn,
                                            null,
                                            insertColumnBeforeCurrentColumnToolStripMenuItem_Click,
                                            out _insertColumnBeforeCurrentColumnToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_InsertNewRowAfterLastRow,
                                            null,
                                            addRowAfterTheLastTableRowToolStripMenuItem_Click,
                                            out _addRowAfterTheLastTableRowToolStripMenuItem)).BeginGroup = true;

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_InsertNewColumnAfterLastColumn,
                                            null,
                                            addColumnAfterTheLastTableColumnToolStripMenuItem_Click,
                                            out _addColumnAfterTheLastTableColumnToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_TableProperties,
                                            null,
                                            tablePropertiesToolStripMenuItem_Click,
                                            out _tablePropertiesToolStripMenuItem)).BeginGroup = true;

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_RowProperties,
                                            null,
                                            rowPropertiesToolStripMenuItem_Click,
                                            out _rowPropertiesToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_ColumnProperties,
                                            null,
                                            columnPropertiesToolStripMenuItem_Click,
                                            out _columnPropertiesToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_CellProperties,
                                            null,
                                            cellPropertiesToolStripMenuItem_Click,
                                            out _cellPropertiesToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_DeleteRow,
                                            null,
                                            deleteRowToolStripMenuItem_Click,
                                            out _deleteRowToolStripMenuItem)).BeginGroup = true;

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_DeleteColumn,
                                            null,
                                            deleteColumnToolStripMenuItem_Click,
                                            out _deleteColumnToolStripMenuItem));

                _tablePopupMenu.AddItem(createButton(
                                            HtmlEditorResources.Str_DeleteTable,
                                            null,
                                            deleteTableToolStripMenuItem_Click,
                                            out _deleteTableToolStripMenuItem));

                // Cut, copy and paste are links to the shared objects from the main menu, placed
                // last in their own group.
                _tablePopupMenu.AddItem(_cutToolStripMenuItem).BeginGroup = true;
                _tablePopupMenu.AddItem(_copyToolStripMenuItem);
                _tablePopupMenu.AddItem(_pasteToolStripMenuItem);
            }
        }

        /// <summary>
        /// Builds one button with a caption and an optional glyph (null leaves it without an image)
        /// and subscribes the click handler. The same object is returned as BarItem and through the
        /// out parameter, so a caller can add it to a menu and keep a typed reference in one
        /// expression.
        /// </summary>
        private static BarItem createButton(string title, Image image, ItemClickEventHandler eventHandler,
                                            out BarButtonItem result)
        {
            var button = new BarButtonItem {Caption = title, Glyph = image};
            button.ItemClick += eventHandler;
            result = button;
            return button;
        }

        /// <summary>
        /// The base class calls this when the browser asks for a context menu. The menus are built
        /// on demand, then exactly one popup opens at the given position, chosen by the selection
        /// kind. The image test comes first, so when both IsImageSelection and IsTableSelection are
        /// true the image popup is shown. The method returns true for every selection kind.
        /// </summary>
        protected override bool OnNeedShowContextMenu(NativeMethods.ContextMenuKind contextMenuKind, Point position,
                                                      IUnknown queryForStatus, IDispatch objectAtScreenCoordinates)
        {
            // Must run before any popup field is used, because the fields are null until the first
            // build.
            buildContextMenu();
            if (IsImageSelection)
            {
                _imagePopupMenu.ShowPopup(position);
            }
            else if (IsTableSelection)
            {
                _tablePopupMenu.ShowPopup(position);
            }
            else
            {
                // The fallback covers text and any other selection that is neither image nor
                // table.
                _mainPopupMenu.ShowPopup(position);
            }

            return true;
        }

        /// <summary>
        /// Refreshes all four button groups at once. It reads the button fields directly, so
        /// callers may use it only after buildContextMenu has run, that is, after the first
        /// context-menu request. Before that the fields are null.
        /// </summary>
        public void UpdateUIContextMenu()
        {
            UpdateUIContextMenuRoot();
            UpdateUIContextMenuImage();
            UpdateUIContextMenuTable();
            UpdateUIContextMenuMore();
        }

        /// <summary>
        /// Root items: spell check, clipboard, lists and hyperlink. Because the clipboard and
        /// hyperlink buttons are shared objects, this also sets their state in the image and table
        /// popups.
        /// </summary>
        private void UpdateUIContextMenuRoot()
        {
            _checkSpellingToolStripMenuItem.Enabled = CanSpellCheck;
            _cutToolStripMenuItem.Enabled = CanCut;
            _copyToolStripMenuItem.Enabled = CanCopy;
            _pasteToolStripMenuItem.Enabled = CanPaste;
            _orderedListToolStripMenuItem.Enabled = CanOrderedList;
            _unorderedListToolStripMenuItem.Enabled = CanUnorderedList;
            _insertHyperlinkToolStripMenuItem.Enabled = CanInsertHyperlink;
        }

        /// <summary>
        /// Edit and properties are shared with the image popup, while import and resize exist only
        /// in the Image submenu.
        /// </summary>
        private void UpdateUIContextMenuImage()
        {
            _imagePropertiesToolStripMenuItem.Enabled = CanImageProperties;
            _insertImportImageToolStripMenuItem.Enabled = CanInsertImportImage;
            _editImageToolStripMenuItem.Enabled = CanEditImage;
            _resizeImageToolStripMenuItem.Enabled = CanResizeImage;
        }

        /// <summary>
        /// Sets the twelve table buttons from the base class's Can properties. After the build,
        /// every field here except _insertNewTableToolStripMenuItem points at the table popup's
        /// buttons, not the table submenu's.
        /// </summary>
        private void UpdateUIContextMenuTable()
        {
            _insertNewTableToolStripMenuItem.Enabled = CanInsertTable;
            _insertRowBeforeCurrentRowToolStripMenuItem.Enabled = CanInsertTableRow;
            _insertColumnBeforeCurrentColumnToolStripMenuItem.Enabled = CanInsertTableColumn;
            _addRowAfterTheLastTableRowToolStripMenuItem.Enabled = CanAddTableRow;
            _addColumnAfterTheLastTableColumnToolStripMenuItem.Enabled = CanAddTableColumn;
            _tablePropertiesToolStripMenuItem.Enabled = CanTableProperties;
            _rowPropertiesToolStripMenuItem.Enabled = CanTableRowProperties;
            _columnPropertiesToolStripMenuItem.Enabled = CanTableColumnProperties;
            _cellPropertiesToolStripMenuItem.Enabled = CanTableCellProperties;
            _deleteRowToolStripMenuItem.Enabled = CanTableDeleteRow;
            _deleteColumnToolStripMenuItem.Enabled = CanTableDeleteColumn;
            _deleteTableToolStripMenuItem.Enabled = CanTableDeleteTable;
        }

        /// <summary>
        /// Sets fourteen of the More submenu's sixteen buttons. The replace-spaces and statistics
        /// buttons are not refreshed here.
        /// </summary>
        private void UpdateUIContextMenuMore()
        {
            _boldToolStripMenuItem.Enabled = CanBold;
            _italicToolStripMenuItem.Enabled = CanItalic;
            _underlineToolStripMenuItem.Enabled = CanUnderline;
            _strikethroughToolStripMenuItem.Enabled = CanStrikeThrough;
            _undoToolStripMenuItem.Enabled = CanUndo;
            _redoToolStripMenuItem.Enabled = CanRedo;
            _justifyLeftToolStripMenuItem.Enabled = CanJustifyLeft;
            _justifyCenterToolStripMenuItem.Enabled = CanJustifyCenter;
            _justifyRightToolStripMenuItem.Enabled = CanJustifyRight;
            _indentToolStripMenuItem.Enabled = CanIndent;
            _outdentToolStripMenuItem.Enabled = CanOutdent;
            _superscriptToolStripMenuItem.Enabled = CanSuperscript;
            _subscriptToolStripMenuItem.Enabled = CanSubscript;
            _showHtmlSourceToolStripMenuItem.Enabled = CanToggleSourceView;
        }

        /// <summary>
        /// The click handlers pass straight to base-class commands. Handlers declared with
        /// EventArgs still bind to ItemClickEventHandler, because delegate parameter contravariance
        /// accepts a method whose parameter type is a base class of ItemClickEventArgs.
        /// </summary>
        private void checkSpellingToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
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

        private void orderedListToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ExecuteOrderedList();
        }

        private void unorderedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteUnorderedList();
        }

        private void insertHyperlinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The hyperlink command goes through FormatHyperlink, not an Execute method. The same
            // button is used from the main and image popups.
            FormatHyperlink();
        }

        private void resizeImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteResizeImage();
        }

        private void editImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteEditImage();
        }


        private void imageAlignNoneButton_Click(object sender, ItemClickEventArgs e)
        {
            // The None button passes ImageAlignments.Empty; there is no separate "none" value in
            // this call.
            ExecuteSetImageAlign(global::NorvoFen.Main.Html.Common.ImageAlignments.Empty);
        }

        private void imageAlignLeftButton_Click(object sender, ItemClickEventArgs e)
        {
            ExecuteSetImageAlign(global::NorvoFen.Main.Html.Common.ImageAlignments.Left);
        }

        private void imageAlignRightButton_Click(object sender, ItemClickEventArgs e)
        {
            ExecuteSetImageAlign(global::NorvoFen.Main.Html.Common.ImageAlignments.Right);
        }

        /// <summary>
        /// Opens the image management dialog on the asset behind the selected image, then reassigns
        /// the img element's src. It reads the first element of the control-range selection and
        /// casts it to IHTMLImgElement. That cast holds only for an image selection, which is the
        /// case the image popup, the one menu holding this button, is shown for. Any other element
        /// would throw an InvalidCastException.
        /// </summary>
        private void imageShowInManagementButton_Click(object sender, ItemClickEventArgs e)
        {
            IHTMLControlRange range = CurrentSelectionControl;
            // item(0) is the first element of the range; for a single selected image that is the
            // img element.
            IHTMLElement element = range.item(0);
            IHTMLImgElement imgElement = (IHTMLImgElement) element;
            // Parameters are stripped from src first, so the address passed to AdjustImageLinks
            // carries none of them.
            string url = ProducerUrlHelper.RemoveParameters(imgElement.src);
            // Stop mode with no path mode produces the form of the address that the object id is
            // parsed from and that is reused after the dialog.
            string uniqueImageUrl = ImageLinkHtmlEditingAdjuster.AdjustImageLinks(url,
                ImageLinkAdjustmentStartStopMode.Stop, null);
            string imageUniqueId;
            // The object id parsed from the adjusted address is written to imageUniqueId and used
            // as the asset key.
            WebHelper.DetectObjectType(uniqueImageUrl, out imageUniqueId);
            // The lookup goes through the project's asset manager reached via MainHost.Instance.
            // Its result goes to the form as it is.
            WebImageAsset imageAsset = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(imageUniqueId);
            // using disposes the dialog after the src has been reassigned.
            using (AssetManagementImagesForm form = new AssetManagementImagesForm())
            {
                form.SelectedAsset = imageAsset;
                // Modal, with this control as owner. The dialog result is not checked, so the src
                // is reassigned however the dialog closes.
                form.ShowDialog(this);
                // The address is rebuilt from uniqueImageUrl, the value computed before the
                // dialog. AdjustImageLinks runs in Start mode, the opposite mode to the earlier
                // Stop call, with the InternalServer path mode.
                url = ImageLinkHtmlEditingAdjuster.AdjustImageLinks(uniqueImageUrl,
                    ImageLinkAdjustmentStartStopMode.Start, ImageLinkAdjustmentPathMode.InternalServer);
                // hack for change of new url
                imgElement.src = null;
                // Clearing src first and then assigning the address passed through
                // ProducerUrlHelper.AppendRandom gives the element a new src, even when the base
                // address equals the old one.
                imgElement.src = ProducerUrlHelper.AppendRandom(url);
            }
        }

        private void insertImportImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Import is reachable only from the Image submenu.
            ExecuteInsertImportImage();
        }

        private void imagePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteImageProperties();
        }

        private void insertNewTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the table submenu offers this; the table popup has no insert-table button.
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

        private void addRowAfterTheLastTableRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "Add" commands append after the last row or column, while the "Insert" commands
            // above insert before the current one.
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
            // Switches between WYSIWYG and source editing; its button's Enabled flag follows
            // CanToggleSourceView.
            ToggleSourceView();
        }

        private void replaceNonBreakingSpacesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Available only from the More submenu, in a group of its own with statistics.
            ExecuteReplaceNonBreakingSpacesWithWhiteSpaces();
        }

        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteShowStatistics();
        }

        /// <summary>
        /// The main popup refreshes only the root items; its submenus refresh themselves when
        /// opened.
        /// </summary>
        private void _mainPopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateUIContextMenuRoot();
        }

        /// <summary>
        /// The image popup holds shared root items (cut, copy, paste, hyperlink) and image items,
        /// hence both refreshes. The alignment and management buttons are not touched.
        /// </summary>
        private void _imagePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateUIContextMenuRoot();
            UpdateUIContextMenuImage();
        }

        /// <summary>
        /// The root refresh covers the shared clipboard buttons in this popup; the table refresh
        /// covers its row, column, property and delete buttons.
        /// </summary>
        private void _tablePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateUIContextMenuRoot();
            UpdateUIContextMenuTable();
        }

        /// <summary>
        /// Runs each time the Image submenu opens, so its flags match the current selection.
        /// </summary>
        private void imageSubMenu_Popup(object sender, EventArgs e)
        {
            UpdateUIContextMenuImage();
        }

        /// <summary>
        /// Because the table fields were reassigned to the table popup's buttons, this refresh sets
        /// those buttons' flags, except insert-new-table, which belongs to this submenu.
        /// </summary>
        private void tableSubMenu_Popup(object sender, EventArgs e)
        {
            UpdateUIContextMenuTable();
        }

        /// <summary>
        /// The More group is refreshed only when its submenu opens; the main popup's BeforePopup
        /// does not touch it.
        /// </summary>
        private void moreSubMenu_Popup(object sender, EventArgs e)
        {
            UpdateUIContextMenuMore();
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Designer components container, disposed together with the control.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Standard Dispose pattern: the components container is released only on an explicit
        /// Dispose, not from a finalizer, and base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. ResumeLayout(false) lifts the layout suspension without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AdvancedExtendedWebBrowserEditorControlBase));
            SuspendLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
