/*
 * Lets a DevExpress combo box hold name/value pairs as MyTuple<string, string> items, with helpers
 * to add a pair, read the selected value and select by value.
 */
namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.ImageAlbum
{
	using System;
	using System.Linq;


	using DevExpress.XtraEditors;

	using EltaTor.Common.Collections;

	public static class ComboPairExtensions
	{
		public static int AddPairValue(this ComboBoxEdit comboBox, string name, string value)
		{
			// An empty value falls back to the name, so a pair added as ("Fade", null) stores
			// "Fade" as both.
			if (string.IsNullOrEmpty(value))
			{
				value = name;
			}

			return comboBox.Properties.Items.Add(new MyTuple<string, string>(name, value));
		}

		public static string ReadSelectedPairValue(this ComboBoxEdit comboBox)
		{
			var pair = comboBox.SelectedItem;

			// Items must be MyTuple<string, string>; no selection gives null.
			return pair != null ? ((MyTuple<string, string>)pair).Item2 : null;
		}

		public static void SelectByPairValue(this ComboBoxEdit comboBoxEdit, string value)
		{
			// A blank value selects the first item when the list is non-empty; otherwise the first
			// item whose value matches ignoring case is selected, and no match leaves the
			// selection unchanged.
			if (string.IsNullOrWhiteSpace(value))
			{
				if (comboBoxEdit.Properties.Items.Count > 0)
				{
					comboBoxEdit.SelectedIndex = 0;
				}
			}
			else
			{
				foreach (var item in comboBoxEdit.Properties.Items.Cast<MyTuple<string, string>>().Where(item => string.Equals(item.Item2, value, StringComparison.InvariantCultureIgnoreCase)))
				{
					comboBoxEdit.SelectedItem = item;
					break;
				}
			}
		}
	}
}
