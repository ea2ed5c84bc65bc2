/*
 * Edits the column list of one tabular field: a list box of wrapped column models on the left and,
 * on the right, one sub-editor chosen by the selected column's type. SetInformation snapshots the
 * loaded columns and fills the list. Each selection change first saves the shown sub-editor into
 * its column model, then loads the newly selected column. Add, delete and move buttons change the
 * list. GetInformation saves the open sub-editor, renumbers each Index by list position,
 * optionally moves cell data to match, and stores the definitions. Sub-editors and this control
 * raise NeedUpdatUI so the host dialog can refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Tools.Text;
using ZetaAsync;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{
    /// <summary>
    /// Every sub-editor is cast to ITabularDataElementControl when it is saved, validated or shown,
    /// so each type picked in createElement must implement it.
    /// </summary>
    public class TabularDataColumnsEditUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// The sub-editor currently shown or last shown. It is null until a column is first
        /// selected. It is replaced when the type changes and kept hidden while nothing is
        /// selected.
        /// </summary>
        private Control _elementEditControl;
        /// <summary>
        /// True only while fillElementList runs.
        /// </summary>
        private bool _insideFillElementList;
        /// <summary>
        /// True only while a move button handler runs.
        /// </summary>
        private bool _ignoreSelectionChange;
        /// <summary>
        /// The column that was selected when the last handled selection change ran. Null means
        /// there is nothing to save.
        /// </summary>
        private TabularDataColumnWrapper _previousFormElement;
        private StringObjectDictionary _values;
        /// <summary>
        /// Kept for HasChangedStructure, which has no parameters of its own.
        /// </summary>
        private string _fieldName;
        /// <summary>
        /// The columns as loaded by SetInformation; HasChangedStructure compares against them.
        /// </summary>
        private TabularDataColumnModel[] _elementsInitial;

        private MyFormFooterSimpleButton buttonMoveDown;
        private MyFormFooterSimpleButton buttonMoveUp;
        private MyFormFooterSimpleButton buttonDelete;
        private ExtendedListBox elementsListBox;
        private MyLabelControl noElementPlaceholderLabel;
        private MyPopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem buttonAddTextColumn;
        private DevExpress.XtraBars.BarButtonItem buttonAddNumericColumn;
        private DevExpress.XtraBars.BarButtonItem buttonAddListColumn;
        private DevExpress.XtraBars.BarButtonItem buttonAddDateColumn;
        private DevExpress.XtraBars.BarButtonItem buttonAddCheckBoxes;
        private DevExpress.XtraBars.BarButtonItem buttonAddDescriptionText;
        private DevExpress.XtraBars.BarButtonItem buttonAddAdditionalText;
        private DevExpress.XtraBars.BarButtonItem buttonAddSeparator;
        private DevExpress.XtraBars.BarButtonItem buttonAddFileUpload;
        private MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private MyFormFooterDropDownButton buttonImportImage;
        private DevExpress.XtraBars.BarButtonItem buttonAddWysiwygColumn;
        private IContainer components = null;

        public TabularDataColumnsEditUserControl()
        {
            InitializeComponent();
        }

        public bool HasChangedStructure
        {
            get
            {
                // A fresh dictionary receives only the column definitions. With reorderColumnData
                // false no cell data is moved, so this check leaves the real values untouched.
                var values = new StringObjectDictionary();
                // This also writes the open sub-editor's fields into its column, so unsaved edits
                // count as changes.
                GetInformation(values, _fieldName, false);

                // Reads back the definitions that GetInformation just stored in the fresh
                // dictionary and compares them with the load snapshot using IsSameAs.
                var elementsNew = TabularDataController.GetTabularDataColumns(values, _fieldName);
                var hasChanges = !elementsNew.IsSameAs(_elementsInitial);
                return hasChanges;
            }
        }

        /// <summary>
        /// The list is filled from the caller's dictionary, not from the clone. The final update
        /// sets the button states for a list with no selection.
        /// </summary>
        public void SetInformation(StringObjectDictionary values, string fieldName)
        {
            // The caller's dictionary is cloned, so later edits to it do not reach this control's
            // copy.
            _values = (StringObjectDictionary)values.Clone();
            _fieldName = fieldName;

            // Snapshot of the columns as loaded; HasChangedStructure compares against it.
            _elementsInitial = TabularDataController.GetTabularDataColumns(values, fieldName);
            fillElementList(values, fieldName);
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Writes the list into values under fieldName. The dialog's save passes true so cell data
        /// follows the columns; HasChangedStructure passes false and uses a throwaway dictionary.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName, bool reorderColumnData = true)
        {
            // The open sub-editor holds edits not yet copied into its column model, so it must be
            // saved before the list is read.
            if (elementsListBox.SelectedItem is TabularDataColumnWrapper)
                saveFormElement();

            // Order positions are synced before each column's Index is rewritten below.
            elementsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
            {
                AsynchronousMode = AsynchronousMode.Synchronous,
                StoreInformation = StoreInformation.All
            });

            // One pair per list item, in list order.
            var pairs = new System.Collections.Generic.List<TabularDataColumnOldNewModel>();
            for (var i = 0; i < elementsListBox.ItemCount; ++i)
            {
                // Every list item is a wrapper, because only wrappers are ever added.
                var itemWrapped = (TabularDataColumnWrapper)elementsListBox.Items[i];
                // Index always follows the list position. For three columns after moving the last
                // to the top, the indices are 0, 1, 2 in the new order.
                itemWrapped.Element.Index = i;
                // Old is the snapshot taken when the wrapper was built and is null for a column
                // that was empty then. The pairs let ReorderColumnContent move each column's cell
                // data to its new place.
                pairs.Add(new TabularDataColumnOldNewModel { Old = itemWrapped.OriginalElement, New = itemWrapped.Element });
            }

            // Cell data is reordered before the new definitions are stored, while the pairs still
            // hold both the old and the new layout.
            if (reorderColumnData)
            {
                TabularDataController.ReorderColumnContent(
                    pairs.ToArray(), values, fieldName);
            }

            // Definitions are stored in list order. A column removed from the list has no pair, so
            // its definition is not stored.
            TabularDataController.PutTabularDataColumns(values, fieldName,
                (from c in pairs
                 select c.New).ToArray());
        }

        /// <summary>
        /// The host dialog uses this to enable its OK button. For example, a selected Text column
        /// with a blank name makes the result false.
        /// </summary>
        public bool IsValidToStore()
        {
            // With no sub-editor created yet, or no column selected (the hidden sub-editor then
            // holds an earlier column), nothing is open, so only the list itself is checked.
            var retVal = _elementEditControl == null || elementsListBox.SelectedItem == null ||
                         ((ITabularDataElementControl)_elementEditControl).IsValidToStore();

            retVal = retVal && areAllElementsValid();
            return retVal;
        }

        /// <summary>
        /// Stops at the first column that fails. An empty list counts as valid.
        /// </summary>
        private bool areAllElementsValid()
        {
            for (var i = 0; i < elementsListBox.ItemCount; ++i)
            {
                var itemWrapped = (TabularDataColumnWrapper)elementsListBox.Items[i];

                if (!isElementValid(itemWrapped.Element))
                    return false;
            }

            return true;
        }

        private static bool isElementValid(TabularDataColumnModel element)
        {
            return true;
        }

        /// <summary>
        /// Guarded the same way as the host dialog: skipped in the designer, during exit, or when
        /// the controller declines.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The add button is disabled once the list holds 100 columns.
                buttonImportImage.Enabled = elementsListBox.Items.Count < 100;
                // Delete needs a selection, because its handler removes the item at SelectedIndex.
                buttonDelete.Enabled = elementsListBox.SelectedItem != null;
                // Up is allowed only below the first item and down only above the last, so the
                // move handlers never go out of range.
                buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && (elementsListBox.SelectedIndex > 0);
                buttonMoveDown.Enabled = elementsListBox.SelectedItem != null && (elementsListBox.SelectedIndex < elementsListBox.Items.Count - 1);

                // Null when nothing is selected, in which case the item text is left as it is.
                var itemWrapped = elementsListBox.SelectedItem as TabularDataColumnWrapper;
                if (itemWrapped != null)
                {
                    // Writes the item back at its own index so the list text follows the name
                    // edited in the sub-editor.
                    elementsListBox.SetItemValue(itemWrapped, elementsListBox.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Reads the columns from the given dictionary. A null result from the controller leaves
        /// the list empty.
        /// </summary>
        private void fillElementList(StringObjectDictionary values, string fieldName)
        {
            // Clear and Add raise SelectedIndexChanged; this flag keeps those events from saving
            // or opening a sub-editor mid-fill.
            _insideFillElementList = true;
            try
            {
                elementsListBox.Items.Clear();
                var items = TabularDataController.GetTabularDataColumns(values, fieldName);

                if (items != null)
                {
                    var i = 0;
                    foreach (var item in items)
                    {
                        // Wrappers get consecutive positions 0, 1, 2… in the order the controller
                        // returns.
                        elementsListBox.Items.Add(new TabularDataColumnWrapper(item, i++));
                    }
                }

                // After a fill no column is selected, so the placeholder label shows.
                elementsListBox.ClearSelection();
            }
            finally
            {
                // The flag is reset in finally so a failed fill does not block later selection
                // handling.
                _insideFillElementList = false;
            }
        }

        /// <summary>
        /// For example, selecting column 0 and then column 2 saves the sub-editor's fields into
        /// column 0's model, then shows column 2. The save runs before a sub-editor of another type
        /// replaces the old one.
        /// </summary>
        private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreSelectionChange && !_insideFillElementList)
            {

                // The previously shown column is saved before the sub-editor is loaded with the
                // newly selected one.
                if (_previousFormElement != null)
                    saveFormElement();

                // Null when the selection was cleared; the next change then has nothing to save.
                _previousFormElement = elementsListBox.SelectedItem as TabularDataColumnWrapper;

                // Shows, reuses, rebuilds or hides the sub-editor, then lets listeners refresh.
                checkShowHideDetails();
                notifyNeedUpdateUI();
            }
        }

        /// <summary>
        /// Switching the type needs a sub-editor to exist, so a column must be selected.
        /// </summary>
        public void SwitchCurrentTypeTo(TabularDataColumnType type)
        {
            // The cast throws if no sub-editor exists yet.
            var currentInfo = (ITabularDataElementControl)_elementEditControl;
            // The type is set before saving so the saved model carries the new type; force then
            // rebuilds the sub-editor to match it.
            currentInfo.Element.Type = type.ToString();
            saveFormElement();

            checkShowHideDetails(true);
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Precondition: _elementEditControl is not null and implements ITabularDataElementControl.
        /// </summary>
        private void saveFormElement()
        {
            // The Text editor keeps the model it was given in SetInformation, which is the
            // wrapper's own Element. Its GetInformation therefore changes the model held by the
            // list.
            var el = (ITabularDataElementControl)_elementEditControl;
            el.GetInformation(el.Element);
        }

        /// <summary>
        /// With no selection the placeholder is shown and the sub-editor is only hidden, so it can
        /// be reused later. With a selection the sub-editor is created or reused and refilled.
        /// </summary>
        private void checkShowHideDetails(bool force = false)
        {
            // This happens after a fill, after the selection is cleared, or when the list is
            // empty.
            if (elementsListBox.SelectedItem == null)
            {
                noElementPlaceholderLabel.Visible = true;

                if (_elementEditControl != null)
                {
                    _elementEditControl.Visible = false;
                }
            }
            else
            {
                noElementPlaceholderLabel.Visible = false;

                // A sub-editor is rebuilt only when none exists, when forced, or when the selected
                // column's type differs from the one being shown; otherwise it is reused and only
                // refilled.
                if (_elementEditControl == null ||
                    force ||
                    ((ITabularDataElementControl)_elementEditControl).Element.Type != ((TabularDataColumnWrapper)elementsListBox.SelectedItem).Element.Type)
                {
                    // The old sub-editor is kept here until the new one has been added.
                    var current = _elementEditControl;
                    _elementEditControl = createElement();
                    // The sub-editor takes over the placeholder's tab order, position, anchor and
                    // size, so it fills the same area.
                    _elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
                    _elementEditControl.Left = noElementPlaceholderLabel.Left;
                    _elementEditControl.Top = noElementPlaceholderLabel.Top;
                    _elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
                    _elementEditControl.Width = noElementPlaceholderLabel.Width;
                    _elementEditControl.Height = noElementPlaceholderLabel.Height;

                    // The new sub-editor is added before the old one is removed.
                    noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);
                    if (current != null)
                    {
                        noElementPlaceholderLabel.Parent.Controls.Remove(current);
                        // A type switch comes from the old editor's own type box, so it is disposed
                        // once that event has run.
                        BeginInvoke(new Action(current.Dispose));
                    }

                    ((ITabularDataElementControl)_elementEditControl).NeedUpdatUI +=
                        (a, b) =>
                        {
                            notifyNeedUpdateUI();
                        };
                }

                // The sub-editor is made visible and refilled from the selected column every time,
                // even when reused. For Text columns this also moves focus to the name box.
                _elementEditControl.Visible = true;
                ((ITabularDataElementControl)_elementEditControl).SetInformation(
                    ((TabularDataColumnWrapper)elementsListBox.SelectedItem).Element);
            }
            // Button states are recomputed after every show or hide.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Adds a column of the given type at the end and selects it.
        /// </summary>
        private void addNewElement(TabularDataColumnType type)
        {
            // Index and list position both equal the current item count. With three columns, the
            // new one gets Index 3 and list position 3.
            var model = new TabularDataColumnModel
                            {
                                Type = type.ToString(),
                                Index = elementsListBox.ItemCount
                            };
            // Add returns the new item's position; selecting it raises SelectedIndexChanged, which
            // saves the previous column and opens this one's sub-editor.
            elementsListBox.SelectedIndex = elementsListBox.Items.Add(new TabularDataColumnWrapper(model, elementsListBox.ItemCount));
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Links a column model to the list box. The order position is stored in Element.Index, so
        /// StoreOrderPosition has nothing to do.
        /// </summary>
        private sealed class TabularDataColumnWrapper : IOrderPosition
        {
            /// <summary>
            /// The clone is taken before OrderPosition is set, so OriginalElement keeps the loaded
            /// Index. Setting OrderPosition then overwrites Element.Index; fillElementList passes
            /// 0, 1, 2 and so on.
            /// </summary>
            public TabularDataColumnWrapper(TabularDataColumnModel element, int orderPosition)
            {
                Element = element;
                // A clone keeps the loaded state fixed while Element is edited; an empty column
                // has no original.
                OriginalElement = element.IsEmpty() ? null : element.Clone();
                ((IOrderPosition)this).OrderPosition = orderPosition;
            }
            public TabularDataColumnModel Element { get; }
            public TabularDataColumnModel OriginalElement { get; }

            /// <summary>
            /// OrderPosition is Element.Index itself, so when the list box renumbers positions it
            /// changes the column models directly.
            /// </summary>
            int IOrderPosition.OrderPosition
            {
                get => Element.Index;
                set => Element.Index = value;
            }
            void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
            {
            }

            /// <summary>
            /// This is the text shown in the list. It is the column name if one is set, otherwise a
            /// resource text formatted with the type's description, or another resource text if
            /// there is no model.
            /// </summary>
            public override string ToString()
            {
                if (Element == null)
                {
                    return Resources.ElementWrapperEmpty;
                }

                if (string.IsNullOrEmpty(Element.Name))
                {
                    return string.Format(Resources.ElementWrapperEmptyName, StringHelper.GetEnumDescription(Element.GetRealType(), true));
                }

                return Element.Name;
            }
        }

        /// <summary>
        /// Picks the sub-editor for the selected column's type; any other type throws.
        /// </summary>
        private Control createElement()
        {
            // Called only when a column is selected; checkShowHideDetails has checked SelectedItem
            // before calling it.
            var element = ((TabularDataColumnWrapper)elementsListBox.SelectedItem).Element;
            return element.GetRealType() switch
            {
                TabularDataColumnType.Text => new TabularDataElementEditTextUserControl(),
                TabularDataColumnType.Numeric => new TabularDataElementEditNumericUserControl(),
                TabularDataColumnType.List => new TabularDataElementEditListUserControl(),
                TabularDataColumnType.Date => new TabularDataElementEditDateUserControl(),
                TabularDataColumnType.Wysiwyg => new TabularDataElementEditWysiwygUserControl(),
                _ => throw new ArgumentOutOfRangeException(),
            };
        }

        /// <summary>
        /// Raised through notifyNeedUpdateUI when this control's state may have changed, including
        /// whenever a sub-editor raises its own event.
        /// </summary>
        public event EventHandler NeedUpdatUI;

        private void notifyNeedUpdateUI()
        {
            // Outside listeners are told first, then this control's own buttons are refreshed.
            NeedUpdatUI?.Invoke(this, EventArgs.Empty);
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Asks for confirmation first. The default button is the cancel choice, so pressing Enter
        /// does not delete the column.
        /// </summary>
        private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
        {
            var res =
                MainHost.Instance.MessageBoxShow(
                    new NorvoFen.ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = "Möchten Sie die Spalte wirklich löschen?",
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }.SetButtonText(DialogResult.Yes, "Spalte löschen")
                     .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (res == DialogResult.Yes)
            {
                // The item is removed only from the list. GetInformation builds no pair for it, so
                // it is missing from the stored definitions.
                elementsListBox.Items.RemoveAt(elementsListBox.SelectedIndex);
                PerformUpdateUI(null);
            }
        }

        private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
        {
            // Moving an item changes the selection; this flag keeps that from saving and reloading
            // the sub-editor, which still shows the same column object.
            _ignoreSelectionChange = true;

            elementsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
            {
                AsynchronousMode = AsynchronousMode.Synchronous,
                StoreInformation = StoreInformation.All
            });

            // The index is read before the move; the moved item is then at old - 1.
            var old = elementsListBox.SelectedIndex;
            // Only reachable when SelectedIndex > 0, because DoUpdateUI disables the button
            // otherwise.
            elementsListBox.MoveItemUpByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = old - 1;

            // Positions are synced again so each Index matches the new order.
            elementsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
            {
                AsynchronousMode = AsynchronousMode.Synchronous,
                StoreInformation = StoreInformation.All
            });

            // The button states are refreshed for the new position before selection handling
            // resumes.
            PerformUpdateUI(null);
            _ignoreSelectionChange = false;
        }

        private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
        {
            // Keeps the selection change caused by the move from saving and reloading the
            // sub-editor; the flag is cleared at the end of this handler.
            _ignoreSelectionChange = true;

            elementsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
            {
                AsynchronousMode = AsynchronousMode.Synchronous,
                StoreInformation = StoreInformation.All
            });

            // The index is read before the move; the moved item is then at old + 1.
            var old = elementsListBox.SelectedIndex;
            // Only reachable when the item is not the last one, because DoUpdateUI disables the
            // button otherwise.
            elementsListBox.MoveItemDownByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = old + 1;

            // Positions are synced again so each Index matches the new order.
            elementsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
            {
                AsynchronousMode = AsynchronousMode.Synchronous,
                StoreInformation = StoreInformation.All
            });

            PerformUpdateUI(null);
            // The flag is cleared only after the selection has been set, so selection handling
            // resumes for user clicks.
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Each add handler creates a column of one type at the end of the list through
        /// addNewElement.
        /// </summary>
        private void buttonAddTextColumn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(TabularDataColumnType.Text);
        }

        private void buttonAddNumericColumn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(TabularDataColumnType.Numeric);
        }

        private void buttonAddListColumn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(TabularDataColumnType.List);
        }

        /// <summary>
        /// This handler is wired to the Date menu item and adds a Date column.
        /// </summary>
        private void buttonAddLinkColumn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(TabularDataColumnType.Date);
        }

        private void buttonAddWysiwygColumn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(TabularDataColumnType.Wysiwyg);
        }

        /// <summary>
        /// Disposes the components container, which holds the popup menu and the bar manager
        /// created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(TabularDataColumnsEditUserControl));
            buttonMoveDown = new MyFormFooterSimpleButton();
            buttonMoveUp = new MyFormFooterSimpleButton();
            buttonDelete = new MyFormFooterSimpleButton();
            elementsListBox = new ExtendedListBox();
            noElementPlaceholderLabel = new MyLabelControl();
            popupMenu1 = new MyPopupMenu(components);
            buttonAddTextColumn = new DevExpress.XtraBars.BarButtonItem();
            buttonAddNumericColumn = new DevExpress.XtraBars.BarButtonItem();
            buttonAddListColumn = new DevExpress.XtraBars.BarButtonItem();
            buttonAddDateColumn = new DevExpress.XtraBars.BarButtonItem();
            buttonAddWysiwygColumn = new DevExpress.XtraBars.BarButtonItem();
            barManager1 = new MyBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            buttonAddCheckBoxes = new DevExpress.XtraBars.BarButtonItem();
            buttonAddDescriptionText = new DevExpress.XtraBars.BarButtonItem();
            buttonAddAdditionalText = new DevExpress.XtraBars.BarButtonItem();
            buttonAddSeparator = new DevExpress.XtraBars.BarButtonItem();
            buttonAddFileUpload = new DevExpress.XtraBars.BarButtonItem();
            buttonImportImage = new MyFormFooterDropDownButton();
            ((ISupportInitialize)elementsListBox).BeginInit();
            ((ISupportInitialize)popupMenu1).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // buttonMoveDown
            // 
            buttonMoveDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonMoveDown.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonMoveDown.Appearance.Options.UseFont = true;
            buttonMoveDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonMoveDown.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveDown.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMoveDown.ImageOptions.SvgImage");
            buttonMoveDown.InternalCaptionOffset = new Point(0, 0);
            buttonMoveDown.InternalImageOffset = new Point(0, 0);
            buttonMoveDown.Location = new Point(102, 324);
            buttonMoveDown.Name = "buttonMoveDown";
            buttonMoveDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonMoveDown.Size = new Size(26, 26);
            buttonMoveDown.TabIndex = 5;
            buttonMoveDown.TabStop = false;
            buttonMoveDown.ToolTip = "Spalte nach unten";
            buttonMoveDown.Click += buttonMoveItemDown_ItemClick;
            // 
            // buttonMoveUp
            // 
            buttonMoveUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonMoveUp.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonMoveUp.Appearance.Options.UseFont = true;
            buttonMoveUp.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonMoveUp.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveUp.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMoveUp.ImageOptions.SvgImage");
            buttonMoveUp.InternalCaptionOffset = new Point(0, 0);
            buttonMoveUp.InternalImageOffset = new Point(0, 0);
            buttonMoveUp.Location = new Point(73, 324);
            buttonMoveUp.Name = "buttonMoveUp";
            buttonMoveUp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonMoveUp.Size = new Size(26, 26);
            buttonMoveUp.TabIndex = 4;
            buttonMoveUp.TabStop = false;
            buttonMoveUp.ToolTip = "Spalte nach oben";
            buttonMoveUp.Click += buttonMoveItemUp_ItemClick;
            // 
            // buttonDelete
            // 
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDelete.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonDelete.Appearance.Options.UseFont = true;
            buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonDelete.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonDelete.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonDelete.ImageOptions.SvgImage");
            buttonDelete.InternalCaptionOffset = new Point(0, 0);
            buttonDelete.InternalImageOffset = new Point(0, 0);
            buttonDelete.Location = new Point(29, 324);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonDelete.Size = new Size(26, 26);
            buttonDelete.TabIndex = 3;
            buttonDelete.TabStop = false;
            buttonDelete.ToolTip = "Spalte löschen";
            buttonDelete.Click += buttonDeleteItem_ItemClick;
            // 
            // elementsListBox
            // 
            elementsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            elementsListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            elementsListBox.Appearance.Options.UseFont = true;
            elementsListBox.Appearance.Options.UseTextOptions = true;
            elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            elementsListBox.Location = new Point(0, 2);
            elementsListBox.Margin = new System.Windows.Forms.Padding(0);
            elementsListBox.Name = "elementsListBox";
            elementsListBox.Size = new Size(157, 316);
            elementsListBox.TabIndex = 1;
            elementsListBox.WantDisabledBorder = false;
            elementsListBox.SelectedIndexChanged += elementsListBox_SelectedIndexChanged;
            // 
            // noElementPlaceholderLabel
            // 
            noElementPlaceholderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            noElementPlaceholderLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            noElementPlaceholderLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            noElementPlaceholderLabel.Appearance.Options.UseFont = true;
            noElementPlaceholderLabel.Appearance.Options.UseForeColor = true;
            noElementPlaceholderLabel.Appearance.Options.UseTextOptions = true;
            noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            noElementPlaceholderLabel.AutoSizeMode = LabelAutoSizeMode.None;
            noElementPlaceholderLabel.IsGrayed = false;
            noElementPlaceholderLabel.Location = new Point(169, 2);
            noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
            noElementPlaceholderLabel.Size = new Size(283, 316);
            noElementPlaceholderLabel.TabIndex = 6;
            noElementPlaceholderLabel.Text = "Spalte auswählen oder Neue hinzufügen";
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(buttonAddTextColumn),
                new DevExpress.XtraBars.LinkPersistInfo(buttonAddNumericColumn),
                new DevExpress.XtraBars.LinkPersistInfo(buttonAddListColumn),
                new DevExpress.XtraBars.LinkPersistInfo(buttonAddDateColumn),
                new DevExpress.XtraBars.LinkPersistInfo(buttonAddWysiwygColumn)
            });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            // 
            // buttonAddTextColumn
            // 
            buttonAddTextColumn.Caption = "Text";
            buttonAddTextColumn.Id = 13;
            buttonAddTextColumn.Name = "buttonAddTextColumn";
            buttonAddTextColumn.ItemClick += buttonAddTextColumn_ItemClick;
            // 
            // buttonAddNumericColumn
            // 
            buttonAddNumericColumn.Caption = "Zahl";
            buttonAddNumericColumn.Id = 14;
            buttonAddNumericColumn.Name = "buttonAddNumericColumn";
            buttonAddNumericColumn.ItemClick += buttonAddNumericColumn_ItemClick;
            // 
            // buttonAddListColumn
            // 
            buttonAddListColumn.Caption = "Liste";
            buttonAddListColumn.Id = 15;
            buttonAddListColumn.Name = "buttonAddListColumn";
            buttonAddListColumn.ItemClick += buttonAddListColumn_ItemClick;
            // 
            // buttonAddDateColumn
            // 
            buttonAddDateColumn.Caption = "Datum";
            buttonAddDateColumn.Id = 16;
            buttonAddDateColumn.Name = "buttonAddDateColumn";
            buttonAddDateColumn.ItemClick += buttonAddLinkColumn_ItemClick;
            // 
            // buttonAddWysiwygColumn
            // 
            buttonAddWysiwygColumn.Caption = "Grafischer HTML-Editor";
            buttonAddWysiwygColumn.Id = 22;
            buttonAddWysiwygColumn.Name = "buttonAddWysiwygColumn";
            buttonAddWysiwygColumn.ItemClick += buttonAddWysiwygColumn_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                buttonAddTextColumn,
                buttonAddNumericColumn,
                buttonAddListColumn,
                buttonAddDateColumn,
                buttonAddCheckBoxes,
                buttonAddDescriptionText,
                buttonAddAdditionalText,
                buttonAddSeparator,
                buttonAddFileUpload,
                buttonAddWysiwygColumn
            });
            barManager1.MaxItemId = 23;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(452, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 352);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(452, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 352);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(452, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 352);
            // 
            // buttonAddCheckBoxes
            // 
            buttonAddCheckBoxes.Caption = "Kontrollkästchen";
            buttonAddCheckBoxes.Id = 17;
            buttonAddCheckBoxes.Name = "buttonAddCheckBoxes";
            // 
            // buttonAddDescriptionText
            // 
            buttonAddDescriptionText.Caption = "Beschreibungstext";
            buttonAddDescriptionText.Id = 18;
            buttonAddDescriptionText.Name = "buttonAddDescriptionText";
            // 
            // buttonAddAdditionalText
            // 
            buttonAddAdditionalText.Caption = "Zusatztext";
            buttonAddAdditionalText.Id = 19;
            buttonAddAdditionalText.Name = "buttonAddAdditionalText";
            // 
            // buttonAddSeparator
            // 
            buttonAddSeparator.Caption = "Trennlinie";
            buttonAddSeparator.Id = 20;
            buttonAddSeparator.Name = "buttonAddSeparator";
            // 
            // buttonAddFileUpload
            // 
            buttonAddFileUpload.Caption = "Dateiupload";
            buttonAddFileUpload.Id = 21;
            buttonAddFileUpload.Name = "buttonAddFileUpload";
            // 
            // buttonImportImage
            // 
            buttonImportImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonImportImage.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonImportImage.Appearance.Options.UseFont = true;
            buttonImportImage.DropDownArrowStyle = DropDownArrowStyle.Show;
            buttonImportImage.DropDownControl = popupMenu1;
            buttonImportImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonImportImage.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonImportImage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonImportImage.ImageOptions.SvgImage");
            buttonImportImage.Location = new Point(0, 324);
            buttonImportImage.MenuManager = barManager1;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonImportImage.Size = new Size(26, 26);
            buttonImportImage.TabIndex = 2;
            buttonImportImage.TabStop = false;
            buttonImportImage.ToolTip = "Neue Spalte";
            buttonImportImage.WantCenterDropDownArrow = true;
            // 
            // TabularDataColumnsEditUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonImportImage);
            Controls.Add(buttonMoveDown);
            Controls.Add(buttonMoveUp);
            Controls.Add(buttonDelete);
            Controls.Add(elementsListBox);
            Controls.Add(noElementPlaceholderLabel);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "TabularDataColumnsEditUserControl";
            Size = new Size(452, 352);
            ((ISupportInitialize)elementsListBox).EndInit();
            ((ISupportInitialize)popupMenu1).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
