/*
 * Extension methods that keep name/value pairs as tuple items in a combo box: adding a pair,
 * reading the value half of the selected item, and selecting an item by that value.
 */
using DevExpress.XtraEditors;
using System.Linq;
using ZetaLongPaths;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
	public static class ComboPairExtensions
	{
		public static int AddPairValue(this ComboBoxEdit comboBox,  string name, string value)
		{
			// A missing value falls back to the name, so a name-only pair can still be matched by
			// value.
			if (string.IsNullOrEmpty(value)) value = name;
			return comboBox.Properties.Items.Add(new EltaTor.Common.Collections.MyTuple<string, string>(name, value));
		}

		public static string ReadSelectedPairValue(this ComboBoxEdit comboBox)
		{
			var selectedItem = comboBox.SelectedItem;
			// With nothing selected the cast yields null, and the method returns null.
			var selectedItemField = (EltaTor.Common.Collections.MyTuple<string, string>)selectedItem;
			return selectedItemField?.Item2;
		}

		public static void SelectByPairValue(this ComboBoxEdit comboBoxEdit, string value)
		{
			// A blank value selects the first item; with an empty list it falls through and
			// matches nothing.
			if (string.IsNullOrWhiteSpace(value) && comboBoxEdit.Properties.Items.Count > 0)
			{
				comboBoxEdit.SelectedIndex = 0;
				return;
			}

			var items = comboBoxEdit.Properties.Items.Cast<EltaTor.Common.Collections.MyTuple<string, string>>();
			var matchedItems = items.Where(item => item.Item2.EqualsNoCase(value));
			// The break keeps only the first case-insensitive match; with no match the current
			// selection stays as it was.
			foreach (var matchedItem in matchedItems)
			{
				comboBoxEdit.SelectedItem = matchedItem;
				break;
			}
		}
	}
}
