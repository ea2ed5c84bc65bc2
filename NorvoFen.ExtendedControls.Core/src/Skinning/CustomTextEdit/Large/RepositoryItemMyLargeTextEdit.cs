/*
 * The repository item for MyLargeTextEdit. Its static constructor registers the editor under the
 * name MyLargeTextEdit. At runtime it builds a MyLargeTextEditViewInfo that receives the owning
 * editor as its border skin info provider. In design mode it returns the standard view info.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyLargeTextEdit : RepositoryItemTextEdit
    {
        internal const string EditorName = "MyLargeTextEdit";

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();
            // The cast throws InvalidCastException if OwnerEdit does not implement
            // IMyBorderSkinInfoProvider. A null OwnerEdit passes through as null.
            return new MyLargeTextEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }


        static RepositoryItemMyLargeTextEdit()
        {
            Register();
        }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyLargeTextEdit), typeof(RepositoryItemMyLargeTextEdit), typeof(TextEditViewInfo), new TextEditPainter(), true, null));
        }

        public override string EditorTypeName => EditorName;
    }
}
