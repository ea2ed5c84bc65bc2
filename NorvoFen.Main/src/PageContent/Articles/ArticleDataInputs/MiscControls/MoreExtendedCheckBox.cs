/*
 * Adapts the skinned check edit to the article field value contract, with the checked state as the
 * untyped value. Every edit-value change raises the live event and then the committed one, so a
 * toggle is final at once, with no wait for leaving the control.
 */
using System;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>The check box of an article field; a click is a change of the value.</summary>
    public class MoreExtendedCheckBox : MyCheckEdit, IGetSetValue
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            get => Checked;
            // Incoming values of any type pass through ConvertHelper.ToBoolean first.
            set => Checked = ConvertHelper.ToBoolean(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }
    }
}
