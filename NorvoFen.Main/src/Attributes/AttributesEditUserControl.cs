/*
 * Shows the attributes of the whole project, or of one page or project folder, in a grid grouped
 * by category, and offers new, edit, delete, copy and paste for them. A host calls Initialize with
 * the element (null means project-wide) and an optional read-only flag; that fills the grid and
 * runs DoUpdateUI, which derives every button's state from the current selection. Each change
 * stores the attribute at once, then refills the grid and reselects the row. The costly dependency
 * update is only flagged and runs once when the hosting form closes. The filter text is applied
 * after a timer delay and is persisted together with the grid layout when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Attributes
{
    public class AttributesEditUserControl : DevExpressXtraUserControlBase
    {
        #region Fields

        /// <summary>
        /// Value-column color for rows that are not local to the edited scope (template or
        /// inherited attributes); read from the current skin in the constructor and left at its
        /// default in design mode.
        /// </summary>
        private readonly Color _grayForeColor;
        /// <summary>
        /// Value-column color for local rows and for rows without a data object.
        /// </summary>
        private readonly Color _normalForeColor;
        /// <summary>
        /// Null selects project-wide mode; otherwise the page or folder whose attributes are
        /// edited. Both mode and myHidingMode are derived from it on every access.
        /// </summary>
        private WebPage _elementToEdit;
        /// <summary>
        /// Makes the first-visibility fill in the VisibleChanged handler happen only once.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Trimmed, lower-cased filter text last handled by the timer; lets a tick skip work when
        /// the text is effectively unchanged.
        /// </summary>
        private string _previousFilter;
        /// <summary>
        /// Set by updateDependencies and read in the FormClosing handler, which runs the deferred
        /// dependency update.
        /// </summary>
        private bool _setPageAndSubtreeDirty;
        /// <summary>
        /// When true, DoUpdateUI disables and hides every action button, whatever the selection.
        /// </summary>
        private bool _readOnly;

        private MyPopupMenu actionsPopupMenu;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonNew;
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        private BarButtonItem buttonCopy;
        private BarButtonItem buttonPaste;
        private MyDropDownButton actionsButton;
        private MyGridControl attributeGridControl;
        private MyGridView attributeGridView;
        private GridColumn nameGridColumn;
        private GridColumn valueGridColumn;
        private GridColumn categoryGridColumn;
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        private MyPopupMenu contextPopupMenu;
        private MyButtonEdit filterTextBox;
        /// <summary>
        /// Debounce timer for the filter box; it is restarted on every edit and stops itself on its
        /// first tick.
        /// </summary>
        private System.Windows.Forms.Timer filterTimer;
        private BarCheckItem showInheritedAttributesBarCheckItem;
        private BarButtonItem barButtonItem1;
        private BarButtonItem buttonInherits;
        /// <summary>
        /// Made visible by fillAttributesList only when at least one attribute was hidden from the
        /// list.
        /// </summary>
        private MySimpleSvgPictureControl texturizeInfoBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private IContainer components = null;

        #endregion

        #region Konstruktoren

        public AttributesEditUserControl()
        {
            InitializeComponent();

            // Without this return, the skin lookups below would run inside the designer.
            if (DesignModeHelper.IsDesignMode) return;

            _grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
            _normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

            // The filter waits at least 900 ms after the last keystroke; for example, a system
            // hover time of 400 gives 900, and one of 1200 gives 1200.
            filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

            // the next lines are done because windows make strange things when user hits return
            // they make the same crazy thing when we get the focus back after clicking a button that is not closing the dialog (e.g. new or edit)
            // it seams to be quite complex to handle those weird things, so we just ignore and fake some things
            filterTextBox.PreviewKeyDown += (_, e) => e.IsInputKey = e.KeyCode == Keys.Return;
            // Marking Return as handled suppresses its default processing in the filter box.
            filterTextBox.KeyDown += (_, e) => e.Handled = e.KeyCode == Keys.Return;

            attributeGridView.Init();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Global mode exactly when no element was passed to Initialize.
        /// </summary>
        private AttributeMode mode => _elementToEdit == null ? AttributeMode.GlobalAttributes : AttributeMode.AttributesForElement;

        /// <summary>
        /// Context tested against each template's HiddenIn flags: project context without an
        /// element, folder context for a project folder, page context otherwise.
        /// </summary>
        private AttributeHiddenIn myHidingMode => _elementToEdit == null ? AttributeHiddenIn.InProjectContext : _elementToEdit.IsProjectFolder ? AttributeHiddenIn.InFolderContext : AttributeHiddenIn.InPageContext;

        /// <summary>
        /// Read from the project settings on every access, so a toggle takes effect on the next
        /// fillAttributesList.
        /// </summary>
        private static bool showInheritedAttributes => webProject.SettingsGeneral.ShowInheritedAttributes;

        #endregion

        #region DoUpdateUI

        /// <summary>
        /// Runs after the design-mode, exit and controller checks pass, and recomputes the Enabled
        /// state of all five action buttons from the selection, the clipboard and the read-only
        /// flag.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (MainHost.Instance.IsExiting) return;
            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            if (attributeGridView.SelectedRowsCount <= 0)
            {
                buttonDelete.Enabled = false;
                buttonEdit.Enabled = false;
                buttonCopy.Enabled = false;
            }
            else
            {
                // The view groups by category, so a selection can contain group rows. Copy and
                // delete need at least one data row; edit needs exactly one.
                buttonCopy.Enabled = buttonDelete.Enabled = attributeGridView.AreAnyDataRowsSelected();
                buttonEdit.Enabled = attributeGridView.IsOneDataRowSelected();
            }

            // Delete stays enabled only if some selected attribute belongs to this scope: its
            // PageID equals the element's ID, or, in global mode, it is not a template attribute.
            // These are the same attributes buttonDelete_Click actually deletes.
            if (buttonDelete.Enabled)
            {
                var foundOneLocalAttribute = false;
                foreach (var rowHandle in attributeGridView.GetSelectedRows())
                {
                    var attribute = (WebAttribute)attributeGridView.GetRow(rowHandle);
                    if (_elementToEdit != null && attribute.PageID == _elementToEdit.ID)
                    {
                        foundOneLocalAttribute = true;
                        break;
                    }

                    // ReSharper disable once InvertIf
                    if (_elementToEdit == null && !attribute.IsTemplateAttribute)
                    {
                        foundOneLocalAttribute = true;
                        break;
                    }
                }

                if (!foundOneLocalAttribute)
                {
                    buttonDelete.Enabled = false;
                }
            }

            // Paste depends only on what is on the clipboard, not on the selection.
            buttonPaste.Enabled = ProducerClipboard.IsAttributeOnClipboard;

            // Read-only mode applies last, so it overrides every state computed above, New and
            // Paste included, and also hides the buttons.
            if (_readOnly) // then nothing is possible, only displaying
            {
                buttonNew.Enabled = false;
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
                buttonCopy.Enabled = false;
                buttonPaste.Enabled = false;

                buttonNew.SetVisible(false);
                buttonEdit.SetVisible(false);
                buttonDelete.SetVisible(false);
                buttonCopy.SetVisible(false);
                buttonPaste.SetVisible(false);
            }
        }
        #region ExtractActionsButtonForParentUse
        /// <summary>
        /// Detaches the actions button so the host can place it elsewhere. The filter box moves
        /// down and the grid grows by the gap between the button's bottom and the filter's bottom.
        /// With the designer layout, 270 − 237 = 33, so the filter top goes from 207 to 240 and the
        /// grid height from 200 to 233. The button has no parent afterwards, so this is meant to be
        /// called once.
        /// </summary>
        public DropDownButton ExtractActionsButtonForParentUse()
        {
            var actionsButtonBottom = actionsButton.Bottom;

            actionsButton.Parent.Controls.Remove(actionsButton);

            var shift = actionsButtonBottom - filterTextBox.Bottom;

            filterTextBox.Top += shift;
            attributeGridControl.Height += shift;

            return actionsButton;
        }

        /// <summary>
        /// A blank (after trimming) filter removes the grid filter and hides the clear button.
        /// Otherwise it sets a LIKE criterion on the FilterSearchString field and shows the clear
        /// button.
        /// </summary>
        private void applyFilter()
        {
            var text = filterTextBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                attributeGridView.ActiveFilterString = string.Empty;
                attributeGridView.ActiveFilterEnabled = false;

                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                //! String escaping
                var newText = text;
                // Brackets make the LIKE wildcards % and _ match literally.
                newText = newText.Replace("%", "[%]"); // needs to be the first replaced
                newText = newText.Replace("_", "[_]");

                //! Quote escaping
                newText = newText.Replace("'", "''");

                // Example: typing 50%_a'b gives 50[%][_]a''b and the criterion
                // [FilterSearchString] LIKE '%50[%][_]a''b%', a substring match.
                attributeGridView.ActiveFilterString = "[FilterSearchString] LIKE '%" + newText + "%'";
                attributeGridView.ActiveFilterEnabled = true;

                filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }
        #endregion
        #endregion

        #region Helper

        #region fillAttributesList

        /// <summary>
        /// Gets the project's or the element's attributes, either alone or merged with inherited
        /// effective ones, drops those hidden in this context, and rebinds the grid to a fresh
        /// array. A null list from the manager binds null.
        /// </summary>
        private void fillAttributesList()
        {
            var manager = webProject.AttributeManager;

            List<WebAttribute> attributes;
            switch (mode)
            {
                case AttributeMode.GlobalAttributes:
                    // Project-wide and per-element cases use the same manager methods, with and
                    // without the element argument.
                    attributes = showInheritedAttributes ? manager.GetAllCumulatedEffectiveAttributes() : manager.GetAttributes();
                    break;
                case AttributeMode.AttributesForElement:
                    attributes = showInheritedAttributes ? manager.GetAllCumulatedEffectiveAttributes(_elementToEdit) : manager.GetAttributes(_elementToEdit);
                    break;
                default:
                    // Reached only if AttributeMode gains a value this switch does not handle.
                    throw new ArgumentOutOfRangeException();
            }

            // Filter that removes the few hidden ones
            var countBeforeHiding = attributes?.Count ?? 0;
            attributes?.RemoveAll(a =>
            {
                // An attribute with no template of the same name counts as public. Otherwise it is
                // removed when its template's HiddenIn is not Public and contains the current
                // context flag; for example, a template hidden in page context disappears while a
                // page is edited but stays in project-wide mode.
                var hidingMode = manager.GetTemplateAttributeByName(a.Name)?.HiddenIn ?? AttributeHiddenIn.Public;

                return hidingMode != AttributeHiddenIn.Public && hidingMode.HasFlag(myHidingMode);
            });

            // Compares the counts before and after removal to decide whether to show the
            // hidden-attributes hint.
            texturizeInfoBox.Visible = (attributes?.Count ?? 0) < countBeforeHiding;
            // Must stay a WebAttribute array, because handleNew and buttonEdit_Click cast
            // DataSource back to that type.
            attributeGridControl.DataSource = attributes?.ToArray();
        }
        /// <summary>
        /// Always resolves to the host's current project, never a cached one.
        /// </summary>
        private static WebProject webProject => MainHost.Instance.Project;

        #endregion

        #region updateDependencies

        private void updateDependencies()
        {
            // Only records that an update is due; the FormClosing handler performs it once,
            // however many changes were made.
            _setPageAndSubtreeDirty = true; // we do this later, to speed up
        }

        #endregion

        #region executeNewEditAction

        /// <summary>
        /// Builds an unsaved attribute owned by the project or by the element and opens the edit
        /// dialog with the names currently listed. Only OK stores it; cancelling discards it. The
        /// fourth argument is true when no name was preset, as for the New button.
        /// </summary>
        private void handleNew(string newAtttributeName, string newAttributeValue, bool entail)
        {
            // create attribute
            var newAttribute = mode == AttributeMode.GlobalAttributes ? new WebAttribute(webProject) : new WebAttribute(_elementToEdit);
            newAttribute.Name = newAtttributeName;
            newAttribute.Value = newAttributeValue;
            newAttribute.Entail = entail;

            // Names come from the bound array, so they reflect the inheritance setting and the
            // hiding filter.
            var currentAttributeList = ((WebAttribute[])attributeGridControl.DataSource).Select(a => a.Name).ToList();

            using (var form = new AttributeEditForm())
            {
                form.Initialize(newAttribute, currentAttributeList, string.IsNullOrEmpty(newAtttributeName), _elementToEdit, false, true);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    newAttribute.Store();

                    updateDependencies();

                    attributeGridView.ClearSelection();
                    // The selection is cleared first, so only the new attribute ends up selected.
                    addAndSelectAttributeToList(newAttribute);

                    PerformUpdateUI();
                }
            }
        }

        #endregion

        #region selectAttribute

        /// <summary>
        /// Selects the first grid row whose attribute has the same ID. If none matches, the
        /// selection is left as it is.
        /// </summary>
        private void selectAttribute(WebAttribute attribute)
        {
            foreach (var i in attributeGridView.GetAllRows())
            {
                var currentAttribute = (WebAttribute)attributeGridView.GetRow(i);
                if (currentAttribute.ID == attribute.ID)
                {
                    attributeGridView.SafeSelectSingleRow(i);
                    break;
                }
            }
        }

        #endregion

        #region getSimilarNameAttributeForElement

        /// <summary>
        /// Used by paste to detect a duplicate. First it looks at the scope's own attributes (no
        /// inherited ones) for a case-insensitive name match, with null names treated as empty.
        /// Failing that, and with an element present, it returns the manager's similar entailed
        /// attribute for the page, but only if its editing values equal those of the given
        /// attribute. Otherwise it returns null.
        /// </summary>
        private WebAttribute getSimilarNameAttributeForElement(WebAttribute attribute)
        {
            var candidates = _elementToEdit == null ? webProject.AttributeManager.GetAttributes() : webProject.AttributeManager.GetAttributes(_elementToEdit);
            if (candidates != null)
            {
                foreach (var candidate in candidates)
                {
                    if ((candidate?.Name ?? string.Empty).EqualsNoCase(attribute?.Name ?? string.Empty))
                    {
                        return candidate;
                    }
                }
            }

            if (_elementToEdit != null)
            {
                // Consulted only after no local name match was found.
                var fluencedAttributeOnPage = webProject.AttributeManager.GetSimilarEntailedAttributeForPage(_elementToEdit, attribute);
                if (fluencedAttributeOnPage != null)
                {
                    if (AttributeEditHelper.HaveSameEditingValues(fluencedAttributeOnPage, attribute))
                    {
                        return fluencedAttributeOnPage;
                    }
                }
            }

            return null;
        }

        #endregion

        #region checkFillContextPopupMenu

        /// <summary>
        /// Lazily fills the right-click menu with the same five actions as the actions menu. The
        /// count check prevents duplicate entries on later popups.
        /// </summary>
        private void checkFillContextPopupMenu()
        {
            // hat noch keine menüeinträge
            if (contextPopupMenu.ItemLinks.Count <= 0)
            {
                contextPopupMenu.ItemLinks.Add(buttonNew);
                contextPopupMenu.ItemLinks.Add(buttonEdit);
                contextPopupMenu.ItemLinks.Add(buttonDelete);
                // Copy starts a new visual group, separating the clipboard actions.
                contextPopupMenu.ItemLinks.Add(buttonCopy).BeginGroup = true;
                contextPopupMenu.ItemLinks.Add(buttonPaste);
            }
        }

        #endregion

        #region addAndSelectAttributeToList

        /// <summary>
        /// The new attribute is not in the bound array until the list is refilled, so it must be
        /// refilled before selecting.
        /// </summary>
        private void addAndSelectAttributeToList(WebAttribute attribute)
        {
            fillAttributesList();
            selectAttribute(attribute);
        }

        #endregion

        #endregion

        #region Events

        #region ucAttributes_Load

        /// <summary>
        /// Hides the clear button, subscribes to the hosting form's closing (only when there is a
        /// form), restores the last filter text and applies it immediately instead of waiting for
        /// the timer.
        /// </summary>
        private void AttributesEditUserControlNew_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            filterTextBox.Properties.Buttons[0].Visible = false;

            var form = FindForm();
            if (form != null)
            {
                form.FormClosing += AttributesEditUserControlNew_FormClosing;
            }

            PerformUpdateUI();
            // The current text, trimmed, is the fallback when no saved value exists.
            filterTextBox.Text = PersistanceHelper.RestoreValue("AttributesEditUserControl.filterTextBox.Text", filterTextBox.Text.Trim());
            applyFilter();
        }

        /// <summary>
        /// Saves the grid layout and the filter text, and runs the deferred dependency update with
        /// the element, which is null in project-wide mode.
        /// </summary>
        private void AttributesEditUserControlNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            DevExpressXtraFormBase.SaveState(attributeGridView);
            PersistanceHelper.SaveValue("AttributesEditUserControl.filterTextBox.Text", filterTextBox.Text.Trim());

            if (_setPageAndSubtreeDirty)
            {
                AttributeEditHelper.UpdateDependencies(_elementToEdit);
            }
        }

        #endregion

        #region ucAttributes_VisibleChanged

        /// <summary>
        /// Fills the list the first time the control becomes visible; Initialize also fills it, so
        /// a control that is initialized and then shown is filled twice.
        /// </summary>
        private void AttributesEditUserControlNew_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            if ((_initialized == false) && Visible)
            {
                _initialized = true;
                fillAttributesList();
                PerformUpdateUI();
            }
        }

        #endregion

        #endregion

        #region Event Handlers

        #region Widgetsymbol-Aktion

        private void buttonNew_Click(object sender, ItemClickEventArgs e)
        {
            // Passes an empty name and value with Entail set to true; the empty name tells the
            // dialog that the name still has to be entered.
            handleNew(string.Empty, string.Empty, true);
        }

        /// <summary>
        /// Works on the first selected row; the button is enabled only when exactly one data row is
        /// selected. The dialog edits a full clone, so cancelling leaves the row's object
        /// untouched.
        /// </summary>
        private void buttonEdit_Click(object sender, ItemClickEventArgs e)
        {
            var rowHandle = attributeGridView.GetSelectedRows()[0];
            var attribute = (WebAttribute)attributeGridView.GetRow(rowHandle);
            var originalAttributeClone = attribute.Clone(StoreInformation.All);

            // && binds tighter than ||, so template attributes always count as a templating
            // situation. Non-template rows count only when inherited rows are shown and the row
            // comes from another page.
            var isTemplatingSituation = showInheritedAttributes && _elementToEdit != null && attribute.PageID != _elementToEdit.ID // this %*&?*& ID comparison only!
                                        || attribute.IsTemplateAttribute;

            var currentAttributeList = ((WebAttribute[])attributeGridControl.DataSource).Select(a => a.Name).ToList();

            if (AttributeEditHelper.CoreEditAttribute(originalAttributeClone, currentAttributeList, false, _elementToEdit, isTemplatingSituation, out var somethingChanged, true))
            {
                // Writes back when the editing values differ, or when the dialog reports a change
                // those values do not cover.
                if (!AttributeEditHelper.HaveSameEditingValues(originalAttributeClone, attribute) || somethingChanged)
                {
                    attribute.CopyFrom(originalAttributeClone);

                    if (isTemplatingSituation)
                    {
                        if (originalAttributeClone.IsTemplateAttribute)
                        {
                            // The attribute returned by the helper replaces the row object for the
                            // remaining steps.
                            attribute = AttributeEditHelper.CopyGlobalAttributeToWebProjectFromWidgets(attribute, webProject);
                        }
                        else // localitem becomes cloned version
                        {
                            // ID and unique value are reset before Store, the same sequence paste
                            // uses when it stores a cloned attribute as an addition.
                            attribute.ResetID();
                            attribute.ResetUnique();
                        }

                        // Puts the result into the edited scope: the element's ID, or 0 in
                        // project-wide mode.
                        attribute.PageID = _elementToEdit?.ID ?? 0;
                    }

                    attribute.Store();

                    updateDependencies();

                    fillAttributesList();
                    PerformUpdateUI();
                    // Reselects by ID after the refill, because the stored attribute may be a
                    // different object from the row that was edited.
                    selectAttribute(attribute);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, with singular or plural text by selection count and No as the
        /// default button. It deletes only the selected attributes that belong to this scope and
        /// skips the others without notice.
        /// </summary>
        private void buttonDelete_Click(object sender, ItemClickEventArgs e)
        {
            var msg = attributeGridView.SelectedRowsCount == 1 ? Resources.Str_UIAttributes_DoYouReallyWantToDeleteTheSelectedAttribute : Resources.Str_UIAttributes_DoYouReallyWantToDeleteTheSelectedAttributes;
            var buttonText = attributeGridView.SelectedRowsCount == 1 ? Resources.SR_DeleteAttribute : Resources.SR_DeleteAttributes;

            var msgBox = new MyMessageBoxInformation { Owner = this, Text = msg, Caption = RuntimeBaseConfiguration.ApplicationTitle, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2 };
            msgBox.SetButtonText(DialogResult.Yes, buttonText).SetButtonText(DialogResult.No, Resources.SR_Cancel);

            if (MainHost.Instance.MessageBoxShow(msgBox) == DialogResult.Yes)
            {
                foreach (var rowHandle in attributeGridView.GetSelectedRows())
                {
                    var attribute = (WebAttribute)attributeGridView.GetRow(rowHandle);
                    if (_elementToEdit == null && !attribute.IsTemplateAttribute || _elementToEdit != null && attribute.PageID == _elementToEdit.ID)
                    {
                        attribute.Delete();
                    }
                }

                fillAttributesList();

                updateDependencies();

                PerformUpdateUI();
            }
        }

        #endregion

        #region Clipboard

        private void copySelectedAttributesToClipboardToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using var waitCursor = new WaitCursor(this);
            var intCollection = new IntCollection();
            // Encodes template attributes as negative IDs and others as positive ones; for
            // example, template 7 becomes -7 and attribute 7 stays 7. Paste decodes the sign.
            intCollection.AddRange(attributeGridView.GetSelectedRows().Select(handle => (WebAttribute)attributeGridView.GetRow(handle)).Select(a => a.IsTemplateAttribute ? -a.ID : a.ID));
            ProducerClipboard.PutAttributesOnClipboard(intCollection, true);

            PerformUpdateUI();
        }

        /// <summary>
        /// Only a copy operation is supported; anything else throws. Attributes are resolved in the
        /// clipboard's source project, and each one without a similar attribute in this scope is
        /// cloned, detached from its origin, attached to the project (PageID 0) or to the element,
        /// and stored.
        /// </summary>
        private void pasteAttributesFromClipboardToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            var clipboard = ProducerClipboard.GetAttributesFromClipboard();
            if (clipboard != null)
            {
                using (var controller = new ProducerClipboardIpcController(clipboard))
                {
                    if (!controller.IsCopy(clipboard)) throw new ZpMainException("Only supports copying for now.");

                    var wp = controller.WebProject;

                    attributeGridView.ClearSelection();
                    foreach (int attributeID in clipboard.ElementIDs)
                    {
                        // The sign selects the lookup: negative IDs are template attributes, found
                        // by the absolute value.
                        var importedAttribute = attributeID < 0 ? wp.AttributeManager.GetTemplateAttributeByID(-attributeID) : wp.AttributeManager.GetAttributeByID(attributeID);
                        var existingMatchingNewAttribute = getSimilarNameAttributeForElement(importedAttribute);
                        // add attribute, because not existing
                        if (existingMatchingNewAttribute == null)
                        {
                            if (importedAttribute != null)
                            {
                                var attribute = importedAttribute.Clone(StoreInformation.All);
                                attribute.ResetID();
                                attribute.ResetUnique();
                                attribute.PageID = mode == AttributeMode.GlobalAttributes ? 0 : _elementToEdit.ID;
                                attribute.Store();

                                // The bound array has not been refilled yet, so this finds only
                                // rows that existed before, such as an inherited attribute of the
                                // same name; that row is selected instead of refilling the grid.
                                var searchFlag = false;
                                foreach (var rowHandle in attributeGridView.GetAllRows())
                                {
                                    var a = (WebAttribute)attributeGridView.GetRow(rowHandle);
                                    if (a.Name.EqualsNoCase(attribute.Name))
                                    {
                                        selectAttribute(a);
                                        searchFlag = true;
                                        break;
                                    }
                                }
                                // new attribute must be added and selected
                                if (searchFlag == false)
                                {
                                    addAndSelectAttributeToList(attribute);
                                }
                            }
                        }
                    }
                }

                // Runs once after the whole batch, even if every attribute was skipped.
                updateDependencies();

                PerformUpdateUI();
            }
        }

        #endregion

        #region attributeGridView

        /// <summary>
        /// Keeps the button states in step with the selection.
        /// </summary>
        private void attributeGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void attributeGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// A right-click on a row replaces the selection with that row before the menu opens;
        /// clicks outside rows show no menu.
        /// </summary>
        private void attributeGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var info = view.CalcHitInfo(e.Point);
            if (info.InRow)
            {
                view.SafeSelectSingleRow(info.RowHandle);
                contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Colors only the value column: gray for template attributes in project-wide mode and for
        /// attributes of other pages in element mode, normal otherwise and for rows without an
        /// attribute.
        /// </summary>
        private void attributeGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column == valueGridColumn)
            {
                var attribute = (WebAttribute)attributeGridView.GetRow(e.RowHandle);
                Color color;
                if (attribute == null)
                {
                    color = _normalForeColor;
                }
                else
                {
                    if (_elementToEdit == null)
                    {
                        color = attribute.IsTemplateAttribute ? _grayForeColor : _normalForeColor;
                    }
                    else
                    {
                        color = attribute.PageID == _elementToEdit.ID ? _normalForeColor : _grayForeColor;
                    }
                }
                e.Appearance.ForeColor = color;
            }
        }

        private void attributeGridView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshing first makes the Enabled check reflect the selection the double click
            // produced.
            PerformUpdateUI();
            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

        #endregion

        #region contextPopupMenu

        private void contextPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Refreshes Enabled states before the menu items are shown.
            PerformUpdateUI();

            checkFillContextPopupMenu();
        }

        #endregion

        #region tbSearchAttribute

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Restarting on every edit means the filter applies only after typing pauses for a
            // full interval.
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // Stopping makes each pause trigger at most one filter pass.
            filterTimer.Stop();

            var searchText = filterTextBox.Text.Trim().ToLowerInvariant();
            // The comparison is on lower-cased text, so changing only the letter case does not
            // reapply the filter.
            if (_previousFilter == searchText) return;

            _previousFilter = searchText;

            // Layout is suspended while the filter is applied and resumed without an immediate
            // layout pass.
            SuspendLayout();
            applyFilter();
            ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Public methods

        /// <summary>
        /// Entry point for hosts. A null element means project-wide attributes; with readOnly true
        /// the list is display-only. Fills the grid right away.
        /// </summary>
        public void Initialize(WebPage elementToEdit, bool readOnly = false)
        {
            _elementToEdit = elementToEdit;
            _readOnly = readOnly;
            fillAttributesList();

            PerformUpdateUI();
        }

        #endregion

        /// <summary>
        /// Page ID chosen in the page-attribute overview dialog; a value above 0 asks the host to
        /// navigate there after this form closes.
        /// </summary>
        public int WantGotoPageID { get; private set; }

        #region showInheritedAttributesBarCheckItem_ItemClick
        private void showInheritedAttributesBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The setting belongs to the project and is stored at once, so it persists beyond this
            // control.
            webProject.SettingsGeneral.ShowInheritedAttributes = !webProject.SettingsGeneral.ShowInheritedAttributes;
            webProject.SettingsGeneral.Store();
            fillAttributesList();
            PerformUpdateUI();
        }

        private void actionsPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The page-attribute overview is offered only in project-wide mode; the designer
            // starts it hidden.
            buttonInherits.SetVisible(_elementToEdit == null);
            showInheritedAttributesBarCheckItem.Checked = webProject.SettingsGeneral.ShowInheritedAttributes;
        }
        #endregion

        #region filterTextBox_Properties_ButtonClick
        /// <summary>
        /// Clears the text, stops any pending tick and resets the remembered filter so the next
        /// text is always applied, then removes the filter at once.
        /// </summary>
        private void filterTextBox_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            filterTimer.Stop();
            _previousFilter = string.Empty;
            applyFilter();
        }
        #endregion

        private void buttonInherits_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is modal; its chosen page ID is read after it closes.
            using var form = new AttributeOverwritesForm();
            form.ShowDialog(this);
            WantGotoPageID = form.WantGotoPageID;
            if (WantGotoPageID > 0)
            {
                var parent = FindForm();
                if (parent != null)
                {
                    // Closing the host with OK lets it act on WantGotoPageID.
                    parent.DialogResult = DialogResult.OK;
                    parent.Close();
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container, which owns the menus, bar manager, timer and
        /// tooltip.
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
        /// Designer setup: the grid is grouped by category with groups expanded, sorted by category
        /// and then by name, allows multiple selection and is not editable. Three file-related
        /// columns are bound but not visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(AttributesEditUserControl));
            var editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var serializableAppearanceObject1 = new SerializableAppearanceObject();
            var serializableAppearanceObject2 = new SerializableAppearanceObject();
            var serializableAppearanceObject3 = new SerializableAppearanceObject();
            var serializableAppearanceObject4 = new SerializableAppearanceObject();
            actionsButton = new MyDropDownButton();
            actionsPopupMenu = new MyPopupMenu(components);
            buttonNew = new BarButtonItem();
            buttonEdit = new BarButtonItem();
            buttonDelete = new BarButtonItem();
            buttonCopy = new BarButtonItem();
            buttonPaste = new BarButtonItem();
            showInheritedAttributesBarCheckItem = new BarCheckItem();
            buttonInherits = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barButtonItem1 = new BarButtonItem();
            attributeGridControl = new MyGridControl();
            attributeGridView = new MyGridView();
            nameGridColumn = new GridColumn();
            valueGridColumn = new GridColumn();
            categoryGridColumn = new GridColumn();
            nonVisibleFileExists = new GridColumn();
            nonVisibleSizeNumeric = new GridColumn();
            nonVisibleFileChangeDate = new GridColumn();
            contextPopupMenu = new MyPopupMenu(components);
            filterTextBox = new MyButtonEdit();
            filterTimer = new System.Windows.Forms.Timer(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            texturizeInfoBox = new MySimpleSvgPictureControl();
            ((ISupportInitialize)actionsPopupMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)attributeGridControl).BeginInit();
            ((ISupportInitialize)attributeGridView).BeginInit();
            ((ISupportInitialize)contextPopupMenu).BeginInit();
            ((ISupportInitialize)filterTextBox).BeginInit();
            ((ISupportInitialize)filterTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // actionsButton
            // 
            actionsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            actionsButton.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            actionsButton.Appearance.Options.UseFont = true;
            actionsButton.DropDownArrowStyle = DropDownArrowStyle.Show;
            actionsButton.DropDownControl = actionsPopupMenu;
            actionsButton.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            actionsButton.ImageOptions.Location = ImageLocation.MiddleLeft;
            actionsButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("actionsButton.ImageOptions.SvgImage");
            actionsButton.Location = new Point(0, 244);
            actionsButton.MenuManager = barManager;
            actionsButton.Name = "actionsButton";
            actionsButton.ShowFocusRectangle = DefaultBoolean.False;
            actionsButton.Size = new Size(93, 26);
            actionsButton.TabIndex = 2;
            actionsButton.Text = "ATTRIBUTE";
            // 
            // actionsPopupMenu
            // 
            actionsPopupMenu.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(buttonNew, true),
                new LinkPersistInfo(buttonEdit),
                new LinkPersistInfo(buttonDelete),
                new LinkPersistInfo(buttonCopy, true),
                new LinkPersistInfo(buttonPaste),
                new LinkPersistInfo(showInheritedAttributesBarCheckItem, true),
                new LinkPersistInfo(buttonInherits, true)
            });
            actionsPopupMenu.Manager = barManager;
            actionsPopupMenu.Name = "actionsPopupMenu";
            actionsPopupMenu.BeforePopup += actionsPopupMenu_BeforePopup;
            // 
            // buttonNew
            // 
            buttonNew.Caption = "Neu";
            buttonNew.Id = 0;
            buttonNew.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonNew.ImageOptions.SvgImage");
            buttonNew.Name = "buttonNew";
            buttonNew.ItemClick += buttonNew_Click;
            // 
            // buttonEdit
            // 
            buttonEdit.Caption = "Bearbeiten";
            buttonEdit.Id = 1;
            buttonEdit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonEdit.ImageOptions.SvgImage");
            buttonEdit.Name = "buttonEdit";
            buttonEdit.ItemClick += buttonEdit_Click;
            // 
            // buttonDelete
            // 
            buttonDelete.Caption = "Löschen";
            buttonDelete.Id = 2;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ItemClick += buttonDelete_Click;
            // 
            // buttonCopy
            // 
            buttonCopy.Caption = "Kopieren";
            buttonCopy.Id = 3;
            buttonCopy.Name = "buttonCopy";
            buttonCopy.ItemClick += copySelectedAttributesToClipboardToolStripMenuItem_Click;
            // 
            // buttonPaste
            // 
            buttonPaste.Caption = "Einfügen";
            buttonPaste.Id = 4;
            buttonPaste.Name = "buttonPaste";
            buttonPaste.ItemClick += pasteAttributesFromClipboardToolStripMenuItem_Click;
            // 
            // showInheritedAttributesBarCheckItem
            // 
            showInheritedAttributesBarCheckItem.Caption = "Alle anzeigen";
            showInheritedAttributesBarCheckItem.Id = 12;
            showInheritedAttributesBarCheckItem.Name = "showInheritedAttributesBarCheckItem";
            showInheritedAttributesBarCheckItem.ItemClick += showInheritedAttributesBarCheckItem_ItemClick;
            // 
            // buttonInherits
            // 
            buttonInherits.Caption = "Seitenbezogene Attribute";
            buttonInherits.Id = 13;
            buttonInherits.Name = "buttonInherits";
            buttonInherits.Visibility = BarItemVisibility.Never;
            buttonInherits.ItemClick += buttonInherits_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
            {
                buttonNew,
                buttonEdit,
                buttonDelete,
                buttonCopy,
                buttonPaste,
                barButtonItem1,
                showInheritedAttributesBarCheckItem,
                buttonInherits
            });
            barManager.MaxItemId = 14;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(357, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 272);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(357, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 272);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(357, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 272);
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Inherited";
            barButtonItem1.Id = 11;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // attributeGridControl
            // 
            attributeGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            attributeGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridControl.Location = new Point(0, 0);
            attributeGridControl.MainView = attributeGridView;
            attributeGridControl.Name = "attributeGridControl";
            attributeGridControl.Size = new Size(357, 200);
            attributeGridControl.TabIndex = 7;
            attributeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { attributeGridView });
            // 
            // attributeGridView
            // 
            attributeGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            attributeGridView.Columns.AddRange(new[]
            {
                nameGridColumn,
                valueGridColumn,
                categoryGridColumn,
                nonVisibleFileExists,
                nonVisibleSizeNumeric,
                nonVisibleFileChangeDate
            });
            attributeGridView.EmptyText = "Keine Elemente";
            attributeGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            attributeGridView.GridControl = attributeGridControl;
            attributeGridView.GroupCount = 1;
            attributeGridView.GroupFormat = "[#image]{1} {2}";
            attributeGridView.Name = "attributeGridView";
            attributeGridView.OptionsBehavior.AutoExpandAllGroups = true;
            attributeGridView.OptionsBehavior.Editable = false;
            attributeGridView.OptionsCustomization.AllowColumnMoving = false;
            attributeGridView.OptionsCustomization.AllowFilter = false;
            attributeGridView.OptionsCustomization.AllowGroup = false;
            attributeGridView.OptionsCustomization.AllowQuickHideColumns = false;
            attributeGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            attributeGridView.OptionsSelection.MultiSelect = true;
            attributeGridView.OptionsSelection.UseIndicatorForSelection = false;
            attributeGridView.OptionsView.AllowHtmlDrawGroups = false;
            attributeGridView.OptionsView.EnableAppearanceEvenRow = true;
            attributeGridView.OptionsView.EnableAppearanceOddRow = true;
            attributeGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            attributeGridView.OptionsView.ShowGroupPanel = false;
            attributeGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            attributeGridView.OptionsView.ShowIndicator = false;
            attributeGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            attributeGridView.SortInfo.AddRange(new[]
            {
                new GridColumnSortInfo(categoryGridColumn, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(nameGridColumn, ColumnSortOrder.Ascending)
            });
            attributeGridView.RowCellStyle += attributeGridView_RowCellStyle;
            attributeGridView.PopupMenuShowing += attributeGridView_PopupMenuShowing;
            attributeGridView.SelectionChanged += attributeGridView_SelectionChanged;
            attributeGridView.FocusedRowChanged += attributeGridView_FocusedRowChanged;
            attributeGridView.DoubleClick += attributeGridView_DoubleClick;
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "UINameIntelligent";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 70;
            // 
            // valueGridColumn
            // 
            valueGridColumn.Caption = "Wert";
            valueGridColumn.FieldName = "Value";
            valueGridColumn.MinWidth = 10;
            valueGridColumn.Name = "valueGridColumn";
            valueGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            valueGridColumn.Visible = true;
            valueGridColumn.VisibleIndex = 1;
            valueGridColumn.Width = 100;
            // 
            // categoryGridColumn
            // 
            categoryGridColumn.Caption = "Kategorie";
            categoryGridColumn.FieldName = "CategoryName";
            categoryGridColumn.MinWidth = 10;
            categoryGridColumn.Name = "categoryGridColumn";
            categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            categoryGridColumn.Visible = true;
            categoryGridColumn.VisibleIndex = 1;
            categoryGridColumn.Width = 100;
            // 
            // nonVisibleFileExists
            // 
            nonVisibleFileExists.Caption = "nonVisibleFileExists";
            nonVisibleFileExists.FieldName = "FileExists";
            nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
            nonVisibleSizeNumeric.FieldName = "FileSize";
            nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
            nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            contextPopupMenu.BeforePopup += contextPopupMenu_BeforePopup;
            // 
            // filterTextBox
            // 
            filterTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            filterTextBox.CueText = "Filter";
            filterTextBox.Location = new Point(0, 207);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            filterTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            filterTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            filterTextBox.Properties.Appearance.Options.UseFont = true;
            filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            filterTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            filterTextBox.Properties.Buttons.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default)
            });
            filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            filterTextBox.Properties.NullValuePrompt = null;
            filterTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
            filterTextBox.Properties.ButtonClick += filterTextBox_Properties_ButtonClick;
            filterTextBox.Size = new Size(357, 30);
            filterTextBox.TabIndex = 12;
            filterTextBox.EditValueChanged += filterTextBox_EditValueChanged;
            // 
            // filterTimer
            // 
            filterTimer.Tick += filterTimer_Tick;
            // 
            // texturizeInfoBox
            // 
            texturizeInfoBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            texturizeInfoBox.Cursor = Cursors.Hand;
            texturizeInfoBox.DrawImageSize = new Size(0, 0);
            texturizeInfoBox.ImageBackColor = Color.FromArgb(250, 250, 250);
            texturizeInfoBox.ImageForeColor = Color.FromArgb(106, 106, 106);
            texturizeInfoBox.Location = new Point(102, 249);
            texturizeInfoBox.Name = "texturizeInfoBox";
            texturizeInfoBox.Size = new Size(16, 16);
            texturizeInfoBox.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("texturizeInfoBox.SvgImage");
            texturizeInfoBox.TabIndex = 17;
            texturizeInfoBox.Text = "mySimpleSvgPictureControl1";
            toolTip1.SetToolTip(texturizeInfoBox, "Bestimmte Attribute sind ausgeblendet");
            // 
            // AttributesEditUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(texturizeInfoBox);
            Controls.Add(filterTextBox);
            Controls.Add(attributeGridControl);
            Controls.Add(actionsButton);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "AttributesEditUserControl";
            Size = new Size(357, 272);
            Load += AttributesEditUserControlNew_Load;
            VisibleChanged += AttributesEditUserControlNew_VisibleChanged;
            ((ISupportInitialize)actionsPopupMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)attributeGridControl).EndInit();
            ((ISupportInitialize)attributeGridView).EndInit();
            ((ISupportInitialize)contextPopupMenu).EndInit();
            ((ISupportInitialize)filterTextBox.Properties).EndInit();
            ((ISupportInitialize)filterTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
