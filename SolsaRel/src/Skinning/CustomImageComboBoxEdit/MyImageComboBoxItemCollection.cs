/*
 * Gives each item its caption. When the owning editor is a MyImageComboBoxEdit with a
 * DisplayMember, that property is read from the item by reflection. Otherwise, and for null or
 * DBNull items, the base description is used.
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxItemCollection : ImageComboBoxItemCollection
    {
        public MyImageComboBoxItemCollection(RepositoryItemImageComboBox properties) : base(properties)
        {
        }

        public override string GetItemDescription(object item)
        {
            if(item == null || item == DBNull.Value)
                return base.GetItemDescription(item);

            var oe = ((RepositoryItemComboBox) Properties).OwnerEdit as MyImageComboBoxEdit;
            if (string.IsNullOrEmpty(oe?.DisplayMember))
                return base.GetItemDescription(item);

            var text = ReflectionHelpers.GetProperty<object>(item, oe.DisplayMember);
            // A null or DBNull property value gives an empty caption, not the base description.
            return text != null && text != DBNull.Value ? text.ToString() : string.Empty;
        }
    }
}
