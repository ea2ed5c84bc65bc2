/*
 * Lets the user pick one member of an enum type from a fixed list. FillList loads the enabled
 * members, with an optional empty first entry, and remembers that choice for SetValue. GetValue
 * and SetValue convert between the selected item and a nullable enum, so FillList must run first.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Shop.PaymentMethods
{
    public class EnumComboBox : MyComboBoxEdit
    {
        private bool _allowNone;

        public EnumComboBox()
        {
            // Outside the designer, shows up to 20 rows and blocks typing, so values come only
            // from the list.
            if (!DesignModeHelper.IsDesignMode)
            {
                Properties.DropDownRows = 20;
                Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
        }

        public void FillList<T>(bool allowNone = false) where T : struct
        {
            if (!typeof(T).IsEnum)
                throw new ZpMainException("Typ muss Enum sein.");

            // Kept so that SetValue with null knows whether index 0 holds the empty entry.
            _allowNone = allowNone;

            Properties.Items.Clear();
            if (allowNone)
                Properties.Items.Add(null);

            foreach (Enum e in Enum.GetValues( typeof(T)))
            {
                // Disabled members get no item, so a later SetValue with such a member finds no
                // match.
                if (e.IsDisabled())
                    continue;
                Properties.Items.Add(new DescriptionEnabledEnumInComboBox(e));
            }
        }

        public T? GetValue<T>() where T : struct
        {
            if (!typeof(T).IsEnum)
                throw new ZpMainException("Typ muss Enum sein.");

            return (this.SelectedItem as DescriptionEnabledEnumInComboBox)?.Value as T?;
        }

        public void SetValue<T>(T value) where T : struct
        {
            SetValue( new T?(value));
        }

        public void SetValue<T>( T? value) where T : struct
        {
            if (!typeof(T).IsEnum)
                throw new ZpMainException("Typ muss Enum sein.");

            if (!value.HasValue)
            {
                // Null selects the empty entry at index 0 if FillList added one; otherwise it
                // clears the selection.
                SelectedIndex = _allowNone && Properties.Items.Count > 0 ? 0 : -1;
                return;
            }

            foreach (var item in Properties.Items.Cast<object>().Where(o => o != null)
                .Cast<DescriptionEnabledEnumInComboBox>())
            {
                Enum val = (Enum) (object) value.GetValueOrDefault();
                Enum itemValue = item.Value;
                // Boxed enums are equal only when both type and value match; if no item matches,
                // the current selection stays as it was.
                if (!object.Equals(val, itemValue))
                    continue;
                this.SelectedItem = item;
                break;
            }
        }
    }
}
