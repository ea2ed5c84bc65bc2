/*
 * Repository item for the large text edit. It registers the editor name together with its control,
 * item and painter types, and it hands out view info. Outside design mode it builds
 * MyLargeTextEditViewInfo with the owning editor as the border-name provider; in design mode it
 * returns the standard view info.
 */
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTextEdit.Large
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyLargeTextEdit: RepositoryItemTextEdit
    {
        internal const string EditorName = "MyLargeTextEdit";

        static RepositoryItemMyLargeTextEdit() {
            Register();
        }
        static public void Register() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyLargeTextEdit),
                typeof(RepositoryItemMyLargeTextEdit), typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo),
                new DevExpress.XtraEditors.Drawing.TextEditPainter(), true));
        }
        public override string EditorTypeName {
            get { return EditorName; }
        }

        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            else
            {
                // The cast throws InvalidCastException if the owner does not implement the
                // provider interface, while a null owner passes through as null.
                return new MyLargeTextEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
            }
        }
    }
}
