/*
 * Adds right-click menus to the HTML editor control inherited from
 * ExtendedWebBrowserEditorControl, using DevExpress bar items. The menus are created once, on the
 * first context-menu request. One of three is then shown, depending on whether an image, a table
 * or anything else is selected. Each button's click handler forwards to one command method of the
 * base editor, such as an Execute method, FormatHyperlink or ToggleSourceView. The menus' opening
 * events refresh the buttons' Enabled flags from the base's Can properties just before display,
 * and several button objects sit in more than one menu, so one refresh covers every place they
 * appear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using stdole;
using NorvoFen.Main.UI.Html.Common;
using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Html.Advanced;

/// <summary>
/// The constructor only runs InitializeComponent; everything menu-related waits for the first call
/// to OnNeedShowContextMenu.
/// </summary>
public class AdvancedExtendedWebBrowserEditorControlBase : ExtendedWebBrowserEditorControl
{
    // Context menu objects


    private BarManager? _barManager;



    /// <summary>
    /// Shown for ordinary selections; holds the root commands plus the Image, Table and More
    /// submenus.
    /// </summary>
    private PopupMenu? _mainPopupMenu;



    /// <summary>
    /// Shown when IsImageSelection is true; it creates no buttons of its own and only links buttons
    /// already placed in the main menu's root, Image submenu or More submenu.
    /// </summary>
    private PopupMenu? _imagePopupMenu;



    /// <summary>
    /// Shown when the selection is a table and not an image; after building, the table-edit fields
    /// refer to the buttons in this menu.
    /// </summary>
    private PopupMenu? _tablePopupMenu;



    private BarButtonItem? _checkSpellingToolStripMenuItem;



    private BarButtonItem? _cutToolStripMenuItem;



    private BarButtonItem? _copyToolStripMenuItem;



    private BarButtonItem? _pasteToolStripMenuItem;



    private BarButtonItem? _orderedListToolStripMenuItem;



    private BarButtonItem? _unorderedListToolStripMenuItem;



    private BarButtonItem? _insertHyperlinkToolStripMenuItem;



    private BarButtonItem? _imagePropertiesToolStripMenuItem;



    /// <summary>
    /// This field holds the button captioned with Str_SelectExistingImage, whose handler runs
    /// ExecuteInsertExistingImage.
    /// </summary>
    private BarButtonItem? _insertNewImageToolStripMenuItem;



    private BarButtonItem? _insertImportImageToolStripMenuItem;



    private BarButtonItem? _resizeImageToolStripMenuItem;



    /// <summary>
    /// Exists only in the main menu's Table submenu; the table popup has no insert-table entry.
    /// </summary>
    private BarButtonItem? _insertNewTableToolStripMenuItem;



    /// <summary>
    /// Assigned twice while building, first for the Table submenu and then for the table popup, so
    /// the field ends up holding the popup's button; the same holds for the other row, column,
    /// properties and delete fields down to _deleteTableToolStripMenuItem.
    /// </summary>
    private BarButtonItem? _insertRowBeforeCurrentRowToolStripMenuItem;



    private BarButtonItem? _insertColumnBeforeCurrentColumnToolStripMenuItem;



    private BarButtonItem? _addRowAfterTheLastTableRowToolStripMenuItem;



    private BarButtonItem? _addColumnAfterTheLastTableColumnToolStripMenuItem;



    private BarButtonItem? _tablePropertiesToolStripMenuItem;



    private BarButtonItem? _rowPropertiesToolStripMenuItem;



    private BarButtonItem? _columnPropertiesToolStripMenuItem;



    private BarButtonItem? _cellPropertiesToolStripMenuItem;



    private BarButtonItem? _deleteRowToolStripMenuItem;



    private BarButtonItem? _deleteColumnToolStripMenuItem;



    private BarButtonItem? _deleteTableToolStripMenuItem;



    private BarButtonItem? _boldToolStripMenuItem;



    private BarButtonItem? _italicToolStripMenuItem;



    private BarButtonItem? _underlineToolStripMenuItem;



    private BarButtonItem? _strikethroughToolStripMenuItem;



    private BarButtonItem? _undoToolStripMenuItem;



    private BarButtonItem? _redoToolStripMenuItem;



    private BarButtonItem? _justifyLeftToolStripMenuItem;



    private BarButtonItem? _justifyCenterToolStripMenuItem;



    private BarButtonItem? _justifyRightToolStripMenuItem;



    private BarButtonItem? _indentToolStripMenuItem;



    private BarButtonItem? _outdentToolStripMenuItem;



    private BarButtonItem? _superscriptToolStripMenuItem;



    private BarButtonItem? _subscriptToolStripMenuItem;



    private BarButtonItem? _showHtmlSourceToolStripMenuItem;



    /// <summary>
    /// Neither this button nor the statistics button has a Can property behind it, and no update
    /// method changes their Enabled state.
    /// </summary>
    private BarButtonItem? _replaceNonBreakingSpacesToolStripMenuItem;



    private BarButtonItem? _statisticsToolStripMenuItem;



    /// <summary>
    /// Starts as a null-forgiven null and is not assigned anywhere in this class, which is why
    /// Dispose checks it before disposing.
    /// </summary>
    private IContainer components = null!;



    /// <summary>
    /// Menus are not built here: FindForm returns null for a control not yet placed on a form, so
    /// the BarManager created later would have no form to attach to.
    /// </summary>
    public AdvancedExtendedWebBrowserEditorControlBase() =>
        InitializeComponent();
    /// <summary>
    /// Creates the three popup menus and all their buttons in a fixed order, where setting
    /// BeginGroup on an added item draws a separator above it. It must run before any Update method
    /// or popup field is used, because those dereference the fields with the null-forgiving
    /// operator.
    /// </summary>
    private void buildContextMenu()
    {
        // In the designer the method does nothing, leaving every menu and button field null.
        if (DesignMode)
        {
            return;
        }

        // Repeated right-clicks reuse the existing menus; without this check each request would
        // create a new BarManager and a second set of every button, and the fields would be
        // repointed to the new set.
        if (_barManager != null)
        {
            return;
        }

// Ties the bar manager to whichever form hosts the control at the time of the first right-click.
_barManager = new BarManager
        {
            Form = FindForm()
        };


        _mainPopupMenu = new PopupMenu(_barManager);
        _imagePopupMenu = new PopupMenu(_barManager);
        _tablePopupMenu = new PopupMenu(_barManager);

        // BeforePopup refreshes Enabled flags each time a top-level menu opens; the three submenus
        // get their own Popup handlers further down.
        _mainPopupMenu.BeforePopup += _mainPopupMenu_BeforePopup;
        _imagePopupMenu.BeforePopup += _imagePopupMenu_BeforePopup;
        _tablePopupMenu.BeforePopup += _tablePopupMenu_BeforePopup;

        // The result is discarded because spell check is the first entry and starts no group.
        _ = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_SpellCheck, HtmlEditorResources.checkSpellingToolStripMenuItem_Image, checkSpellingToolStripMenuItem_Click, out _checkSpellingToolStripMenuItem))!;

        var barItem2 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_Cut, null, cutToolStripMenuItem_Click, out _cutToolStripMenuItem));

        // Separator between spell check and the cut, copy and paste group; the later BeginGroup
        // lines split off lists, the hyperlink and the Image submenu the same way.
        barItem2.BeginGroup = true;
        BarItem? barItem3 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_Copy, null, copyToolStripMenuItem_Click, out _copyToolStripMenuItem));
        BarItem? barItem4 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem));
        BarItem? barItem5 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_OrderedList, HtmlEditorResources.orderedListToolStripMenuItem_Image, orderedListToolStripMenuItem_Click, out _orderedListToolStripMenuItem));

        barItem5.BeginGroup = true;
        BarItem? barItem6 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_UnorderedList, HtmlEditorResources.unorderedListToolStripMenuItem_Image, unorderedListToolStripMenuItem_Click, out _unorderedListToolStripMenuItem));
        BarItem? barItem7 = _mainPopupMenu.AddItem(createButton(HtmlEditorResources.Str_InsertLink, HtmlEditorResources.insertHyperlinkToolStripMenuItem_Image, insertHyperlinkToolStripMenuItem_Click, out _insertHyperlinkToolStripMenuItem));

        barItem7.BeginGroup = true;
        // Image submenu: import, select existing, then resize and image properties, each of the
        // last two starting its own group.
        BarSubItem barSubItem1 = new(_barManager, HtmlEditorResources.Str_Image);
        BarItem? barItem8 = _mainPopupMenu.AddItem(barSubItem1);

        barItem8.BeginGroup = true;
        barSubItem1.Popup += imageSubMenu_Popup;
        BarItem? barItem9 = barSubItem1.AddItem(createButton(HtmlEditorResources.Str_ImportImage, null, insertImportImageToolStripMenuItem_Click, out _insertImportImageToolStripMenuItem));
        BarItem? barItem10 = barSubItem1.AddItem(createButton(HtmlEditorResources.Str_SelectExistingImage, null, insertNewImageToolStripMenuItem_Click, out _insertNewImageToolStripMenuItem));
        BarItem? barItem11 = barSubItem1.AddItem(createButton(HtmlEditorResources.Str_ResizeImage, HtmlEditorResources.resizeImage, resizeImageToolStripMenuItem_Click, out _resizeImageToolStripMenuItem));

        barItem11.BeginGroup = true;
        BarItem? barItem12 = barSubItem1.AddItem(createButton(HtmlEditorResources.Str_ImageProperties, null, imagePropertiesToolStripMenuItem_Click, out _imagePropertiesToolStripMenuItem));

        barItem12.BeginGroup = true;
        // The Table submenu is the only home of the insert-table button; the row, column,
        // properties and delete buttons are created again later for the table popup.
        BarSubItem barSubItem2 = new(_barManager, HtmlEditorResources.Str_Table);
        BarItem? barItem13 = _mainPopupMenu.AddItem(barSubItem2);

        barSubItem2.Popup += tableSubMenu_Popup;
        BarItem? barItem14 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_InsertNewTable, HtmlEditorResources.insertNewTableToolStripMenuItem_Image, insertNewTableToolStripMenuItem_Click, out _insertNewTableToolStripMenuItem));
        BarItem? barItem15 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_InsertNewRowBeforeCurrentRow, HtmlEditorResources.insertRowBeforeCurrentRowToolStripMenuItem_Image, insertRowBeforeCurrentRowToolStripMenuItem_Click, out _insertRowBeforeCurrentRowToolStripMenuItem));

        barItem15.BeginGroup = true;
        BarItem? barItem16 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_InsertNewColumnBeforeCurrentColumn, HtmlEditorResources.insertColumnBeforeCurrentColumnToolStripMenuItem_Image, insertColumnBeforeCurrentColumnToolStripMenuItem_Click, out _insertColumnBeforeCurrentColumnToolStripMenuItem));
        BarItem? barItem17 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_InsertNewRowAfterLastRow, HtmlEditorResources.addRowAfterTheLastTableRowToolStripMenuItem_Image, addRowAfterTheLastTableRowToolStripMenuItem_Click, out _addRowAfterTheLastTableRowToolStripMenuItem));

        barItem17.BeginGroup = true;
        BarItem? barItem18 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_InsertNewColumnAfterLastColumn, HtmlEditorResources.addColumnAfterTheLastTableColumnToolStripMenuItem_Image, addColumnAfterTheLastTableColumnToolStripMenuItem_Click, out _addColumnAfterTheLastTableColumnToolStripMenuItem));
        BarItem? barItem19 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_TableProperties, HtmlEditorResources.tablePropertiesToolStripMenuItem_Image, tablePropertiesToolStripMenuItem_Click, out _tablePropertiesToolStripMenuItem));

        barItem19.BeginGroup = true;
        BarItem? barItem20 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_RowProperties, HtmlEditorResources.rowPropertiesToolStripMenuItem_Image, rowPropertiesToolStripMenuItem_Click, out _rowPropertiesToolStripMenuItem));
        BarItem? barItem21 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_ColumnProperties, HtmlEditorResources.columnPropertiesToolStripMenuItem_Image, columnPropertiesToolStripMenuItem_Click, out _columnPropertiesToolStripMenuItem));
        BarItem? barItem22 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_CellProperties, HtmlEditorResources.cellPropertiesToolStripMenuItem_Image, cellPropertiesToolStripMenuItem_Click, out _cellPropertiesToolStripMenuItem));
        BarItem? barItem23 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_DeleteRow, HtmlEditorResources.deleteRowToolStripMenuItem_Image, deleteRowToolStripMenuItem_Click, out _deleteRowToolStripMenuItem));

        barItem23.BeginGroup = true;
        BarItem? barItem24 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_DeleteColumn, HtmlEditorResources.deleteColumnToolStripMenuItem_Image, deleteColumnToolStripMenuItem_Click, out _deleteColumnToolStripMenuItem));
        BarItem? barItem25 = barSubItem2.AddItem(createButton(HtmlEditorResources.Str_DeleteTable, HtmlEditorResources.deleteTableToolStripMenuItem_Image, deleteTableToolStripMenuItem_Click, out _deleteTableToolStripMenuItem));

        // The More submenu collects inline formatting, undo and redo, alignment, indentation,
        // super and subscript, source view, and the two utility commands in separate groups.
        BarSubItem? barSubItem3 = new(_barManager, HtmlEditorResources.Str_More);
        BarItem? barItem26 = _mainPopupMenu.AddItem(barSubItem3);

        barItem26.BeginGroup = true;
        barSubItem3.Popup += moreSubMenu_Popup;
        BarItem? barItem27 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Bold, HtmlEditorResources.boldToolStripMenuItem_Image, boldToolStripMenuItem_Click, out _boldToolStripMenuItem));
        BarItem? barItem28 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Italic, HtmlEditorResources.italicToolStripMenuItem_Image, italicToolStripMenuItem_Click, out _italicToolStripMenuItem));
        BarItem? barItem29 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Underline, HtmlEditorResources.underlineToolStripMenuItem_Image, underlineToolStripMenuItem_Click, out _underlineToolStripMenuItem));
        BarItem? barItem30 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_StrikeThrough, null, strikethroughToolStripMenuItem_Click, out _strikethroughToolStripMenuItem));
        BarItem? barItem31 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Undo, HtmlEditorResources.undoToolStripMenuItem_Image, undoToolStripMenuItem_Click, out _undoToolStripMenuItem));

        barItem31.BeginGroup = true;
        BarItem? barItem32 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Redo, null, redoToolStripMenuItem_Click, out _redoToolStripMenuItem));
        BarItem? barItem33 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_JustifyLeft, HtmlEditorResources.justifyLeftToolStripMenuItem_Image, justifyLeftToolStripMenuItem_Click, out _justifyLeftToolStripMenuItem));

        barItem33.BeginGroup = true;
        BarItem? barItem34 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_JustifyCenter, HtmlEditorResources.justifyCenterToolStripMenuItem_Image, justifyCenterToolStripMenuItem_Click, out _justifyCenterToolStripMenuItem));
        BarItem? barItem35 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_JustifyRight, HtmlEditorResources.justifyRightToolStripMenuItem_Image, justifyRightToolStripMenuItem_Click, out _justifyRightToolStripMenuItem));
        BarItem? barItem36 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Indent, HtmlEditorResources.indentToolStripMenuItem_Image, indentToolStripMenuItem_Click, out _indentToolStripMenuItem));

        barItem36.BeginGroup = true;
        BarItem? barItem37 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Outdent, HtmlEditorResources.outdentToolStripMenuItem_Image, outdentToolStripMenuItem_Click, out _outdentToolStripMenuItem));
        BarItem? barItem38 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Superscript, HtmlEditorResources.superscriptToolStripMenuItem_Image, superscriptToolStripMenuItem_Click, out _superscriptToolStripMenuItem));

        barItem38.BeginGroup = true;
        BarItem? barItem39 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Subscript, HtmlEditorResources.subscriptToolStripMenuItem_Image, subscriptToolStripMenuItem_Click, out _subscriptToolStripMenuItem));
        BarItem? barItem40 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_ShowHtmlSource, HtmlEditorResources.showHTMLSourceToolStripMenuItem_Image, showHTMLSourceToolStripMenuItem_Click, out _showHtmlSourceToolStripMenuItem));

        barItem40.BeginGroup = true;
        BarItem? barItem41 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_ReplaceNonBreakingSpaces, null, replaceNonBreakingSpacesToolStripMenuItem_Click, out _replaceNonBreakingSpacesToolStripMenuItem));

        barItem41.BeginGroup = true;
        BarItem? barItem42 = barSubItem3.AddItem(createButton(HtmlEditorResources.Str_Statistics, null, statisticsToolStripMenuItem_Click, out _statisticsToolStripMenuItem));
        // The image popup reuses button objects created above instead of making new ones, so one
        // BarButtonItem appears in several menus with a single click handler and a single Enabled
        // state. The null-forgiving operators hold because the createButton calls above have
        // already assigned these fields.
        BarItem? barItem43 = _imagePopupMenu.AddItem(_resizeImageToolStripMenuItem!);
        BarItem? barItem44 = _imagePopupMenu.AddItem(_imagePropertiesToolStripMenuItem!);
        BarItem? barItem45 = _imagePopupMenu.AddItem(_insertHyperlinkToolStripMenuItem!);

        barItem45.BeginGroup = true;
        BarItem? barItem46 = _imagePopupMenu.AddItem(_cutToolStripMenuItem!);

        barItem46.BeginGroup = true;
        BarItem? barItem47 = _imagePopupMenu.AddItem(_copyToolStripMenuItem!);
        BarItem? barItem48 = _imagePopupMenu.AddItem(_pasteToolStripMenuItem!);
        BarItem? barItem49 = _imagePopupMenu.AddItem(_justifyLeftToolStripMenuItem!);

        barItem49.BeginGroup = true;
        BarItem? barItem50 = _imagePopupMenu.AddItem(_justifyCenterToolStripMenuItem!);
        BarItem? barItem51 = _imagePopupMenu.AddItem(_justifyRightToolStripMenuItem!);
        // Unlike the image popup, the table popup gets freshly created buttons. The out arguments
        // overwrite the fields set for the Table submenu, so later Enabled updates through those
        // fields reach these new buttons rather than the submenu's.
        BarItem? barItem52 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_InsertNewRowBeforeCurrentRow, HtmlEditorResources.insertRowBeforeCurrentRowToolStripMenuItem_Image, insertRowBeforeCurrentRowToolStripMenuItem_Click, out _insertRowBeforeCurrentRowToolStripMenuItem));
        BarItem? barItem53 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_InsertNewColumnBeforeCurrentColumn, HtmlEditorResources.insertColumnBeforeCurrentColumnToolStripMenuItem_Image, insertColumnBeforeCurrentColumnToolStripMenuItem_Click, out _insertColumnBeforeCurrentColumnToolStripMenuItem));
        BarItem? barItem54 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_InsertNewRowAfterLastRow, HtmlEditorResources.addRowAfterTheLastTableRowToolStripMenuItem_Image, addRowAfterTheLastTableRowToolStripMenuItem_Click, out _addRowAfterTheLastTableRowToolStripMenuItem));

        barItem54.BeginGroup = true;
        BarItem? barItem55 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_InsertNewColumnAfterLastColumn, HtmlEditorResources.addColumnAfterTheLastTableColumnToolStripMenuItem_Image, addColumnAfterTheLastTableColumnToolStripMenuItem_Click, out _addColumnAfterTheLastTableColumnToolStripMenuItem));
        BarItem? barItem56 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_TableProperties, HtmlEditorResources.tablePropertiesToolStripMenuItem_Image, tablePropertiesToolStripMenuItem_Click, out _tablePropertiesToolStripMenuItem));

        barItem56.BeginGroup = true;
        BarItem? barItem57 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_RowProperties, HtmlEditorResources.rowPropertiesToolStripMenuItem_Image, rowPropertiesToolStripMenuItem_Click, out _rowPropertiesToolStripMenuItem));
        BarItem? barItem58 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_ColumnProperties, HtmlEditorResources.columnPropertiesToolStripMenuItem_Image, columnPropertiesToolStripMenuItem_Click, out _columnPropertiesToolStripMenuItem));
        BarItem? barItem59 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_CellProperties, HtmlEditorResources.cellPropertiesToolStripMenuItem_Image, cellPropertiesToolStripMenuItem_Click, out _cellPropertiesToolStripMenuItem));
        BarItem? barItem60 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_DeleteRow, HtmlEditorResources.deleteRowToolStripMenuItem_Image, deleteRowToolStripMenuItem_Click, out _deleteRowToolStripMenuItem));

        barItem60.BeginGroup = true;
        BarItem? barItem61 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_DeleteColumn, HtmlEditorResources.deleteColumnToolStripMenuItem_Image, deleteColumnToolStripMenuItem_Click, out _deleteColumnToolStripMenuItem));
        BarItem? barItem62 = _tablePopupMenu.AddItem(createButton(HtmlEditorResources.Str_DeleteTable, HtmlEditorResources.deleteTableToolStripMenuItem_Image, deleteTableToolStripMenuItem_Click, out _deleteTableToolStripMenuItem));
        // Cut, copy and paste are shared with the main menu, as in the image popup, and form the
        // table popup's last group.
        BarItem? barItem63 = _tablePopupMenu.AddItem(_cutToolStripMenuItem!);

        barItem63.BeginGroup = true;
        BarItem? barItem64 = _tablePopupMenu.AddItem(_copyToolStripMenuItem!);
        BarItem? barItem65 = _tablePopupMenu.AddItem(_pasteToolStripMenuItem!);
    }
    /// <summary>
    /// Returns the new button twice, as the return value for AddItem and through the out parameter
    /// for the caller's field, so adding an item and keeping a reference to it takes one
    /// expression. A null image gives a caption-only item.
    /// </summary>
    private static BarItem createButton(string title, Image? image, ItemClickEventHandler eventHandler, out BarButtonItem result)
    {
        BarButtonItem? barButtonItem = new()
        {
            Caption = title,
            Glyph = image
        };

        // Handlers declared with plain EventArgs still fit ItemClickEventHandler through delegate
        // parameter contravariance, because ItemClickEventArgs derives from EventArgs.
        barButtonItem.ItemClick += eventHandler;
        result = barButtonItem;
        return barButtonItem;
    }
    /// <summary>
    /// Builds the menus if needed and shows one at the given position, then returns true. The
    /// menu-kind, status and hit-object arguments are not consulted; the choice rests only on the
    /// selection properties.
    /// </summary>
    protected override bool OnNeedShowContextMenu(NativeMethods.ContextMenuKind contextMenuKind, Point position, IUnknown queryForStatus, IDispatch objectAtScreenCoordinates)
    {
        buildContextMenu();

        // Checked first, so whenever IsImageSelection and IsTableSelection are both true the image
        // menu wins over the table menu.
        if (IsImageSelection)
        {
            _ = _imagePopupMenu!.ShowPopup(position);
        }
        else if (IsTableSelection)
        {
            _ = _tablePopupMenu!.ShowPopup(position);
        }
        else
        {
            _ = _mainPopupMenu!.ShowPopup(position);
        }

        return true;
    }
    /// <summary>
    /// Refreshes every tracked button at once, for callers outside the menu events. The fields stay
    /// null until the first context menu has been built, so calling this earlier throws
    /// NullReferenceException.
    /// </summary>
    public void UpdateUIContextMenu()
    {
        UpdateUIContextMenuRoot();
        UpdateUIContextMenuImage();
        UpdateUIContextMenuTable();
        UpdateUIContextMenuMore();
    }
    /// <summary>
    /// Cut, copy, paste and hyperlink also appear in the image popup, and cut, copy and paste in
    /// the table popup, which is why both of those popups run this refresh before opening.
    /// </summary>
    private void UpdateUIContextMenuRoot()
    {
        _checkSpellingToolStripMenuItem!.Enabled = CanSpellCheck;
        _cutToolStripMenuItem!.Enabled = CanCut;
        _copyToolStripMenuItem!.Enabled = CanCopy;
        _pasteToolStripMenuItem!.Enabled = CanPaste;
        _orderedListToolStripMenuItem!.Enabled = CanOrderedList;
        _unorderedListToolStripMenuItem!.Enabled = CanUnorderedList;
        _insertHyperlinkToolStripMenuItem!.Enabled = CanInsertHyperlink;
    }
    /// <summary>
    /// Resize and image properties are the same objects linked into the image popup, so this
    /// refresh serves both the submenu and that popup.
    /// </summary>
    private void UpdateUIContextMenuImage()
    {
        _imagePropertiesToolStripMenuItem!.Enabled = CanImageProperties;

        // The select-existing-image button follows CanInsertExistingImage, matching the command
        // its handler runs.
        _insertNewImageToolStripMenuItem!.Enabled = CanInsertExistingImage;
        _insertImportImageToolStripMenuItem!.Enabled = CanInsertImportImage;
        _resizeImageToolStripMenuItem!.Enabled = CanResizeImage;
    }
    /// <summary>
    /// Apart from the insert-table button, these fields point to the table popup's buttons, so the
    /// Table submenu's own row, column, properties and delete copies are not touched here.
    /// </summary>
    private void UpdateUIContextMenuTable()
    {
        _insertNewTableToolStripMenuItem!.Enabled = CanInsertTable;

        _insertRowBeforeCurrentRowToolStripMenuItem!.Enabled = CanInsertTableRow;
        _insertColumnBeforeCurrentColumnToolStripMenuItem!.Enabled = CanInsertTableColumn;

        _addRowAfterTheLastTableRowToolStripMenuItem!.Enabled = CanAddTableRow;
        _addColumnAfterTheLastTableColumnToolStripMenuItem!.Enabled = CanAddTableColumn;

        _tablePropertiesToolStripMenuItem!.Enabled = CanTableProperties;
        _rowPropertiesToolStripMenuItem!.Enabled = CanTableRowProperties;
        _columnPropertiesToolStripMenuItem!.Enabled = CanTableColumnProperties;
        _cellPropertiesToolStripMenuItem!.Enabled = CanTableCellProperties;

        _deleteRowToolStripMenuItem!.Enabled = CanTableDeleteRow;
        _deleteColumnToolStripMenuItem!.Enabled = CanTableDeleteColumn;
        _deleteTableToolStripMenuItem!.Enabled = CanTableDeleteTable;
    }
    /// <summary>
    /// The justify buttons set here are the same objects shown in the image popup, whose
    /// BeforePopup handler does not call this method.
    /// </summary>
    private void UpdateUIContextMenuMore()
    {
        _boldToolStripMenuItem!.Enabled = CanBold;
        _italicToolStripMenuItem!.Enabled = CanItalic;
        _underlineToolStripMenuItem!.Enabled = CanUnderline;
        _strikethroughToolStripMenuItem!.Enabled = CanStrikeThrough;

        _undoToolStripMenuItem!.Enabled = CanUndo;
        _redoToolStripMenuItem!.Enabled = CanRedo;

        _justifyLeftToolStripMenuItem!.Enabled = CanJustifyLeft;
        _justifyCenterToolStripMenuItem!.Enabled = CanJustifyCenter;
        _justifyRightToolStripMenuItem!.Enabled = CanJustifyRight;
        _indentToolStripMenuItem!.Enabled = CanIndent;
        _outdentToolStripMenuItem!.Enabled = CanOutdent;
        _superscriptToolStripMenuItem!.Enabled = CanSuperscript;
        _subscriptToolStripMenuItem!.Enabled = CanSubscript;

        // The source-view button is gated by CanToggleSourceView, matching the toggle its handler
        // calls.
        _showHtmlSourceToolStripMenuItem!.Enabled = CanToggleSourceView;
    }
    /// <summary>
    /// Passes true to ExecuteSpellCheck; what the flag selects is defined by the base editor.
    /// </summary>
    private void checkSpellingToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
        ExecuteSpellCheck(true);
    }
    /// <summary>
    /// Each handler from here down ignores sender and arguments and makes one base-editor call. It
    /// does no checks of its own and relies on the update methods having disabled the button when
    /// the command does not apply.
    /// </summary>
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
    /// <summary>
    /// Goes through FormatHyperlink rather than an Execute method; the same button is reached from
    /// both the main and the image popup.
    /// </summary>
    private void insertHyperlinkToolStripMenuItem_Click(object sender, EventArgs e)
    {
        FormatHyperlink();
    }
    private void insertNewImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExecuteInsertExistingImage();
    }
    private void resizeImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExecuteResizeImage();
    }
    private void insertImportImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExecuteInsertImportImage();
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
    /// Appends after the last row, unlike the insert-before-current-row command above; the column
    /// variant below mirrors this.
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
    /// <summary>
    /// A toggle, so the same item both enters and leaves source view.
    /// </summary>
    private void showHTMLSourceToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ToggleSourceView();
    }
    /// <summary>
    /// This and the statistics command are always clickable, since no update method disables their
    /// buttons.
    /// </summary>
    private void replaceNonBreakingSpacesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExecuteReplaceNonBreakingSpacesWithWhiteSpaces();
    }
    private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExecuteShowStatistics();
    }
    /// <summary>
    /// Only the root buttons; each submenu refreshes its own buttons when it expands.
    /// </summary>
    private void _mainPopupMenu_BeforePopup(object sender, CancelEventArgs e) =>
        UpdateUIContextMenuRoot();
    /// <summary>
    /// The hyperlink, cut, copy and paste buttons in this popup come up to date through the root
    /// refresh, and resize and image properties through the image refresh.
    /// </summary>
    private void _imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
    {
        UpdateUIContextMenuRoot();
        UpdateUIContextMenuImage();
    }
    /// <summary>
    /// The root refresh covers the shared cut, copy and paste, and the table refresh covers the
    /// popup's own row, column, properties and delete buttons.
    /// </summary>
    private void _tablePopupMenu_BeforePopup(object sender, CancelEventArgs e)
    {
        UpdateUIContextMenuRoot();
        UpdateUIContextMenuTable();
    }
    /// <summary>
    /// Runs each time the Image submenu expands, so its buttons reflect the selection at that
    /// moment rather than when the main menu opened.
    /// </summary>
    private void imageSubMenu_Popup(object sender, EventArgs e) =>
        UpdateUIContextMenuImage();
    private void tableSubMenu_Popup(object sender, EventArgs e) =>
        UpdateUIContextMenuTable();
    private void moreSubMenu_Popup(object sender, EventArgs e) =>
        UpdateUIContextMenuMore();
    /// <summary>
    /// Disposes the designer container only when one exists, then always passes on to the base
    /// class.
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
    /// Designer-style setup with no child controls; ResumeLayout(false) resumes layout without
    /// forcing an immediate layout pass.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new(typeof(AdvancedExtendedWebBrowserEditorControlBase));
        SuspendLayout();
        ResumeLayout(false);
    }
}
