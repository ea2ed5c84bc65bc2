using System;
using System.Linq;
using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>
    /// The drop-down list of an article field. Its items are (text, value) pairs; the field's value is
    /// the value of the chosen item. With a reset value, choosing it again clears back to the default.
    /// </summary>
    public class MoreExtendedComboBoxNew : MyComboBoxEdit, IGetSetValue
    {
        private object _resetValue;
        private bool _allowReset;

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public object ControlValue
        {
            get => (SelectedItem as MyTuple<string, string>)?.Item2 ?? SelectedItem;
            set
            {
                var text = value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                SelectedItem = Properties.Items.Cast<object>().FirstOrDefault(i =>
                    i is MyTuple<string, string> t ? t.Item2 == text : Equals(Convert.ToString(i), text));
            }
        }

        /// <summary>Lets the user go back to <paramref name="resetValue"/> (the field's default) with the Delete key.</summary>
        public void SetAllowReset(object resetValue)
        {
            _resetValue = resetValue;
            _allowReset = true;
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (_allowReset && e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                ControlValue = _resetValue;
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }
    }
}
