/*
 * Turns a dropdown item into its display text. When the owning dropdown names a DisplayMember, the
 * text is read from that member of the item instead of the base description.
 */
using NorvoFen.ExtendedControls.Core.General;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxItemCollection : ImageComboBoxItemCollection
    {
        public MyImageComboBoxItemCollection(RepositoryItemImageComboBox properties) : base(properties)
        {
        }


// CombobBox.GetDisplayText uses GetItemDescription in the ImageComboBoxItemCollection class .
// For string items, it just returns their Value, ok
// But for ImageComboBoxItems, it combines their values under a format. We want our own combining here.

        public override string GetItemDescription(object item)
        {
            // Null and DBNull keep the base handling.
            if (item == null || item == DBNull.Value)
                return base.GetItemDescription(item);
            
            // The owner is found through the repository item; an owner of another type, or an
            // unset DisplayMember, falls back to the base.
            var cbe = Properties.OwnerEdit as MyImageComboBoxEdit;
            if (string.IsNullOrEmpty(cbe?.DisplayMember))
                return base.GetItemDescription(item);

            var valObj = item.GetProperty<object>(cbe.DisplayMember);
            if(valObj != null && valObj != DBNull.Value)
                return valObj.ToString();
            // A member that yields null or DBNull shows as empty text, not as the base
            // description.
            return string.Empty;
        }
    }
}
