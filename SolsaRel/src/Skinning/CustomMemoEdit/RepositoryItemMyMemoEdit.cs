/*
 * Repository item for the custom memo editor. Its static constructor registers the editor with
 * DevExpress under the name MyMemoEdit, and each view info it creates gets the owning editor as
 * its border skin source.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomMemoEdit
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyMemoEdit : RepositoryItemMemoEdit
    {
        internal const string EditorName = "MyMemoEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            // The owning editor must implement IMyBorderSkinInfoProvider. A null owner passes
            // null, which makes the view info use the default border painter.
            return new MyMemoEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        static RepositoryItemMyMemoEdit() { Register(); }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, 
                typeof(MyMemoEdit), typeof(RepositoryItemMyMemoEdit), typeof(MemoEditViewInfo), new MyMemoEditPainter(), true, null));
        }

        public override string EditorTypeName => EditorName;

	    public override BaseEditPainter CreatePainter()
        {
            return base.CreatePainter();
        }
    }
}
