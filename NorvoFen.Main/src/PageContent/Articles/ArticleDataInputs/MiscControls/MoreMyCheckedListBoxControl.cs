using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
    /// <summary>The checked list of an article field; checking or unchecking an item is a change of the value.</summary>
    public class MoreMyCheckedListBoxControl : MyCheckedListBoxControl
    {
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        public MoreMyCheckedListBoxControl()
        {
            ItemCheck += (_, __) =>
            {
                EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            };
        }
    }
}
