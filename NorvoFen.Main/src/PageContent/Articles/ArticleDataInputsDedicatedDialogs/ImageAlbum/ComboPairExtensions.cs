/*
 * Stores name/value pairs as MyTuple items in a DevExpress ComboBoxEdit, reads the selected item's
 * Item2 back, and selects an item by comparing Item2 through EqualsNoCase. Reading and selecting
 * cast every item to MyTuple, so items must be added through AddPairValue.
 */
using System.Linq;
using EltaTor.Common.Collections;
using ZetaLongPaths;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    public static class ComboPairExtensions
    {
        // Add (Name, Value)
        public static int AddPairValue(this DevExpress.XtraEditors.ComboBoxEdit comboBox, string name, string value)
        {
            // A null or empty value falls back to the name, so a name-only entry can still be
            // selected by its name.
            if (string.IsNullOrEmpty(value))
                value = name;

            return comboBox.Properties.Items.Add(new MyTuple<string, string>(name, value));
        }

        // Kein DataMember-Zwang:
        public static string ReadSelectedPairValue(this DevExpress.XtraEditors.ComboBoxEdit comboBox)
        {
            object selObj = comboBox.SelectedItem;
            // A null selection casts to null and yields null; a non-tuple item throws here.
            var sel = (MyTuple<string, string>)selObj;
            return (sel != null) ? sel.Item2 : null;
        }

        public static void SelectByPairValue(this DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                // With an empty list, a blank value leaves the selection unchanged.
                if (comboBoxEdit.Properties.Items.Count > 0)
                {
                    comboBoxEdit.SelectedIndex = 0;
                }
            }
            else
            {
                foreach (MyTuple<string, string> item in comboBoxEdit.Properties.Items.Cast<MyTuple<string, string>>().Where(item => item.Item2.EqualsNoCase(value)))
                {
                    // The first match wins; if nothing matches, the current selection stays.
                    comboBoxEdit.SelectedItem = item;
                    break;
                }
            }
        }
    }
}
