/*
 * Repository item that registers the token editor in the editor registry under its name and builds
 * the editor's view info, custom outside design mode.
 */
using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTokenEdit
{
	[UserRepositoryItem("Register")]
	public class RepositoryItemMyTokenEdit : RepositoryItemTokenEdit
	{
		internal const string EditorName = "MyTokenEdit";

		public override BaseEditViewInfo CreateViewInfo()
		{
			return DesignModeHelper.IsDesignMode 
				? base.CreateViewInfo() 
				: new MyTokenEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
		}

		static RepositoryItemMyTokenEdit()
		{
			RepositoryItemMyTokenEdit.Register();
		}

		public static void Register()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
			  typeof(MyTokenEdit), typeof(RepositoryItemMyTokenEdit), typeof(TokenEditViewInfo), new TokenEditPainter(), true, null, typeof(TokenEditAccessible)));
		}

		public override string EditorTypeName { get { return RepositoryItemMyTokenEdit.EditorName; } }
	}
}
