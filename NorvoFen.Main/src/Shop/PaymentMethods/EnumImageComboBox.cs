/*
 * Works like the plain enum drop-down, but each item also carries an image, found by the member's
 * lowercase name in the editor's LargeImages collection. FillList builds the items and records
 * whether an empty first entry exists. SetValue uses that record for null and matches other values
 * against the item values. GetValue reads the selection back as a nullable enum.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;

namespace NorvoFen.Main.Shop.PaymentMethods
{
    public class EnumImageComboBox : MyImageComboBoxEdit
    {
        private bool _allowNone;

        public EnumImageComboBox()
        {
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

            _allowNone = allowNone;

            Properties.Items.Clear();
            if (allowNone)
                Properties.Items.Add(null);

            foreach (Enum e in Enum.GetValues(typeof(T)))
            {
                if (e.IsDisabled())
                    continue;
                // LargeImages must hold a DevExpress ImageCollection, or this cast throws for
                // every enabled member.
                DevExpress.Utils.ImageCollection images = (DevExpress.Utils.ImageCollection)Properties.LargeImages;
                // The lookup key is the member name in lower case, so a member named Invoice uses
                // the image stored under "invoice".
                int imageIndex = images.Images.IndexOf(images.Images[e.ToString().ToLower()]);
                Properties.Items.Add(new ImageComboBoxItem(e.GetEnumDescription(true), e, imageIndex));
            }
        }

        public T? GetValue<T>() where T : struct
        {
            if (!typeof(T).IsEnum)
                throw new ZpMainException("Typ muss Enum sein.");

            // Returns null when nothing is selected or the empty entry is selected. It also
            // returns null when the item's value belongs to another enum type, because the as-cast
            // then fails.
            return (this.SelectedItem as ImageComboBoxItem)?.Value as T?;
        }

        public void SetValue<T>(T value) where T : struct
        {
            // Wraps the value and forwards it to the nullable overload, which does all the
            // matching.
            SetValue(new T?(value));
        }

        public void SetValue<T>(T? value) where T : struct
        {
            if (!typeof(T).IsEnum)
                throw new ZpMainException("Typ muss Enum sein.");

            if (!value.HasValue)
            {
                SelectedIndex = _allowNone && Properties.Items.Count > 0 ? 0 : -1;
                return;
            }

            // Skips the empty entry. Every remaining item must be an ImageComboBoxItem, or the
            // cast throws.
            foreach (var item in Properties.Items.Cast<object>().Where(o => o != null)
                .Cast<ImageComboBoxItem>())
            {
                Enum val = (Enum)(object)value.GetValueOrDefault();
                var itemValue = item.Value;
                if (!object.Equals(val, itemValue))
                    continue;
                this.SelectedItem = item;
                break;
            }
        }
    }
}
