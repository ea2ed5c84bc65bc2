/*
 * Repository item behind MyBreadCrumbEdit. It registers the editor name with its editor, item,
 * view info and painter types. Outside design mode it builds the custom view info, handing it the
 * owning edit as the border skin provider. It also supplies its own combo box item collection.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class RepositoryItemMyBreadCrumbEdit : RepositoryItemBreadCrumbEdit
    {

        internal const string EditorName = "MyBreadCrumbEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            else
            {
                // The cast throws if OwnerEdit exists but does not implement
                // IMyBorderSkinInfoProvider. A null owner yields a null provider, and the view
                // info then uses the base border painter.
                return new MyBreadCrumbEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
            }
        }
        
        static RepositoryItemMyBreadCrumbEdit()
        {
            Register();
        }

        /// <summary>
        /// Ties EditorName to MyBreadCrumbEdit, this item type, MyBreadCrumbEditViewInfo and one
        /// shared MyBreadCrumbEditPainter instance.
        /// </summary>
        public static void Register()
        {
            // Registers a custom repository item.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                EditorName, 
                typeof(MyBreadCrumbEdit), 
                typeof(RepositoryItemMyBreadCrumbEdit), 
                typeof(MyBreadCrumbEditViewInfo),
                new MyBreadCrumbEditPainter(), 
                true, 
                null));
        }

        public override string EditorTypeName
        {
            get
            {
                return EditorName;
            }
        }

        /// <summary>
        /// Items are held in MyComboBoxItemCollection rather than the base collection type.
        /// </summary>
        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new MyComboBoxItemCollection(this);
        }
    }
}
