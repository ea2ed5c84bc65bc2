/*
 * Reads and writes a combo box selection as the key of its ShopOptionValueDropDownValue item,
 * matching a stored string to item keys.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using static ZetaLongPaths.ZlpExtensions;

namespace NorvoFen.Main.Shop.Settings
{
    /// <summary>
    /// ger: Hilfsklasse für die Shopeinstellungen-Ansicht.
    /// </summary>
    public static class ShopSettingsViewHelper
    {
        public static string GetSelectedValue(MyComboBoxEdit comboBox)
        {
            // A null selection gives a null key, while an item of another type makes this cast
            // throw.
            var value = (ShopOptionValueDropDownValue)comboBox.SelectedItem;

            return value?.Key;
        }

        public static void SetSelectedValue(MyComboBoxEdit comboBox, string value, string fallBackValue)
        {
            // An empty value takes the fallback; if that is null too, an empty string is matched
            // after trimming.
            if (string.IsNullOrEmpty(value)) value = fallBackValue;

            value = (value ?? string.Empty).Trim();

            foreach (ShopOptionValueDropDownValue item in comboBox.Properties.Items)
            {
                // The first matching item wins.
                if (value.EqualsNoCase(item.Key))
                {
                    comboBox.SelectedItem = item;

                    return;
                }
            }

            // When no key matches, the selection is cleared rather than left on an earlier item.
            comboBox.SelectedIndex = -1;
        }
    }
}
