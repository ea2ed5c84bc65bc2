/*
 * Extension methods that load every TabularDataColumnType into a combo box as
 * description-and-value pairs, select an entry by value, and read the selected value back.
 * SelectType and GetSelectedType cast items to MyTuple<string, TabularDataColumnType>, so they
 * expect a box filled by FillElementTypes.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using MoreLinq;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
#pragma warning disable 1591

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements {
    public static class TabularDataElementHelper {

        public static ComboBoxEdit FillElementTypes(this ComboBoxEdit comboBox) {
            comboBox.Properties.Items.Clear();
            // Items are cleared first so a refill does not duplicate entries. Entries follow
            // Enum.GetValues order.
            Enum.GetValues(typeof(TabularDataColumnType)).Cast<TabularDataColumnType>().ForEach(v =>
             comboBox.Properties.Items.Add(new MyTuple<string, TabularDataColumnType>(StringHelper.GetEnumDescription(v, true), v)));
            return comboBox;
        }
        public static ComboBoxEdit SelectType(this ComboBoxEdit comboBox, TabularDataColumnType type) {
            foreach (var item in comboBox.Properties.Items) {
                var tuple = (MyTuple<string, TabularDataColumnType>)item;
                if (tuple.Item2 == type) {
                    comboBox.SelectedItem = item;
                    return comboBox;
                }
            }
            // If no item holds the type, the current selection stays unchanged.
            return comboBox;
        }

        public static TabularDataColumnType? GetSelectedType(this ComboBoxEdit comboBox) {
            var item = (MyTuple<string, TabularDataColumnType>)comboBox.SelectedItem;
            // Null when nothing is selected.
            return item?.Item2;
        }
    }
}
