/*
 * Adapts the skinned spin edit to the field value contract as a nullable decimal. Like the text
 * fields, each edit-value change raises only the live event, and the committed one comes when the
 * control is validated.
 */
using System;
using System.Globalization;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>The number field of an article field; its value is the number, or null while the field is empty.</summary>
    public class MoreExtendedNumericUpDown : MySpinEdit, IGetSetValue
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            // Emptiness is judged by the shown text, so blank or whitespace-only text reads as
            // null whatever Value holds.
            get => string.IsNullOrWhiteSpace(Text) ? null : Value;
            set
            {
                if (value == null || value is string s && string.IsNullOrWhiteSpace(s))
                {
                    EditValue = null;
                }
                else
                {
                    // Invariant culture reads the string "1.5" as one and a half on any locale;
                    // non-numeric text throws.
                    Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
            }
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
