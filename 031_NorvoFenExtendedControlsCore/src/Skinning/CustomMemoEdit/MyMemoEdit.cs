/*
 * The skinned multi-line editor: dialog font and text colours of the skin, the border drawn by
 * MySkinTextBorderPainter from its border skin info, and the same default margin as MyTextEdit.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit
{
	[Designer(typeof(CustomTextEdit.MySingleLineInputCustomerDesigner))]
	public class MyMemoEdit : MemoEdit, IMyBorderSkinInfoProvider
	{
		/// <summary>The grey text shown while the editor is empty.</summary>
		[System.ComponentModel.DefaultValue("")]
		public string CueText
		{
			get { return Properties.NullValuePrompt; }
			set
			{
				Properties.NullValuePrompt = value;
				Properties.NullValuePromptShowForEmptyValue = !string.IsNullOrEmpty(value);
			}
		}

		static MyMemoEdit()
		{
			RepositoryItemMyMemoEdit.Register();
		}

		public MyMemoEdit() : this(MyBorderSkinInfo.Default)
		{
		}

		public MyMemoEdit(MyBorderSkinInfo skinInfo)
		{
			BorderSkinInfo = skinInfo;
			WantFocusBorder = true;
			WantHoverBorder = true;
			WantDisabledBorder = true;
		}

		public MyBorderSkinInfo BorderSkinInfo { get; private set; }

		[DefaultValue(true)]
		public bool WantHoverBorder { get; set; }

		[DefaultValue(true)]
		public bool WantFocusBorder { get; set; }

		[DefaultValue(true)]
		public bool WantDisabledBorder { get; set; }

		protected override Padding DefaultMargin => MyTextEdit.DefMargin;

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (DesignModeHelper.IsDesignMode) return;

			ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
			ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
		}

		public override string EditorTypeName => RepositoryItemMyMemoEdit.EditorName;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMyMemoEdit Properties => base.Properties as RepositoryItemMyMemoEdit ?? new RepositoryItemMyMemoEdit();
	}
}
