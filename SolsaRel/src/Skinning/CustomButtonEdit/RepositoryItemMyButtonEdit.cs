/*
 * Repository item behind MyButtonEdit. Register adds it to the editor registry under
 * "MyButtonEdit", CreateViewInfo supplies MyButtonEditViewInfo at run time, and every change to
 * the buttons reapplies the dialog text color.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomButtonEdit
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyButtonEdit : RepositoryItemButtonEdit
    {
        internal const string EditorName = "MyButtonEdit";

        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            // OwnerEdit is cast directly to IMyBorderSkinInfoProvider, so the owning editor must
            // implement it, as MyButtonEdit does. A null owner passes through as null, and the
            // view info then uses the stock border.
            return new MyButtonEditViewInfo(this, (IMyBorderSkinInfoProvider) /*dirty hack*/ OwnerEdit);
        }

        protected override void OnButtons_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            base.OnButtons_CollectionChanged(sender, e);
            // Runs on every collection change and recolors all buttons, so newly added ones get
            // the color too.
            foreach (DevExpress.XtraEditors.Controls.EditorButton b in Buttons)
            {
                b.Appearance.ForeColor = SkinHelper.DialogElementTextColor;
                b.Appearance.Options.UseTextOptions = true;
            }
        }

        static RepositoryItemMyButtonEdit()
        {
            // Ensures registration happens whenever this type is first used, even without
            // MyButtonEdit's static constructor.
            Register();
        }

        public static void Register()
        {
            // The registered view info type and painter are the stock button edit ones;
            // CreateViewInfo supplies the custom view info per item.
            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(
                RepositoryItemMyButtonEdit.EditorName,
                typeof(MyButtonEdit),
                typeof(RepositoryItemMyButtonEdit),
                typeof(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo),
                new DevExpress.XtraEditors.Drawing.ButtonEditPainter(),
                true,
                null));
        }

        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemMyButtonEdit.EditorName;
            }
        }
    }
}
