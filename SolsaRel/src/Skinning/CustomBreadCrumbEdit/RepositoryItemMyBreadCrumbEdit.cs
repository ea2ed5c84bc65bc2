/*
 * A repository item that registers the custom breadcrumb editor under the name "MyBreadCrumbEdit".
 * It ties together the editor, this item, MyBreadCrumbEditViewInfo and the painter. At runtime it
 * builds view info that reads border skinning from the owning editor. It also uses
 * MyComboBoxItemCollection for its items.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class RepositoryItemMyBreadCrumbEdit : RepositoryItemBreadCrumbEdit
    {
        /// <summary>
        /// The same name is used by Register and returned by EditorTypeName, so the two must stay
        /// identical.
        /// </summary>
        internal const string EditorName = "MyBreadCrumbEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();
            // If OwnerEdit does not implement IMyBorderSkinInfoProvider, this cast throws. If
            // OwnerEdit is null, the provider is null and the base border is used.
            return new MyBreadCrumbEditViewInfo(this, (IMyBorderSkinInfoProvider) OwnerEdit);
        }

        /// <summary>
        /// The static constructor registers the editor before the type is first used; calling
        /// Register again adds another entry.
        /// </summary>
        static RepositoryItemMyBreadCrumbEdit()
        {
            Register();
        }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(MyBreadCrumbEdit),
                typeof(RepositoryItemMyBreadCrumbEdit),
                typeof(MyBreadCrumbEditViewInfo),
                new MyBreadCrumbEditPainter(), true, null));
        }

        public override string EditorTypeName
        {
            get { return EditorName; }
        }

        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new MyComboBoxItemCollection(this);
        }
    }
}
