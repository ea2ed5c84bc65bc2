/*
 * A token entry editor that draws custom borders from the border skin info it exposes to its view
 * info. The static constructor first registers the matching repository item under the editor's
 * name. At runtime, when the skin info is not empty, the constructor replaces the base editor's
 * view info with one built by that repository item, and that view info picks the custom border
 * painter. Once the control is created, it sets its height and applies the shared font and the
 * disabled text color.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomTokenEdit
{
	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class MyTokenEdit : TokenEdit, IMyBorderSkinInfoProvider
	{
		#region Properties

		public MyBorderSkinInfo BorderSkinInfo { get; private set; }
		[DefaultValue(true)]
		public bool WantHoverBorder { get; set; }

		[DefaultValue(true)]
		public bool WantFocusBorder { get; set; }

		[DefaultValue(true)]
		public bool WantDisabledBorder { get; set; }

		protected override Padding DefaultMargin
		{
			get
			{
				return MyTextEdit.DefMargin;
			}
		}

		#endregion

		#region Lifecycle

		public MyTokenEdit()
			: this(MyBorderSkinInfo.Default)
		{
		}

		public MyTokenEdit(MyBorderSkinInfo skinInfo)
		{
			BorderSkinInfo = skinInfo;
			WantFocusBorder = true;
			WantHoverBorder = true;
			WantDisabledBorder = true;

			// BorderSkinInfo is assigned above because this check reads it; the view info field is
			// written by name through reflection.
			if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
			{
				// Replace default ViewInfo
				ReflectionHelpers.SetField(this, "_viewInfo", Properties.CreateViewInfo());
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// The fixed height of 30 matches the 30 per row that the view info uses for its
			// minimum height.
			Height = 30;
			ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
		}

		#endregion

		#region implementations & shadowings

		static MyTokenEdit()
		{
			RepositoryItemMyTokenEdit.Register();
		}

		public override string EditorTypeName
		{
			get { return RepositoryItemMyTokenEdit.EditorName; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMyTokenEdit Properties
		{
			get { return base.Properties as RepositoryItemMyTokenEdit; }
		}
		#endregion
	}
}
