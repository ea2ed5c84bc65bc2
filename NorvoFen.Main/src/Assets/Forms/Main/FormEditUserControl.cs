/*
 * Edits a web form asset. A list box holds one wrapper per form element, and the selected
 * element's settings appear in an editor control that matches the element's type and sits where a
 * placeholder label is. Initialize must run first: it keeps the form, fills the element list with
 * nothing selected, loads e-mail address suggestions and shows the form's address and subject.
 * When the selection changes, the element shown until then is copied back from the editor and
 * stored, and then the editor is shown for the new selection; FillControlsToItem does the same for
 * the current selection. Adding, deleting and moving elements store them at once, and edits raise
 * NeedUpdatUI and refresh this control.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EltaTor.Tools;
using NorvoFen.Main.Assets.Forms.Elements;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

#endregion

namespace NorvoFen.Main.Assets.Forms.Main
{
    public partial class FormEditUserControl : DevExpressXtraUserControlBase
    {
        #region Private Type: ElementWrapper

        /// <summary>
        /// List item for one form element. It supplies the text the list shows and lets the list
        /// box's reordering helpers read and write the element's order position.
        /// </summary>
        private class ElementWrapper :
            ZetaAsync.IOrderPosition
        {
            #region Public Properties

            public WebFormAssetElement Element { get; private set; }

            #endregion

            #region Constructor(s)

            public ElementWrapper(WebFormAssetElement element)
            {
                Element = element;
            }

            #endregion

            #region Other methods

            /// <summary>
            /// Shows a placeholder for a null element, a formatted text with the element type's
            /// description when the name is null or empty, and otherwise the name.
            /// </summary>
            public override string ToString()
            {
                if (Element == null)
                {
                    return Resources.ElementWrapper_Empty;
                }

                if (string.IsNullOrEmpty(Element.Name))
                {
                    return string.Format(Resources.ElementWrapper_EmptyName, Element.ElementType.GetEnumDescription());
                }

                return Element.Name;
            }

            #endregion

            #region Interface: IOrderPosition

            /// <summary>
            /// Reads and writes the wrapped element directly, so renumbering the list items changes
            /// the elements' own positions.
            /// </summary>
            int ZetaAsync.IOrderPosition.OrderPosition
            {
                get { return Element.OrderPosition; }
                set { Element.OrderPosition = value; }
            }

            /// <summary>
            /// Storing is handed to the element, so positions set through the list are persisted by
            /// the element itself.
            /// </summary>
            void ZetaAsync.IOrderPosition.StoreOrderPosition(object threadPoolManager, object postExecuteCallback,
                ZetaAsync.AsynchronousMode asynchronousMode, object userValue)
            {
                Element.StoreOrderPosition(threadPoolManager, postExecuteCallback, asynchronousMode, userValue);
            }

            #endregion
        }

        #endregion

        #region Fields


        /// <summary>
        /// Current editor for the selected element; null until the first selection. The code always
        /// casts it to IFormElementControl. It is kept, and only hidden, when the selection is
        /// cleared.
        /// </summary>
        private Control _elementEditControl;
        private WebFormAsset _form;
        /// <summary>
        /// Set while an element is moved up or down, so the selection changes made by the move
        /// neither store the element nor rebuild the editor.
        /// </summary>
        private bool _ignoreSelectionChange;
        /// <summary>
        /// Set while the list is cleared and refilled, so those selection changes are not handled
        /// as user selections.
        /// </summary>
        private bool _insideFillElementList;
        /// <summary>
        /// Element whose values the editor currently holds; it is stored on the next selection
        /// change. It is cleared after a delete so the deleted element is not stored again.
        /// </summary>
        private ElementWrapper _previousFormElement;

        #endregion

        #region Public Events

        public event EventHandler NeedUpdatUI;

        #endregion

        #region Constructor(s)

        public FormEditUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// True while no editor exists yet; otherwise the editor decides. A hidden editor still
        /// answers for the element it showed last.
        /// </summary>
        public bool IsValidToStore()
        {
            return _elementEditControl == null || ((IFormElementControl) _elementEditControl).IsValidToStore();
        }

        #endregion

        #region Notification methods

        /// <summary>
        /// Raises the event first and then refreshes this control's own state.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            var handler = NeedUpdatUI;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            PerformUpdateUI();
        }

        #endregion

        #region Interface: IUpdateableUI

        /// <summary>
        /// Does nothing in design mode, while the host is exiting, or when the controller skips
        /// this update. Move up needs an index above 0, and move down needs one below the last;
        /// with 3 items and index 2 selected, up is enabled and down is disabled.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode)
            {
                return;
            }

            if (((RuntimeBaseHost) MainHost.Current).IsExiting)
            {
                return;
            }

            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            buttonDelete.Enabled = elementsListBox.SelectedItem != null;
            buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex > 0;
            buttonMoveDown.Enabled = elementsListBox.SelectedItem != null &&
                                     elementsListBox.SelectedIndex < elementsListBox.Items.Count - 1;

            var selectedElement = elementsListBox.SelectedItem as ElementWrapper;
            if (selectedElement != null)
            {
                // Puts the selected wrapper back into its own slot so the list redraws its text,
                // which follows the element's name as the editor changes it.
                elementsListBox.SetItemValue(selectedElement, elementsListBox.SelectedIndex);
            }
        }

        #endregion

        #region Public methods

        public void Initialize(WebFormAsset form)
        {
            // The form must be set before the list fills, because fillElementList reads its
            // elements.
            _form = form;

            fillElementList();
            fillOtherLists();

            emailComboBox.Text = form.EMailAddress;
            subjectTextBox.Text = form.EMailSubject;
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Suggestions are the distinct addresses the project's asset manager reports; if it
        /// returns null, the list stays empty.
        /// </summary>
        private void fillOtherLists()
        {
            emailComboBox.Properties.Items.Clear();
            IEnumerable<string> distinctMails =
                MainHost.Current.WebProject.AssetManager.GetDistinctEnteredFormEMailAddresses();
            if (distinctMails != null)
            {
                foreach (var distinctMail in distinctMails)
                {
                    emailComboBox.Properties.Items.Add(distinctMail);
                }
            }
        }

        /// <summary>
        /// Rebuilds the wrappers in the order of _form.Elements and ends with no selection.
        /// </summary>
        private void fillElementList()
        {
            _insideFillElementList = true;
            try
            {
                elementsListBox.Items.Clear();

                IEnumerable<WebFormAssetElement> elements = _form.Elements;
                if (elements != null)
                {
                    foreach (var element in elements)
                    {
                        elementsListBox.Items.Add(new ElementWrapper(element));
                    }
                }
                elementsListBox.ClearSelection();
            }
            finally
            {
                _insideFillElementList = false;
            }
        }

        private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreSelectionChange)
            {
                return;
            }

            if (_insideFillElementList)
            {
                return;
            }

            // The previous element must be saved before _previousFormElement is replaced and
            // before the editor is loaded with the new element's values.
            if (_previousFormElement != null)
            {
                saveFormElement(_previousFormElement);
            }

            _previousFormElement = elementsListBox.SelectedItem as ElementWrapper;

            checkShowHideDetails();

            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Needs an existing editor that still shows this element's values: the editor's controls
        /// are copied into the element, and then the element is stored.
        /// </summary>
        private void saveFormElement(ElementWrapper formElement)
        {
            ((IFormElementControl) _elementEditControl).FillControlsToItem();
            formElement.Element.Store();
        }

        /// <summary>
        /// With no selection, the placeholder shows and the editor hides. Otherwise a new editor is
        /// made when none exists or when the type or the multi-line flag differs; going from a
        /// single-line to a multi-line text field replaces the control even though both are Text.
        /// The new control takes the placeholder's tab index, position, anchor and size, and it is
        /// added before the old one is removed and disposed. Each new editor forwards its
        /// NeedUpdatUI to this control.
        /// </summary>
        private void checkShowHideDetails()
        {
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
                if (_elementEditControl == null ||
                    ((IFormElementControl) _elementEditControl).Element.ElementType !=
                    ((ElementWrapper) elementsListBox.SelectedItem).Element.ElementType ||
                    ((IFormElementControl) _elementEditControl).Element.IsMultiLine !=
                    ((ElementWrapper) elementsListBox.SelectedItem).Element.IsMultiLine)
                {
                    var oldElementEditControl = _elementEditControl;

                    _elementEditControl = createElement();
                    _elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
                    _elementEditControl.Left = noElementPlaceholderLabel.Left;
                    _elementEditControl.Top = noElementPlaceholderLabel.Top;
                    _elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
                    _elementEditControl.Width = noElementPlaceholderLabel.Width;
                    _elementEditControl.Height = noElementPlaceholderLabel.Height;
                    noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);

                    if (oldElementEditControl != null)
                    {
                        noElementPlaceholderLabel.Parent.Controls.Remove(oldElementEditControl);
                        oldElementEditControl.Dispose();
                    }

                    ((IFormElementControl) _elementEditControl).NeedUpdatUI +=
                        delegate { notifyNeedUpdateUI(); };
                }

                // Runs on every selection, also when the existing editor is reused for another
                // element of the same kind.
                _elementEditControl.Visible = true;
                ((IFormElementControl) _elementEditControl).Initialize(
                    ((ElementWrapper) elementsListBox.SelectedItem).Element);
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Needs a selected item. Text elements get a single-line or multi-line editor depending on
        /// IsMultiLine; a type not listed here throws ArgumentOutOfRangeException.
        /// </summary>
        private Control createElement()
        {
            var element = ((ElementWrapper) elementsListBox.SelectedItem).Element;

            switch (element.ElementType)
            {
                case FormAssetElementType.Text:
                    if (element.IsMultiLine)
                    {
                        return new FormElementEditTextMultiLineUserControl();
                    }
                    return new FormElementEditTextSingleLineUserControl();

                case FormAssetElementType.List:
                    return new FormElementEditListUserControl();

                case FormAssetElementType.RadioButton:
                    return new FormElementEditRadioButtonUserControl();

                case FormAssetElementType.CheckBox:
                    return new FormElementEditCheckBoxUserControl();

                case FormAssetElementType.Hidden:
                    return new FormElementEditHiddenUserControl();

                case FormAssetElementType.Description:
                    return new FormElementEditDescriptionUserControl();

                case FormAssetElementType.Separator:
                    return new FormElementEditSeparatorUserControl();

                case FormAssetElementType.FileUpload:
                    return new FormElementEditFileUploadUserControl();

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void buttonFurtherOptions_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog on the same form object and disposes it after it closes.
            using (var furtherFormOptionsForm = new FurtherFormOptionsForm())
            {
                furtherFormOptionsForm.Initialize(_form);
                furtherFormOptionsForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Both this handler and the edit-value handler below write the combo box text into the
        /// form, whether an address is picked from the list or typed.
        /// </summary>
        private void emailComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _form.EMailAddress = emailComboBox.Text;
            notifyNeedUpdateUI();
        }

        private void subjectTextBox_EditValueChanged(object sender, EventArgs e)
        {
            _form.EMailSubject = subjectTextBox.Text;
            notifyNeedUpdateUI();
        }

        private void buttonAddFieldTextBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Text, false);
        }

        private void buttonAddFieldTextBoxMultiLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Text, true);
        }

        private void buttonAddFieldListBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.List, false);
        }

        private void buttonAddFieldRadioButtons_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.RadioButton, false);
        }

        private void buttonAddFieldCheckBoxes_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.CheckBox, false);
        }

        private void buttonAddFieldDescriptionText_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Description, false);
        }

        /// <summary>
        /// This menu item creates a Hidden element.
        /// </summary>
        private void buttonAddFieldAdditionalText_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Hidden, false);
        }

        private void buttonAddFieldSeparator_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Separator, false);
        }

        private void buttonAddFieldFileUpload_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.FileUpload, false);
        }

        /// <summary>
        /// Separators and descriptions get a default name. The order position is the current item
        /// count, so the element goes at the end: with 4 items it gets position 4 and list index 4.
        /// It is stored before it joins the list, and selecting it runs the selection handler,
        /// which saves the previous element and opens the editor for the new one.
        /// </summary>
        private void addNewElement(FormAssetElementType type, bool multiLine)
        {
            var element = new WebFormAssetElement(_form) {ElementType = type, IsMultiLine = multiLine};
            switch (type)
            {
                case FormAssetElementType.Separator:
                    element.Name = "—————————";
                    break;
                case FormAssetElementType.Description:
                    element.Name = Resources.Str_UIAssets_DescriptionText;
                    break;
            }

            element.OrderPosition = elementsListBox.Items.Count;
            element.Store();

            elementsListBox.SelectedIndex = elementsListBox.Items.Add(new ElementWrapper(element));
        }

        /// <summary>
        /// Asks for confirmation with No as the default. On Yes it deletes the selected element,
        /// drops the saved reference, refills the list from _form.Elements and leaves nothing
        /// selected. It expects a selection, which the enabled Delete button ensures.
        /// </summary>
        private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(new MyMessageBoxInformation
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
                var selectedElement = (ElementWrapper) elementsListBox.SelectedItem;
                selectedElement.Element.Delete();
                _previousFormElement = null;
                fillElementList();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Positions are brought into order before and after the move, and the selection follows
        /// the item: with index 3 selected, the item moves to index 2 and index 2 is selected. The
        /// flag keeps the editor from being saved or rebuilt in between.
        /// </summary>
        private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null,
                ZetaAsync.AsynchronousMode.Unattended);

            int selectedIndex = elementsListBox.SelectedIndex;
            elementsListBox.MoveItemUpByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = selectedIndex - 1;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null,
                ZetaAsync.AsynchronousMode.Unattended);

            PerformUpdateUI();
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Mirror of moving up: with index 1 selected, the item goes to index 2 and index 2 is
        /// selected.
        /// </summary>
        private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null,
                ZetaAsync.AsynchronousMode.Unattended);

            int selectedIndex = elementsListBox.SelectedIndex;
            elementsListBox.MoveItemDownByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = selectedIndex + 1;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null,
                ZetaAsync.AsynchronousMode.Unattended); 
            
            PerformUpdateUI();
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Runs the base step first and then stores the selected element from the editor, so edits
        /// not yet saved by a selection change are kept.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var selectedElement = elementsListBox.SelectedItem as ElementWrapper;
            if (selectedElement != null)
            {
                saveFormElement(selectedElement);
            }
        }
        private void emailComboBox_EditValueChanged(object sender, EventArgs e)
        {
            _form.EMailAddress = emailComboBox.Text;
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Gives the subject box focus and then selects it.
        /// </summary>
        public void SetFocusToSubject()
        {
            subjectTextBox.Focus();
            subjectTextBox.Select();
        }

        #endregion
    }
}
