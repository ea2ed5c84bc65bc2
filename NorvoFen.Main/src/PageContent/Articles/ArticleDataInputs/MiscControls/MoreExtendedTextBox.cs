using System;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>
    /// The single-line text field of an article field: each change of the text is reported live,
    /// leaving the field reports the value as changed.
    /// </summary>
    public class MoreExtendedTextBox : MyTextEdit, IGetSetValue
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            get => Text;
            set => Text = value == null ? null : Convert.ToString(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }
    }
}
