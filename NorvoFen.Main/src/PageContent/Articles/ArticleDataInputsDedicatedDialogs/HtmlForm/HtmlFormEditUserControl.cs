/*
 * Edits an HTML form stored in a WebArticle. The screen has a list of form fields, an editor for
 * the selected field in the placeholder area, and text boxes for the recipient address and the
 * mail subject. Initialize reads Model and the element models from the article values. Edits reach
 * Model through the two edit handlers and reach the element models through saveFormElement, and
 * FillControlsToItem writes both back to the article. Each selection change saves the element the
 * editor holds, then checkShowHideDetails builds or reuses a type-specific editor for the new
 * element. Two flags stop that handler during list refills and moves.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
using NorvoFen.RuntimeBase.Configuration;

// ReSharper disable LocalizableElement

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    /// <summary>
    /// The public entry points are Initialize, which must run first because Model and _article stay
    /// null until then, IsValidToStore, FillControlsToItem, SelectField and the NeedUpdatUI event.
    /// </summary>
    public class HtmlFormEditUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set by Initialize. Its Values collection is the source that fillElementList reads and
        /// the target that FillControlsToItem writes.
        /// </summary>
        private WebArticle _article;
        /// <summary>
        /// The editor for the selected field. It is null until the first selection. When the
        /// selection clears, it is hidden rather than disposed, and it is replaced only when Type
        /// or IsMultiLine changes. The code casts it to IFormElementControl throughout.
        /// </summary>
        private Control _elementEditControl;

        /// <summary>
        /// These controls are created and wired to their event handlers in InitializeComponent.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit subjectTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl subjectLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl emailLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl noElementPlaceholderLabel;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;
        /// <summary>
        /// Holds only ElementWrapper items; every cast to ElementWrapper in this class relies on
        /// that.
        /// </summary>
        private ExtendedListBox elementsListBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveDown;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveUp;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
        /// <summary>
        /// Its DropDownControl is popupMenu1, the menu whose entries add new fields.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonImportImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu1;
        private BarButtonItem buttonAddTextBoxSingleLine;
        private BarButtonItem buttonAddTextBoxMultiLine;
        private BarButtonItem buttonAddListBox;
        private BarButtonItem buttonAddRadioButtons;
        private BarButtonItem buttonAddCheckBoxes;
        private BarButtonItem buttonAddDescriptionText;
        private BarButtonItem buttonAddAdditionalText;
        private BarButtonItem buttonAddSeparator;
        private BarButtonItem buttonAddFileUpload;
        /// <summary>
        /// Holds the single FieldOptionsControl that Initialize adds. The control stays hidden
        /// until fieldOptionsDropDownButton shows it.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer fieldOptionsDropDownContainer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton fieldOptionsDropDownButton;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit emailComboBox;
        /// <summary>
        /// popupMenu1 and barManager1 are created with this container, so Dispose releases them
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HtmlFormEditUserControl()
        {
            // Builds only the layout; no data is loaded until Initialize.
            InitializeComponent();
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first failing check. An empty field list passes the
        /// element checks, so only the address and the subject decide the result.
        /// </summary>
        public bool IsValidToStore()
        {
            // Validation runs in a fixed order: the open edit control first, then every other
            // element, then the recipient address, then the subject. With no field selected the
            // hidden edit control of an earlier field is not consulted, so that first check passes.
            bool isValid = _elementEditControl == null || elementsListBox.SelectedItem == null || ((IFormElementControl) _elementEditControl).IsValidToStore();
            isValid = isValid && areAllElementsValid();
            // The address is trimmed for this check, as emailComboBox_EditValueChanged trims it
            // for Model.EmailAddress.
            isValid = isValid && StringHelper.IsValidEMailAddress(emailComboBox.Text.Trim());
            // Text made only of spaces fails here, even though subjectTextBox_EditValueChanged
            // would store it as an empty string.
            isValid = isValid && !string.IsNullOrWhiteSpace(subjectTextBox.Text);
            return isValid;
        }

        /// <summary>
        /// Returns false at the first invalid element. Example: with three items and index 1
        /// selected, items 0 and 2 go through isElementValid and item 1 is skipped.
        /// </summary>
        private bool areAllElementsValid()
        {
            for (int i = 0; i < elementsListBox.ItemCount; i++)
            {
                // The selected element is skipped because its edits still sit in
                // _elementEditControl and are not yet written back to its model; IsValidToStore
                // checks it through the edit control instead.
                if (i != elementsListBox.SelectedIndex)
                {
                    ElementWrapper item = (ElementWrapper) elementsListBox.Items[i];
                    if (!isElementValid(item.Element))
                        return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Works on stored model values only, so unsaved input in the open editor cannot influence
        /// it.
        /// </summary>
        private static bool isElementValid(HtmlFormElementModel element)
        {
            return HtmlFormElementValidator.IsValid(element);
        }


        /// <summary>
        /// Raised by each subject or address change, by each handled selection change, and whenever
        /// the current editor raises its own NeedUpdatUI. Listeners receive this control as sender.
        /// </summary>
        public event EventHandler? NeedUpdatUI;

        /// <summary>
        /// External listeners are notified first, then PerformUpdateUI refreshes this control's own
        /// button states.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NeedUpdatUI?.Invoke(this, EventArgs.Empty);
            PerformUpdateUI();
        }

        /// <summary>
        /// Button states are set only when UuiController.ShouldProcess accepts the information.
        /// Example: with three items and index 2 selected, delete and move up are enabled, and move
        /// down is disabled because 2 &lt; 2 fails.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // UI updates are skipped in the designer and while the application shuts down.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    buttonDelete.Enabled = elementsListBox.SelectedItem != null;
                    // Move up needs a selection that is not the first item; move down needs one
                    // that is not the last. With an empty list both stay disabled.
                    buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex > 0;
                    buttonMoveDown.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex < elementsListBox.Items.Count - 1;
                    // The selected item is written back into its own slot, so the list redraws its
                    // text after the field's name was edited.
                    if (elementsListBox.SelectedItem is ElementWrapper formElement)
                    {
                        elementsListBox.SetItemValue(formElement, elementsListBox.SelectedIndex);
                    }

                }
            }
        }


        /// <summary>
        /// Reads the form settings and the field list from article.Values, then fills the address
        /// and subject boxes. Assigning their Text can raise the edit handlers, which write the
        /// trimmed values back into Model.
        /// </summary>
        public void Initialize(WebArticle article)
        {
            _article = article;
            // Model must be assigned before the Text assignments below, because the edit handlers
            // they can trigger write into Model.
            Model = HtmlFormController.GetModelFromArticle(_article.Values);

            fillElementList();

            emailComboBox.Text = Model.EmailAddress;
            subjectTextBox.Text = Model.EmailSubject;
            // The container takes the options control's design size before the control is added,
            // so the drop-down opens at that size. Dock Fill then keeps the control filling the
            // container.
            var control = new FieldOptionsControl() {Dock = DockStyle.Fill};
            FieldOptionsControl ctrl = control;
            fieldOptionsDropDownContainer.Size = ctrl.Size;
            fieldOptionsDropDownContainer.Controls.Add(ctrl);
        }

        /// <summary>
        /// Holds the recipient address, the subject and ElementCount. The element models are not
        /// read from Model here; they travel in the list's ElementWrapper items.
        /// </summary>
        public HtmlFormModel Model { get; private set; }

        /// <summary>
        /// True only while fillElementList runs; the finally block resets it even if reading the
        /// models throws.
        /// </summary>
        private bool _insideFillElementList;
        /// <summary>
        /// Set for the whole of a move up or move down.
        /// </summary>
        private bool _ignoreSelectionChange;
        private void fillElementList()
        {
            // Items.Clear and ClearSelection raise selection changes; the flag keeps the selection
            // handler from saving into an element that is being discarded.
            _insideFillElementList = true;
            try
            {
                elementsListBox.Items.Clear();
                // A null result leaves the list empty, the same as a form without fields.
                HtmlFormElementModel[]? models = HtmlFormController.GetModelsFromArticle(_article.Values);
                if (models != null)
                {
                    int i = 0;
                    foreach (var model in models)
                    {
                        // Order positions start at 0 and follow the stored order of the elements.
                        elementsListBox.Items.Add(new ElementWrapper(model, i++));
                    }
                }

                // The list starts with nothing selected, so the placeholder label from the
                // designer stays visible until the user or SelectField picks a field.
                elementsListBox.ClearSelection();
            }
            finally
            {
                _insideFillElementList = false;
            }
        }


        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // ElementCount is taken from the list before PutModelToArticle, so the stored count
            // matches the element array stored just after. Example: three fields in the list give
            // ElementCount = 3 and an array of three models.
            Model.ElementCount = elementsListBox.ItemCount;
            HtmlFormController.PutModelToArticle(_article.Values, Model);

            // The selected element is written back before the element array is built, so pending
            // edits in the edit control reach the stored models; without this the last edits to
            // the open field would be lost.
            if (elementsListBox.SelectedItem is ElementWrapper) saveFormElement();
            // The array follows the current list order, so moves take effect here. Cast requires
            // every item to be an ElementWrapper.
            var elements = elementsListBox.Items.Cast<ElementWrapper>().Select(w => w.Element).ToArray();
            HtmlFormController.PutModelsToArticle(_article.Values, elements);
        }

        /// <summary>
        /// Must only be called while _elementEditControl exists, that is, after some element has
        /// been selected; otherwise the cast yields null and the call fails.
        /// </summary>
        private void saveFormElement()
        {
            // The save goes to the element the editor holds, not to the current selection. That is
            // why the selection handler calls this before checkShowHideDetails loads the next
            // element.
            IFormElementControl ctrl = (IFormElementControl) _elementEditControl;
            ctrl.FillControlsToItem();
            // Field options live in the single FieldOptionsControl that Initialize places as the
            // first child of the drop-down container; saveFormElement and checkShowHideDetails
            // depend on it being Controls[0].
            ctrl.Element.Attributes = ((FieldOptionsControl)fieldOptionsDropDownContainer.Controls[0]).Attributes;
        }

        /// <summary>
        /// Switches the right-hand area between the placeholder label and the element editor, then
        /// loads the selected element and its attributes. Example: selecting a RadioButton field
        /// after a List field builds a new editor, while selecting another List field reuses the
        /// current one.
        /// </summary>
        private void checkShowHideDetails()
        {
            // With no selection the editor is only hidden; its fields and subscription stay for a
            // later selection.
            if (elementsListBox.SelectedItem == null)
            {
                noElementPlaceholderLabel.Visible = true;
                fieldOptionsDropDownButton.Visible = false;
                if (_elementEditControl != null)
                {
                        _elementEditControl.Visible = false;
                }
            }
            else
            {
                noElementPlaceholderLabel.Visible = false;
                fieldOptionsDropDownButton.Visible = true;
                // The edit control is reused while the selected element has the same Type and
                // IsMultiLine as the one it was built for; any change in either needs a different
                // editor class, so a new one is created.
                if (_elementEditControl == null || ((IFormElementControl) _elementEditControl).Element.Type != ((ElementWrapper) elementsListBox.SelectedItem).Element.Type
                    || ((IFormElementControl)_elementEditControl).Element.IsMultiLine != ((ElementWrapper)elementsListBox.SelectedItem).Element.IsMultiLine)
                {
                    // The new editor takes the placeholder label's bounds, anchor and tab order,
                    // so it appears exactly where the placeholder sits. It is added before the old
                    // one is removed.
                    Control oldControl = _elementEditControl;
                    _elementEditControl = createElement();
                    _elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
                    _elementEditControl.Left = noElementPlaceholderLabel.Left;
                    _elementEditControl.Top = noElementPlaceholderLabel.Top;
                    _elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
                    _elementEditControl.Width = noElementPlaceholderLabel.Width;
                    _elementEditControl.Height = noElementPlaceholderLabel.Height;
                    // The editor is added to the placeholder's own parent, so it sits beside the
                    // label, which is hidden while a field is selected.
                    noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);
                    if (oldControl != null)
                    {
                        noElementPlaceholderLabel.Parent.Controls.Remove(oldControl);
                        // The replaced editor is disposed here, so only one editor control exists
                        // at a time.
                        oldControl.Dispose();
                    }
                    ((IFormElementControl)_elementEditControl).NeedUpdatUI += (sender,
                        args) =>
                    {
                        // Forwards edits inside the field editor to this control's event. The
                        // handler is attached only when a new editor is created, so each editor
                        // instance has one subscription.
                        notifyNeedUpdateUI();
                    };
                }

                // Initialize runs on every selection, whether the editor is reused or new, so the
                // editor always shows the selected element.
                _elementEditControl.Visible = true;
                ((IFormElementControl) _elementEditControl).Initialize(_article, ((ElementWrapper) elementsListBox.SelectedItem).Element);
                ((FieldOptionsControl)fieldOptionsDropDownContainer.Controls[0]).Attributes = ((ElementWrapper) elementsListBox.SelectedItem).Element.Attributes;
            }

            // Runs in both branches so the delete and move buttons match the new selection.
            PerformUpdateUI();
        }

        /// <summary>
        /// The editor class is chosen from Type alone and IsMultiLine is not consulted here. It
        /// requires a selected item, as checkShowHideDetails ensures.
        /// </summary>
        private Control createElement()
        {
            HtmlFormElementModel element = ((ElementWrapper) elementsListBox.SelectedItem).Element;
            switch (element.Type)
            {
                case HtmlFormElementType.TextSingleLine:
                    return new FormElementEditTextSingleLineUserControl();
                case HtmlFormElementType.TextMultiLine:
                    return new FormElementEditTextMultiLineUserControl();
                case HtmlFormElementType.List:
                    return new FormElementEditListUserControl();
                case HtmlFormElementType.RadioButton:
                    return new FormElementEditRadioButtonUserControl();
                case HtmlFormElementType.CheckBox:
                    return new FormElementEditCheckBoxUserControl();
                case HtmlFormElementType.Hidden:
                    return new FormElementEditHiddenUserControl();
                case HtmlFormElementType.Description:
                    return new FormElementEditDescriptionUserControl();
                case HtmlFormElementType.Separator:
                    return new FormElementEditSeparatorUserControl();
                case HtmlFormElementType.FileUpload:
                    return new FormElementEditFileUploadUserControl();
                // Any element type without an editor class here stops checkShowHideDetails with an
                // exception.
                default: throw new ArgumentOutOfRangeException();
            }
        }



        /// <summary>
        /// Pairs an element model with an order position so ExtendedListBox's ordering helpers can
        /// work on it. OrderPosition is implemented explicitly, which is why the constructor casts
        /// to the interface to set it.
        /// </summary>
        private sealed class ElementWrapper : ZetaAsync.IOrderPosition
        {
            public ElementWrapper(HtmlFormElementModel element, int orderPosition)
            {
                Element = element;
                ((ZetaAsync.IOrderPosition) this).OrderPosition = orderPosition;
            }

            /// <summary>
            /// Read-only, so a wrapper keeps the model it was created with; edits change that
            /// model's contents, not the reference.
            /// </summary>
            public HtmlFormElementModel Element { get; }

            int ZetaAsync.IOrderPosition.OrderPosition { get; set; }

            /// <summary>
            /// Nothing is persisted here. The stored order comes from the list order in
            /// FillControlsToItem.
            /// </summary>
            void ZetaAsync.IOrderPosition.StoreOrderPosition(
                ZetaAsync.OrderPositionStoreInformation information)
            {
            }

            public override string ToString()
            {
                // Text shown in the list: the element name, or, when the name is empty, a text
                // built from the type description.
                if (Element == null) return Resources.ElementWrapperEmpty;
                // A Name that is null or empty falls back to the resource format filled with the
                // type's description.
                if (string.IsNullOrEmpty(Element.Name))
                    return string.Format(Resources.ElementWrapperEmptyName,
                        StringHelper.GetEnumDescription(Element.Type, true));
                return Element.Name;
            }
        }

        /// <summary>
        /// Records the wrapper selected when the handler last ran. Only whether it is null is read,
        /// as a sign that an editor exists and may hold unsaved values.
        /// </summary>
        private ElementWrapper? _previousFormElement;
        private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reordering and list refills change the selection as a side effect; those paths set a
            // flag so this handler neither saves into the wrong element nor rebuilds the edit
            // control.
            if (!_ignoreSelectionChange && !_insideFillElementList)
            {
                // The edit control still shows the previously selected element, so it is saved
                // before checkShowHideDetails reinitialises the control for the new selection. On
                // the very first selection there is nothing to save.
                if (_previousFormElement != null)
                {
                    saveFormElement();
                }

                // A cleared selection saves the open element at that moment and sets this to null,
                // so the next selection has nothing left to save.
                _previousFormElement = elementsListBox.SelectedItem as ElementWrapper;
                checkShowHideDetails();
                notifyNeedUpdateUI();
            }
        }

        private void subjectTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Stored trimmed. Example: "  Order  " becomes "Order".
            Model.EmailSubject = subjectTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }


        /// <summary>
        /// Each add entry in popupMenu1 is wired to one of these handlers in InitializeComponent,
        /// and all of them go through addNewElement.
        /// </summary>
        private void buttonAddFieldTextBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.TextSingleLine);
        }

        private void buttonAddFieldTextBoxMultiLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The multi-line text box is the only type created with IsMultiLine set, which also
            // decides whether checkShowHideDetails swaps the editor.
            addNewElement(HtmlFormElementType.TextMultiLine, true);
        }

        private void buttonAddFieldListBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.List);
        }

        private void buttonAddFieldRadioButtons_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.RadioButton);
        }

        private void buttonAddFieldCheckBoxes_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.CheckBox);
        }

        private void buttonAddFieldDescriptionText_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.Description);
        }

        private void buttonAddFieldAdditionalText_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The "additional text" menu entry creates a Hidden element.
            addNewElement(HtmlFormElementType.Hidden);
        }

        private void buttonAddFieldSeparator_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.Separator);
        }

        private void buttonAddFieldFileUpload_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.FileUpload);
        }

        /// <summary>
        /// The order position is ItemCount before the add, which equals the new item's index.
        /// Example: with two fields, the new one gets position 2 at index 2.
        /// </summary>
        private void addNewElement(HtmlFormElementType type, bool multiLine = false)
        {
            // IsMultiLine stays false for every type except the multi-line text box.
            var model = new HtmlFormElementModel {Type = type, IsMultiLine = multiLine};
            // Separators and descriptions get a default name so they show readable text in the
            // list; other types keep the model's default name, and ToString then shows the type
            // description instead.
            model.Name = type == HtmlFormElementType.Separator ? "—————————" : 
                type == HtmlFormElementType.Description ? Resources.Str_UIAssets_DescriptionText : 
                model.Name;
            // Items.Add returns the new index, and selecting it runs the selection handler, which
            // saves the previous element and opens an editor for the new one.
            elementsListBox.SelectedIndex = elementsListBox.Items.Add(new ElementWrapper(model, elementsListBox.ItemCount));
        }

        /// <summary>
        /// The question defaults to No, so Enter alone does not delete. Only Yes removes the
        /// selected item.
        /// </summary>
        private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
        {
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedField,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_DeleteField)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // Removing the selected item changes the selection; the removed element is not
                // written back to the article until FillControlsToItem rebuilds the element array
                // from the list.
                elementsListBox.Items.RemoveAt(elementsListBox.SelectedIndex);
                // Refreshes the delete and move buttons for whatever selection the list is left
                // with.
                this.PerformUpdateUI();
            }
        }

        private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
        {
            // The flag stays set for the whole move, because removing and reinserting the item and
            // setting SelectedIndex would otherwise trigger a save and an editor rebuild mid-move.
            // The button is only enabled when an item above exists, so oldIndex - 1 is at least 0.
            _ignoreSelectionChange = true;
            // Order positions are set once before the move, so the move works on current
            // positions, and once after it, so they match the new order. The store call on
            // ElementWrapper does nothing, so the positions only exist in memory.
            this.elementsListBox.EnsureItemsOrderPositionsSet(
                new ZetaAsync.OrderPositionStoreInformation()
                {
                    StoreInformation = StoreInformation.All,
                    AsynchronousMode = ZetaAsync.AsynchronousMode.Synchronous
                });
            // Example: moving the item at index 3 up places it at index 2 and reselects index 2.
            // The same element stays selected and the editor keeps showing it without a save or
            // rebuild.
            int oldIndex = this.elementsListBox.SelectedIndex;
            this.elementsListBox.MoveItemUpByOne(this.elementsListBox.SelectedIndex);
            this.elementsListBox.SelectedIndex = oldIndex - 1;
            this.elementsListBox.EnsureItemsOrderPositionsSet(
                new ZetaAsync.OrderPositionStoreInformation()
                {
                    StoreInformation = StoreInformation.All,
                    AsynchronousMode = ZetaAsync.AsynchronousMode.Synchronous
                });
            this.PerformUpdateUI();
            // Cleared last, after the list and its positions are settled; selection changes from
            // here on run the handler again.
            _ignoreSelectionChange = false;
        }

        private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
        {
            // Same sequence as moving up, but downwards; the button is only enabled when the
            // selection is not the last item, so oldIndex + 1 stays within the list.
            _ignoreSelectionChange = true;
            this.elementsListBox.EnsureItemsOrderPositionsSet(
                new ZetaAsync.OrderPositionStoreInformation()
                {
                    StoreInformation = StoreInformation.All,
                    AsynchronousMode = ZetaAsync.AsynchronousMode.Synchronous
                });
            int oldIndex = this.elementsListBox.SelectedIndex;
            this.elementsListBox.MoveItemDownByOne(this.elementsListBox.SelectedIndex);
            // Example: with four items, moving index 1 down places it at index 2 and reselects it,
            // keeping the editor on the same element.
            this.elementsListBox.SelectedIndex = oldIndex + 1;
            this.elementsListBox.EnsureItemsOrderPositionsSet(
                new ZetaAsync.OrderPositionStoreInformation()
                {
                    StoreInformation = StoreInformation.All,
                    AsynchronousMode = ZetaAsync.AsynchronousMode.Synchronous
                });
            this.PerformUpdateUI();
            _ignoreSelectionChange = false;
        }

        private void emailComboBox_EditValueChanged(object sender, EventArgs e)
        {
            // Each change updates Model.EmailAddress and raises NeedUpdatUI, whose listeners can
            // then re-run IsValidToStore.
            Model.EmailAddress = emailComboBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        private void fieldOptionsDropDownButton_ArrowButtonClick(object sender, EventArgs e)
        {
            // Both drop-down events only refresh UI state; the options control was already loaded
            // with the selected element's attributes in checkShowHideDetails.
            this.PerformUpdateUI();
        }

        private void fieldOptionsDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Matches on Element.ID and the first match wins. Setting SelectedItem runs the selection
        /// handler, which saves the open field and opens the match. Example: with IDs 5 and 9,
        /// SelectField(9) selects the second item, SelectField(7) selects the first, and
        /// SelectField(0) does nothing.
        /// </summary>
        public void SelectField(long formFieldID)
        {
            // IDs of zero or below are ignored and leave the selection unchanged.
            if(!(formFieldID > 0)) return;

            for (int i = 0; i < elementsListBox.ItemCount; i++)
            {
                ElementWrapper item = (ElementWrapper)elementsListBox.Items[i];
                if (item.Element.ID == formFieldID)
                {
                    elementsListBox.SelectedItem = item;
                    return;
                }
            }

            // An unknown positive ID falls back to the first field when the list is not empty.
            if (elementsListBox.ItemCount > 0) 
                elementsListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases components, which owns popupMenu1 and barManager1. Child controls, including
        /// the current editor, are disposed by the base class.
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
        /// Builds the fixed layout: subject and address rows at the top, a separator line, the
        /// field list with add, delete and move buttons, and the placeholder label whose bounds
        /// each editor copies. It wires every handler in this class, and it leaves
        /// fieldOptionsDropDownContainer empty for Initialize to fill.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlFormEditUserControl));
            subjectTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            subjectLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            emailLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            buttonImportImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
            popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(components);
            buttonAddTextBoxSingleLine = new BarButtonItem();
            buttonAddTextBoxMultiLine = new BarButtonItem();
            buttonAddListBox = new BarButtonItem();
            buttonAddRadioButtons = new BarButtonItem();
            buttonAddCheckBoxes = new BarButtonItem();
            buttonAddDescriptionText = new BarButtonItem();
            buttonAddAdditionalText = new BarButtonItem();
            buttonAddSeparator = new BarButtonItem();
            buttonAddFileUpload = new BarButtonItem();
            barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonMoveDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            buttonMoveUp = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            elementsListBox = new ExtendedListBox();
            noElementPlaceholderLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            fieldOptionsDropDownContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
            fieldOptionsDropDownButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
            emailComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)subjectTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)subjectTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)elementsListBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fieldOptionsDropDownContainer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emailComboBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emailComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // subjectTextBox
            // 
            subjectTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            subjectTextBox.CueText = null;
            subjectTextBox.Location = new System.Drawing.Point(122, 0);
            subjectTextBox.Name = "subjectTextBox";
            subjectTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            subjectTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            subjectTextBox.Properties.Appearance.Options.UseFont = true;
            subjectTextBox.Properties.Appearance.Options.UseForeColor = true;
            subjectTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            subjectTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            subjectTextBox.Properties.AutoHeight = false;
            subjectTextBox.Properties.NullValuePrompt = null;
            subjectTextBox.Size = new System.Drawing.Size(279, 30);
            subjectTextBox.TabIndex = 1;
            subjectTextBox.EditValueChanged += subjectTextBox_EditValueChanged;
            // 
            // subjectLabel
            // 
            subjectLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            subjectLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            subjectLabel.Appearance.Options.UseFont = true;
            subjectLabel.Appearance.Options.UseForeColor = true;
            subjectLabel.IsGrayed = false;
            subjectLabel.Location = new System.Drawing.Point(0, 5);
            subjectLabel.Name = "subjectLabel";
            subjectLabel.Size = new System.Drawing.Size(88, 19);
            subjectLabel.TabIndex = 0;
            subjectLabel.Text = "E-Mail-Betreff:";
            // 
            // emailLabel
            // 
            emailLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            emailLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            emailLabel.Appearance.Options.UseFont = true;
            emailLabel.Appearance.Options.UseForeColor = true;
            emailLabel.IsGrayed = false;
            emailLabel.Location = new System.Drawing.Point(0, 42);
            emailLabel.Name = "emailLabel";
            emailLabel.Size = new System.Drawing.Size(114, 19);
            emailLabel.TabIndex = 2;
            emailLabel.Text = "Empfänger-E-Mail:";
            // 
            // buttonImportImage
            // 
            buttonImportImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonImportImage.Appearance.Options.UseFont = true;
            buttonImportImage.DropDownArrowStyle = DropDownArrowStyle.Show;
            buttonImportImage.DropDownControl = popupMenu1;
            buttonImportImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonImportImage.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonImportImage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonImportImage.ImageOptions.SvgImage");
            buttonImportImage.Location = new System.Drawing.Point(1, 391);
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonImportImage.Size = new System.Drawing.Size(26, 26);
            buttonImportImage.TabIndex = 8;
            buttonImportImage.TabStop = false;
            buttonImportImage.ToolTip = "Neues Feld";
            buttonImportImage.WantCenterDropDownArrow = true;
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonAddTextBoxSingleLine),
                new LinkPersistInfo(buttonAddTextBoxMultiLine),
                new LinkPersistInfo(buttonAddListBox, true),
                new LinkPersistInfo(buttonAddRadioButtons),
                new LinkPersistInfo(buttonAddCheckBoxes),
                new LinkPersistInfo(buttonAddDescriptionText, true),
                new LinkPersistInfo(buttonAddAdditionalText),
                new LinkPersistInfo(buttonAddSeparator),
                new LinkPersistInfo(buttonAddFileUpload, true)
            });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            // 
            // buttonAddTextBoxSingleLine
            // 
            buttonAddTextBoxSingleLine.Caption = "Einzeiliges Textfeld";
            buttonAddTextBoxSingleLine.Id = 13;
            buttonAddTextBoxSingleLine.Name = "buttonAddTextBoxSingleLine";
            buttonAddTextBoxSingleLine.ItemClick += buttonAddFieldTextBox_ItemClick;
            // 
            // buttonAddTextBoxMultiLine
            // 
            buttonAddTextBoxMultiLine.Caption = "Mehrzeiliges Textfeld";
            buttonAddTextBoxMultiLine.Id = 14;
            buttonAddTextBoxMultiLine.Name = "buttonAddTextBoxMultiLine";
            buttonAddTextBoxMultiLine.ItemClick += buttonAddFieldTextBoxMultiLine_ItemClick;
            // 
            // buttonAddListBox
            // 
            buttonAddListBox.Caption = "Listenfeld";
            buttonAddListBox.Id = 15;
            buttonAddListBox.Name = "buttonAddListBox";
            buttonAddListBox.ItemClick += buttonAddFieldListBox_ItemClick;
            // 
            // buttonAddRadioButtons
            // 
            buttonAddRadioButtons.Caption = "Optionsschaltflächen";
            buttonAddRadioButtons.Id = 16;
            buttonAddRadioButtons.Name = "buttonAddRadioButtons";
            buttonAddRadioButtons.ItemClick += buttonAddFieldRadioButtons_ItemClick;
            // 
            // buttonAddCheckBoxes
            // 
            buttonAddCheckBoxes.Caption = "Kontrollkästchen";
            buttonAddCheckBoxes.Id = 17;
            buttonAddCheckBoxes.Name = "buttonAddCheckBoxes";
            buttonAddCheckBoxes.ItemClick += buttonAddFieldCheckBoxes_ItemClick;
            // 
            // buttonAddDescriptionText
            // 
            buttonAddDescriptionText.Caption = "Beschreibungstext";
            buttonAddDescriptionText.Id = 18;
            buttonAddDescriptionText.Name = "buttonAddDescriptionText";
            buttonAddDescriptionText.ItemClick += buttonAddFieldDescriptionText_ItemClick;
            // 
            // buttonAddAdditionalText
            // 
            buttonAddAdditionalText.Caption = "Zusatztext";
            buttonAddAdditionalText.Id = 19;
            buttonAddAdditionalText.Name = "buttonAddAdditionalText";
            buttonAddAdditionalText.ItemClick += buttonAddFieldAdditionalText_ItemClick;
            // 
            // buttonAddSeparator
            // 
            buttonAddSeparator.Caption = "Trennlinie";
            buttonAddSeparator.Id = 20;
            buttonAddSeparator.Name = "buttonAddSeparator";
            buttonAddSeparator.ItemClick += buttonAddFieldSeparator_ItemClick;
            // 
            // buttonAddFileUpload
            // 
            buttonAddFileUpload.Caption = "Dateiupload";
            buttonAddFileUpload.Id = 21;
            buttonAddFileUpload.Name = "buttonAddFileUpload";
            buttonAddFileUpload.ItemClick += buttonAddFieldFileUpload_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[]
            {
                buttonAddTextBoxSingleLine,
                buttonAddTextBoxMultiLine,
                buttonAddListBox,
                buttonAddRadioButtons,
                buttonAddCheckBoxes,
                buttonAddDescriptionText,
                buttonAddAdditionalText,
                buttonAddSeparator,
                buttonAddFileUpload
            });
            barManager1.MaxItemId = 22;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(401, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 420);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(401, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 420);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(401, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 420);
            // 
            // buttonMoveDown
            // 
            buttonMoveDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonMoveDown.Appearance.Options.UseFont = true;
            buttonMoveDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonMoveDown.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveDown.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMoveDown.ImageOptions.SvgImage");
            buttonMoveDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonMoveDown.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonMoveDown.Location = new System.Drawing.Point(105, 391);
            buttonMoveDown.Name = "buttonMoveDown";
            buttonMoveDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonMoveDown.Size = new System.Drawing.Size(26, 26);
            buttonMoveDown.TabIndex = 11;
            buttonMoveDown.TabStop = false;
            buttonMoveDown.ToolTip = "Feld nach unten";
            buttonMoveDown.Click += buttonMoveItemDown_ItemClick;
            // 
            // buttonMoveUp
            // 
            buttonMoveUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonMoveUp.Appearance.Options.UseFont = true;
            buttonMoveUp.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonMoveUp.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveUp.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMoveUp.ImageOptions.SvgImage");
            buttonMoveUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonMoveUp.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonMoveUp.Location = new System.Drawing.Point(75, 391);
            buttonMoveUp.Name = "buttonMoveUp";
            buttonMoveUp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonMoveUp.Size = new System.Drawing.Size(26, 26);
            buttonMoveUp.TabIndex = 10;
            buttonMoveUp.TabStop = false;
            buttonMoveUp.ToolTip = "Feld nach oben";
            buttonMoveUp.Click += buttonMoveItemUp_ItemClick;
            // 
            // buttonDelete
            // 
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonDelete.Appearance.Options.UseFont = true;
            buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonDelete.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonDelete.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonDelete.ImageOptions.SvgImage");
            buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonDelete.Location = new System.Drawing.Point(31, 391);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonDelete.Size = new System.Drawing.Size(26, 26);
            buttonDelete.TabIndex = 9;
            buttonDelete.TabStop = false;
            buttonDelete.ToolTip = "Feld löschen";
            buttonDelete.Click += buttonDeleteItem_ItemClick;
            // 
            // elementsListBox
            // 
            elementsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            elementsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            elementsListBox.Appearance.Options.UseFont = true;
            elementsListBox.Appearance.Options.UseTextOptions = true;
            elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            elementsListBox.Location = new System.Drawing.Point(1, 123);
            elementsListBox.Margin = new Padding(0);
            elementsListBox.Name = "elementsListBox";
            elementsListBox.Size = new System.Drawing.Size(181, 262);
            elementsListBox.TabIndex = 7;
            elementsListBox.WantDisabledBorder = false;
            elementsListBox.SelectedIndexChanged += elementsListBox_SelectedIndexChanged;
            // 
            // noElementPlaceholderLabel
            // 
            noElementPlaceholderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            noElementPlaceholderLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            noElementPlaceholderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            noElementPlaceholderLabel.Appearance.Options.UseFont = true;
            noElementPlaceholderLabel.Appearance.Options.UseForeColor = true;
            noElementPlaceholderLabel.Appearance.Options.UseTextOptions = true;
            noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            noElementPlaceholderLabel.AutoSizeMode = LabelAutoSizeMode.None;
            noElementPlaceholderLabel.IsGrayed = false;
            noElementPlaceholderLabel.Location = new System.Drawing.Point(194, 103);
            noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
            noElementPlaceholderLabel.Size = new System.Drawing.Size(207, 282);
            noElementPlaceholderLabel.TabIndex = 12;
            noElementPlaceholderLabel.Text = "Feld auswählen oder Neues hinzufügen";
            // 
            // lineUserControl1
            // 
            lineUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lineUserControl1.Location = new System.Drawing.Point(0, 86);
            lineUserControl1.Margin = new Padding(0);
            lineUserControl1.Name = "lineUserControl1";
            lineUserControl1.Size = new System.Drawing.Size(401, 1);
            lineUserControl1.TabIndex = 5;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.IsGrayed = false;
            labelControl1.Location = new System.Drawing.Point(1, 101);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(92, 19);
            labelControl1.TabIndex = 6;
            labelControl1.Text = "Formularfelder:";
            // 
            // fieldOptionsDropDownContainer
            // 
            fieldOptionsDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fieldOptionsDropDownContainer.Location = new System.Drawing.Point(344, 391);
            fieldOptionsDropDownContainer.Manager = barManager1;
            fieldOptionsDropDownContainer.Name = "fieldOptionsDropDownContainer";
            fieldOptionsDropDownContainer.Size = new System.Drawing.Size(26, 25);
            fieldOptionsDropDownContainer.TabIndex = 18;
            fieldOptionsDropDownContainer.Visible = false;
            // 
            // fieldOptionsDropDownButton
            // 
            fieldOptionsDropDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            fieldOptionsDropDownButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            fieldOptionsDropDownButton.Appearance.Options.UseFont = true;
            fieldOptionsDropDownButton.DropDownArrowStyle = DropDownArrowStyle.Show;
            fieldOptionsDropDownButton.DropDownControl = fieldOptionsDropDownContainer;
            fieldOptionsDropDownButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            fieldOptionsDropDownButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            fieldOptionsDropDownButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("fieldOptionsDropDownButton.ImageOptions.SvgImage");
            fieldOptionsDropDownButton.Location = new System.Drawing.Point(373, 391);
            fieldOptionsDropDownButton.Name = "fieldOptionsDropDownButton";
            fieldOptionsDropDownButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            fieldOptionsDropDownButton.Size = new System.Drawing.Size(26, 26);
            fieldOptionsDropDownButton.TabIndex = 25;
            fieldOptionsDropDownButton.TabStop = false;
            fieldOptionsDropDownButton.Visible = false;
            fieldOptionsDropDownButton.WantCenterDropDownArrow = true;
            fieldOptionsDropDownButton.ArrowButtonClick += fieldOptionsDropDownButton_ArrowButtonClick;
            fieldOptionsDropDownButton.ShowDropDownControl += fieldOptionsDropDownButton_ShowDropDownControl;
            // 
            // emailComboBox
            // 
            emailComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            emailComboBox.CueText = "info@example.com";
            emailComboBox.Location = new System.Drawing.Point(122, 37);
            emailComboBox.Name = "emailComboBox";
            emailComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            emailComboBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            emailComboBox.Properties.Appearance.Options.UseFont = true;
            emailComboBox.Properties.Appearance.Options.UseForeColor = true;
            emailComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            emailComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            emailComboBox.Properties.AutoHeight = false;
            emailComboBox.Properties.NullValuePrompt = null;
            emailComboBox.Size = new System.Drawing.Size(279, 30);
            emailComboBox.TabIndex = 3;
            emailComboBox.EditValueChanged += emailComboBox_EditValueChanged;
            // 
            // HtmlFormEditUserControl
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(fieldOptionsDropDownButton);
            Controls.Add(emailComboBox);
            Controls.Add(fieldOptionsDropDownContainer);
            Controls.Add(subjectTextBox);
            Controls.Add(buttonImportImage);
            Controls.Add(buttonMoveDown);
            Controls.Add(buttonMoveUp);
            Controls.Add(subjectLabel);
            Controls.Add(buttonDelete);
            Controls.Add(labelControl1);
            Controls.Add(elementsListBox);
            Controls.Add(emailLabel);
            Controls.Add(noElementPlaceholderLabel);
            Controls.Add(lineUserControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "HtmlFormEditUserControl";
            Size = new System.Drawing.Size(401, 420);
            ((System.ComponentModel.ISupportInitialize)subjectTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)subjectTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)elementsListBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)fieldOptionsDropDownContainer).EndInit();
            ((System.ComponentModel.ISupportInitialize)emailComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)emailComboBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
