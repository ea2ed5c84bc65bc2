/*
 * Edits the HTML form stored in an article: its list of form elements, a recipient email address
 * and a subject. Initialize loads the form model and the element models from the article's values
 * through HtmlFormController. Selecting a list item first writes the previous element's editor
 * back into its model, then shows a type-specific editor control bound to the newly selected
 * element. FillControlsToItem writes the model and every element back in list order. Initialize
 * must run before any other member, because _article and Model are set only there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Tools;
using ZetaAsync;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Specialized.MessageBox;

// ReSharper disable UseStringInterpolation

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    public partial class HtmlFormEditUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Article whose Values hold the form model and element list; set in Initialize and passed
        /// to each element editor.
        /// </summary>
        private WebArticle _article;

        /// <summary>
        /// The one editor for the selected element, placed over the placeholder label; null until
        /// the first selection, then kept or replaced in checkShowHideDetails.
        /// </summary>
        private Control _elementEditControl;
        /// <summary>
        /// List item for one form element. StoreOrderPosition is empty, so nothing is written here;
        /// the saved order of elements is the order of items in the list, which FillControlsToItem
        /// writes out.
        /// </summary>
        private class ElementWrapper : IOrderPosition
        {
            public ElementWrapper(HtmlFormElementModel element, int orderPosition)
            {
                Element = element;
                ((IOrderPosition) this).OrderPosition = orderPosition;
            }

            public HtmlFormElementModel Element { get; }

            int IOrderPosition.OrderPosition { get; set; }

            void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
            {
            }

            /// <summary>
            /// List text is the element name. An empty or null name gives a resource format filled
            /// with the type's enum description, and a null Element gives a fixed resource text.
            /// </summary>
            public override string ToString()
            {
                if (Element == null)
                {
                    return Resources.ElementWrapperEmpty;
                }
                else
                {
                    if (String.IsNullOrEmpty(Element.Name))
                    {
                        return String.Format(Resources.ElementWrapperEmptyName,
                            Element.Type.GetEnumDescription(true));
                    }
                    return Element.Name;
                }
            }
        }

        /// <summary>
        /// Set while moving items up or down, so the selection change caused by the move neither
        /// saves nor rebuilds the editor; the same element stays selected.
        /// </summary>
        private bool _ignoreSelectionChange = false;
        /// <summary>
        /// Set while the list is refilled, so Clear, Add and ClearSelection do not trigger a save
        /// or an editor switch.
        /// </summary>
        private bool _insideFillElementList = false;
        /// <summary>
        /// Item selected before the current selection change; when non-null, the editor holds edits
        /// that must be written back before switching.
        /// </summary>
        private ElementWrapper _previousFormElement;

        public HtmlFormEditUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: the open editor (if any), then every
        /// other element, then the trimmed email address, then a non-blank subject.
        /// </summary>
        public bool IsValidToStore()
        {
            var result = (_elementEditControl == null) || ((IFormElementControl)_elementEditControl).IsValidToStore();

            result = result && areAllElementsValid();

            result = result && emailComboBox.Text.Trim().IsValidEMailAddress();

            result = result && !String.IsNullOrWhiteSpace(subjectTextBox.Text);

            return result;
        }

        private bool areAllElementsValid()
        {
            for (var i = 0; i < elementsListBox.ItemCount; i++)
            {
                // The selected item is skipped because its pending edits live in the editor
                // control, which IsValidToStore already checked.
                if (i != elementsListBox.SelectedIndex)
                {
                    var wrapper = (ElementWrapper) elementsListBox.Items[i];

                    if (isElementValid(wrapper.Element) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool isElementValid(HtmlFormElementModel element)
        {
            return HtmlFormElementValidator.IsValid(element);
        }

        public event EventHandler NeedUpdatUI;

        /// <summary>
        /// The handler is copied to a local before the null test, so an unsubscribe between the
        /// test and the call cannot cause a null call; the local UI refresh runs whether or not
        /// anyone listens.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            var evt = NeedUpdatUI;
            if (evt != null)
            {
                evt(this, EventArgs.Empty);
            }

            PerformUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing runs in the designer or while the application is exiting, and UuiController
            // may decline a given request.
            if (!DesignMode && !MainHost.Instance.IsExiting)
            {
                if (!UuiController.ShouldProcess(information))
                {
                    return;
                }

                base.DoUpdateUI(information);

                // Delete needs a selection, up needs index > 0 and down needs an index below the
                // last; with 3 items and index 2, up is enabled and down is not.
                buttonDelete.Enabled = elementsListBox.SelectedItem != null;
                buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex > 0;
                buttonMoveDown.Enabled = elementsListBox.SelectedItem != null &&
                                         elementsListBox.SelectedIndex < elementsListBox.Items.Count - 1;

                if (elementsListBox.SelectedItem is ElementWrapper item)
                {
                    // Stores the selected wrapper again at its own index so the list picks up its
                    // current text, such as a name just typed into the editor.
                    elementsListBox.SetItemValue(item, elementsListBox.SelectedIndex);
                }
            }
        }

        public void Initialize(WebArticle article)
        {
            _article = article;

            // Model must be set before the text boxes are filled below, because their
            // EditValueChanged handlers write the trimmed text back into Model.
            Model = HtmlFormController.GetModelFromArticle(_article.Values);

            fillElementList();

            emailComboBox.Text = Model.EmailAddress;
            subjectTextBox.Text = Model.EmailSubject;

            // The options drop-down holds one FieldOptionsControl at Controls[0], which
            // saveFormElement and checkShowHideDetails cast and read there.
            var control = new FieldOptionsControl();
            control.Dock = DockStyle.Fill;

            fieldOptionsDropDownContainer.Size = control.Size;
            fieldOptionsDropDownContainer.Controls.Add(control);
        }

        public HtmlFormModel Model { get; private set; }

        /// <summary>
        /// Rebuilds the list from the article, giving positions 0, 1, 2 … in stored order; a null
        /// model array leaves the list empty, and the cleared selection leaves no editor showing.
        /// </summary>
        private void fillElementList()
        {
            _insideFillElementList = true;
            try
            {
                elementsListBox.Items.Clear();

                var models = HtmlFormController.GetModelsFromArticle(_article.Values);
                if (models != null)
                {
                    int orderPos = 0;
                    foreach (var model in models)
                    {
                        elementsListBox.Items.Add(new ElementWrapper(model, orderPos++));
                    }
                }
                elementsListBox.ClearSelection();
            }
            finally
            {
                _insideFillElementList = false;
            }
        }

        /// <summary>
        /// ElementCount is taken from the list, and the form model is stored before the selected
        /// element's editor is flushed. After that, all elements are written in their list order.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            Model.ElementCount = elementsListBox.ItemCount;

            HtmlFormController.PutModelToArticle(_article.Values, Model);

            // Only a selected item has an open editor whose unsaved edits must go into its model
            // before the elements are written.
            if (elementsListBox.SelectedItem is ElementWrapper)
            {
                saveFormElement();
            }

            var models = elementsListBox.Items.Cast<ElementWrapper>()
                .Select(w => w.Element)
                .ToArray();

            HtmlFormController.PutModelsToArticle(_article.Values, models);
        }

        /// <summary>
        /// Needs _elementEditControl to be non-null and bound to the element being saved. It copies
        /// the editor fields into that element, then copies the attributes from the options
        /// control.
        /// </summary>
        private void saveFormElement()
        {
            var editElementControl = ((IFormElementControl) _elementEditControl);

            editElementControl.FillControlsToItem();

            editElementControl.Element.Attributes =
                ((FieldOptionsControl) fieldOptionsDropDownContainer.Controls[0]).Attributes;
        }

        /// <summary>
        /// With no selection, the placeholder shows and the editor hides. With a selection, an
        /// editor of the right kind is put in the placeholder's bounds and tab slot and bound to
        /// the element, and the options control gets that element's attributes.
        /// </summary>
        private void checkShowHideDetails()
        {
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

                var wrapper = (ElementWrapper) elementsListBox.SelectedItem;

                // A new editor is built when none exists or when the element's type or IsMultiLine
                // differs; otherwise the existing one is simply re-initialized with the new
                // element.
                if ((_elementEditControl == null) ||
                    (((IFormElementControl) _elementEditControl).Element.Type != wrapper.Element.Type) ||
                    (((IFormElementControl) _elementEditControl).Element.IsMultiLine !=
                     wrapper.Element.IsMultiLine))
                {
                    var oldControl = _elementEditControl;

                    _elementEditControl = createElement();
                    _elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
                    _elementEditControl.Left = noElementPlaceholderLabel.Left;
                    _elementEditControl.Top = noElementPlaceholderLabel.Top;
                    _elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
                    _elementEditControl.Width = noElementPlaceholderLabel.Width;
                    _elementEditControl.Height = noElementPlaceholderLabel.Height;

                    // The new editor is added before the old one is removed and disposed.
                    noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);
                    if (oldControl != null)
                    {
                        noElementPlaceholderLabel.Parent.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }

                    ((IFormElementControl) _elementEditControl).NeedUpdatUI +=
                        (a, b) => { notifyNeedUpdateUI(); };
                }

                _elementEditControl.Visible = true;

                ((IFormElementControl) _elementEditControl).Initialize(_article,
                    wrapper.Element);

                ((FieldOptionsControl) fieldOptionsDropDownContainer.Controls[0]).Attributes =
                    wrapper.Element.Attributes;
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Chooses the editor class from the selected element's type; a type not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Control createElement()
        {
            var wrapper = (ElementWrapper) elementsListBox.SelectedItem;

            switch (wrapper.Element.Type)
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

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreSelectionChange && !_insideFillElementList)
            {
                // The old element is saved before anything switches, because the editor still
                // holds its values; after that the new selection is recorded, the editor is
                // rebuilt and listeners are told.
                if (_previousFormElement != null)
                {
                    saveFormElement();
                }
                _previousFormElement = elementsListBox.SelectedItem as ElementWrapper;

                checkShowHideDetails();

                notifyNeedUpdateUI();
            }
        }

        private void subjectTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // The subject is stored trimmed, and validation looks at the text box, not the model.
            Model.EmailSubject = subjectTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        private void buttonAddFieldTextBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.TextSingleLine, false);
        }

        private void buttonAddFieldTextBoxMultiLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This is the only add button that sets IsMultiLine to true.
            addNewElement(HtmlFormElementType.TextMultiLine, true);
        }

        private void buttonAddFieldListBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.List, false);
        }

        private void buttonAddFieldRadioButtons_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.RadioButton, false);
        }

        private void buttonAddFieldCheckBoxes_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.CheckBox, false);
        }

        private void buttonAddFieldDescriptionText_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.Description, false);
        }

        private void buttonAddFieldAdditionalText_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.Hidden, false);
        }

        private void buttonAddFieldSeparator_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.Separator, false);
        }

        private void buttonAddFieldFileUpload_ItemClick(object sender, ItemClickEventArgs e)
        {
            addNewElement(HtmlFormElementType.FileUpload, false);
        }

        /// <summary>
        /// The new element goes at the end with position equal to the old count. Assigning
        /// SelectedIndex fires the selection handler, which saves the previous element and opens an
        /// editor for the new one.
        /// </summary>
        private void addNewElement(HtmlFormElementType type, bool multiLine)
        {
            var model = new HtmlFormElementModel()
            {
                Type = type,
                IsMultiLine = multiLine
            };

            // Description and separator elements get a starting name, so the list shows readable
            // text instead of the empty-name format.
            if (type == HtmlFormElementType.Description)
            {
                model.Name = Resources.Str_UIAssets_DescriptionText;
            }
            else if (type == HtmlFormElementType.Separator)
            {
                model.Name = "—————————";
            }

            elementsListBox.SelectedIndex = elementsListBox.Items.Add(new ElementWrapper(model, elementsListBox.ItemCount));
        }

        /// <summary>
        /// Asks first, with No as the default button. On Yes the selected item leaves only the
        /// list; the article changes at the next FillControlsToItem.
        /// </summary>
        private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
        {
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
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
                elementsListBox.Items.RemoveAt(elementsListBox.SelectedIndex);
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Order positions are set synchronously before and after the move. With the selection at
        /// index 2, the item moves to 1 and the selection follows to 1.
        /// </summary>
        private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;

            elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.Synchronous);

            var selectedIndex = elementsListBox.SelectedIndex;
            elementsListBox.MoveItemUpByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = selectedIndex - 1;

            elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.Synchronous);

            PerformUpdateUI();
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Mirror of move up: with the selection at index 1, the item moves to 2 and the selection
        /// follows to 2.
        /// </summary>
        private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;

            elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.Synchronous);

            var selectedIndex = elementsListBox.SelectedIndex;
            elementsListBox.MoveItemDownByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex = selectedIndex + 1;

            elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.Synchronous);

            PerformUpdateUI();
            _ignoreSelectionChange = false;
        }

        private void emailComboBox_EditValueChanged(object sender, EventArgs e)
        {
            Model.EmailAddress = emailComboBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        private void fieldOptionsDropDownButton_ArrowButtonClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void fieldOptionsDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// IDs of zero or below do nothing. A matching ID selects that element; with no match, the
        /// first item is selected if the list has any. For example, ID 7 with elements 3, 7, 9
        /// selects index 1.
        /// </summary>
        public void SelectField(long formFieldID)
        {
            if (formFieldID <= 0)
                return;

            for (var i = 0; i < elementsListBox.ItemCount; i++)
            {
                var wrapper = (ElementWrapper) elementsListBox.Items[i];
                if (wrapper.Element.ID == formFieldID)
                {
                    elementsListBox.SelectedItem = wrapper;
                    return;
                }
            }

            if (elementsListBox.ItemCount > 0)
                elementsListBox.SelectedIndex = 0;
        }
    }
}
