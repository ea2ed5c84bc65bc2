/*
 * Builds a form-field editor as a column of label-and-input rows, and the subclasses below differ
 * only in which rows they ask for. Initialize binds a model and copies its values into whichever
 * inputs exist. FillControlsToItem writes those values back into that model, while IsValidToStore
 * writes them into a clone and asks the validator. Edits to the name, the required box and the
 * value memo raise NeedUpdatUI, and the name also goes straight into the element. Initialize must
 * come first, because both other calls read Element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements
{
    /// <summary>
    /// The editor of a form field, laid out like <see cref="FormElementEditFileUploadUserControl"/>:
    /// a label and an input a row. Each kind of field shows the rows it has (name, required, default
    /// value, value text).
    /// </summary>
    public class FormElementEditUserControlBase : DevExpressXtraUserControlBase, IFormElementControl
    {
        /// <summary>
        /// Labels span columns 0 to 79 and inputs start at 88, which leaves an 8-pixel gap between
        /// them.
        /// </summary>
        private const int LabelWidth = 80;
        private const int InputLeft = 88;

        private readonly MyTextEdit _nameTextBox;
        private readonly MyCheckEdit _requiredCheckBox;
        private readonly MyTextEdit _defaultValueTextBox;
        private readonly MyMemoEdit _valueMemoEdit;
        /// <summary>
        /// Top of the next row. Each addRow moves it down by the input's height plus 7, and the
        /// required box moves it by a fixed 30.
        /// </summary>
        private int _nextTop;

        /// <summary>
        /// Rows are added in a fixed order (name, required, default value, value), so a row a kind
        /// lacks simply takes no space. A null valueLabel leaves out the value memo.
        /// </summary>
        protected FormElementEditUserControlBase(bool hasName, bool hasRequired, bool hasDefaultValue, string valueLabel)
        {
            BackColor = Color.FromArgb(250, 250, 250);
            Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            // As wide first as its inputs end: an anchored input keeps its distance from the edge of this width, not of the default 150.
            Width = InputLeft + 195;

            if (hasName)
            {
                _nameTextBox = addRow("Bezeichnung:", new MyTextEdit { CueText = "Name" });
                _nameTextBox.EditValueChanged += (_, __) =>
                {
                    // As in the file upload editor, the name goes into the element at once.
                    if (Element != null) Element.Name = _nameTextBox.Text.Trim();
                    notifyNeedUpdateUI();
                };
            }

            if (hasRequired)
            {
                // Placed by hand rather than through addRow, so it has no label on the left, keeps
                // a fixed width of 200 and does not stretch with the control.
                _requiredCheckBox = new MyCheckEdit { Left = InputLeft, Top = _nextTop, Width = 200 };
                _requiredCheckBox.Properties.Caption = "Eingabe erforderlich";
                _requiredCheckBox.CheckedChanged += (_, __) => notifyNeedUpdateUI();
                Controls.Add(_requiredCheckBox);
                _nextTop += 30;
            }

            if (hasDefaultValue)
            {
                _defaultValueTextBox = addRow("Vorgabe:", new MyTextEdit());
            }

            if (valueLabel != null)
            {
                _valueMemoEdit = addRow(valueLabel, new MyMemoEdit { Height = 90 });
                _valueMemoEdit.EditValueChanged += (_, __) => notifyNeedUpdateUI();
            }
        }

        /// <summary>
        /// Null until Initialize runs. FillControlsToItem and IsValidToStore use it without a null
        /// check, so Initialize must be called before them.
        /// </summary>
        public HtmlFormElementModel Element { get; private set; }

        public event EventHandler NeedUpdatUI;

        /// <summary>
        /// Implemented explicitly, so callers reach it only through IFormElementControl. Element is
        /// set before the texts so that the name handler writes into this element if it fires while
        /// the values load.
        /// </summary>
        void IFormElementControl.Initialize(WebArticle article, HtmlFormElementModel element)
        {
            Element = element;
            if (_nameTextBox != null) _nameTextBox.Text = element.Name;
            if (_requiredCheckBox != null) _requiredCheckBox.Checked = element.IsRequired;
            if (_defaultValueTextBox != null) _defaultValueTextBox.Text = element.DefaultValue;
            if (_valueMemoEdit != null) _valueMemoEdit.Text = element.Value;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            coreFillControlsToItem(Element);
        }

        /// <summary>
        /// The required flag, default value and value text reach only the clone, so a failed check
        /// leaves them unchanged in Element. The name, though, has already reached Element through
        /// the edit handler.
        /// </summary>
        public bool IsValidToStore()
        {
            var element = Element.Clone();
            coreFillControlsToItem(element);
            return HtmlFormElementValidator.IsValid(element);
        }

        /// <summary>
        /// Writes only the inputs that exist, so a kind without a row keeps that stored value. The
        /// name is trimmed, as in the live handler, but the default value and value text are stored
        /// as typed.
        /// </summary>
        private void coreFillControlsToItem(HtmlFormElementModel element)
        {
            if (_nameTextBox != null) element.Name = _nameTextBox.Text.Trim();
            if (_requiredCheckBox != null) element.IsRequired = _requiredCheckBox.Checked;
            if (_defaultValueTextBox != null) element.DefaultValue = _defaultValueTextBox.Text;
            if (_valueMemoEdit != null) element.Value = _valueMemoEdit.Text;
        }

        /// <summary>
        /// The label sits 5 pixels below the row top to line up with the input's text. The row's
        /// height comes from the input: a memo of height 90 moves the next row down by 97.
        /// </summary>
        private T addRow<T>(string label, T input) where T : Control
        {
            Controls.Add(new MyLabelControl { Text = label, Left = 0, Top = _nextTop + 5, Width = LabelWidth });
            input.Left = InputLeft;
            input.Top = _nextTop;
            input.Width = 195;
            input.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(input);
            _nextTop += input.Height + 7;
            return input;
        }

        private void notifyNeedUpdateUI()
        {
            NeedUpdatUI?.Invoke(this, EventArgs.Empty);
        }
    }

    public class FormElementEditTextSingleLineUserControl : FormElementEditUserControlBase
    {
        /// <summary>
        /// The single-line and multi-line editors pass the same arguments, so they differ only in
        /// their type.
        /// </summary>
        public FormElementEditTextSingleLineUserControl() : base(true, true, true, null) { }
    }

    public class FormElementEditTextMultiLineUserControl : FormElementEditUserControlBase
    {
        public FormElementEditTextMultiLineUserControl() : base(true, true, true, null) { }
    }

    /// <summary>The options of the radio buttons are its value, one a line.</summary>
    public class FormElementEditRadioButtonUserControl : FormElementEditUserControlBase
    {
        public FormElementEditRadioButtonUserControl() : base(true, true, true, "Optionen:") { }
    }

    public class FormElementEditCheckBoxUserControl : FormElementEditUserControlBase
    {
        /// <summary>
        /// A check box gets no default value row.
        /// </summary>
        public FormElementEditCheckBoxUserControl() : base(true, true, false, null) { }
    }

    /// <summary>A hidden field sends its value unseen.</summary>
    public class FormElementEditHiddenUserControl : FormElementEditUserControlBase
    {
        public FormElementEditHiddenUserControl() : base(true, false, false, "Wert:") { }
    }

    /// <summary>A description is its text.</summary>
    public class FormElementEditDescriptionUserControl : FormElementEditUserControlBase
    {
        /// <summary>
        /// Has neither a name row nor a required row, so only the text memo is shown.
        /// </summary>
        public FormElementEditDescriptionUserControl() : base(false, false, false, "Text:") { }
    }

    /// <summary>A separator has nothing to set.</summary>
    public class FormElementEditSeparatorUserControl : FormElementEditUserControlBase
    {
        public FormElementEditSeparatorUserControl() : base(false, false, false, null) { }
    }
}
