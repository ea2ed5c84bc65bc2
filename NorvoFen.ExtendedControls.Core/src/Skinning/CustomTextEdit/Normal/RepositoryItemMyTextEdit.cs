/*
 * The repository item for MyTextEdit. Its static constructor registers the editor under the name
 * MyTextEdit. At runtime it builds a MyTextEditViewInfo that receives the owning editor as its
 * border skin info provider. In design mode it returns the standard view info.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyTextEdit : RepositoryItemTextEdit
    {
        internal const string EditorName = "MyTextEdit";

        static RepositoryItemMyTextEdit()
        {
            Register();
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();

            // The cast throws InvalidCastException if OwnerEdit does not implement
            // IMyBorderSkinInfoProvider.
            return new MyTextEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
        }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyTextEdit), typeof(RepositoryItemMyTextEdit), typeof (TextEditViewInfo), new TextEditPainter(), true, null));
        }

        public override string EditorTypeName => EditorName;
    }
}
