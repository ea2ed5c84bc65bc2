/*
 * Repository item for the normal text edit, built the same way as the large one. It registers the
 * MyTextEdit name with its control, item and painter types. Outside design mode it builds
 * MyTextEditViewInfo and passes the owning editor, cast to the border-name provider.
 */
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTextEdit.Normal
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyTextEdit : RepositoryItemTextEdit
    {
        internal const string EditorName = "MyTextEdit";

        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            else
            {
                return new MyTextEditViewInfo(
                    this, 
                    (IMyBorderSkinInfoProvider)OwnerEdit);
            }
        }

        /// <summary>
        /// The UserRepositoryItem attribute names Register as the registration method, and the
        /// static constructor also runs it the first time the type is used.
        /// </summary>
        static RepositoryItemMyTextEdit() {
            Register();
        }
        static public void Register() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyTextEdit),
                typeof(RepositoryItemMyTextEdit), typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo),
                new DevExpress.XtraEditors.Drawing.TextEditPainter(), true));
        }
        public override string EditorTypeName {
            get { return EditorName; }
        }
    }
}
