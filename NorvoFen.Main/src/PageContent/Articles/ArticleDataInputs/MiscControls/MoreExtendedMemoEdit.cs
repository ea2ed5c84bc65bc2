/*
 * Adapts the skinned memo edit to the field value contract, with its text as the value. Each
 * edit-value change raises only the live event; the committed one waits until the control is
 * validated, so an editing session gives many live reports but one final one.
 */
using System;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>The multi-line text field of an article field; reports like <see cref="MoreExtendedTextBox"/>.</summary>
    public class MoreExtendedMemoEdit : MyMemoEdit, IGetSetValue
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>The grey text shown while the field is empty.</summary>
        public string CueText
        {
            get => Properties.NullValuePrompt;
            set
            {
                Properties.NullValuePrompt = value;
                // Also shows the prompt for an empty string, not only for a null value, so a
                // cleared field still shows it.
                Properties.NullValuePromptShowForEmptyValue = true;
            }
        }

        public object ControlValue
        {
            get => Text;
            // Non-null values are converted with the current culture, so a decimal 1.5 may come
            // out as "1,5".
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
