/*
 * The item list of the skinned combo box and bread-crumb editors.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit
{
    public class MyComboBoxItemCollection : ComboBoxItemCollection
    {
        public MyComboBoxItemCollection(RepositoryItemComboBox properties) : base(properties)
        {
        }
    }
}
