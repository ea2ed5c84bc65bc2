/*
 * Adapts the skinned date edit to the field value contract as a nullable date. Reads give the
 * control's DateTime only while EditValue holds one, else null; each edit-value change raises the
 * live and then the committed event, so a picked date is final at once.
 */
using System;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>The date field of an article field; its value is the date, or null while the field is empty.</summary>
    public class MoreExtendedDateTimePicker : MyDateEdit, IGetSetValue
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            get => EditValue is DateTime ? DateTime : null;
            // Null or a blank string clears the field; other input goes through Convert.ToDateTime
            // with invariant culture rules, and text it cannot parse throws.
            set => EditValue = value == null || value is string s && string.IsNullOrWhiteSpace(s)
                ? null
                : Convert.ToDateTime(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }
    }
}
