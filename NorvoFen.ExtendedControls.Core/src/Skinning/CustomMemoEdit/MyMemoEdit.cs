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
	/// <summary>
	/// Multi-line editor with a cue text, skin font and colours, and optional scroll bars that
	/// appear only when the text overflows. The static constructor registers
	/// RepositoryItemMyMemoEdit once, before the type is first used, so EditorTypeName and
	/// Properties resolve to that repository item.
	/// </summary>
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
				// The prompt is shown for an empty value only while a cue text exists; null or ""
				// turns the prompt display off.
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

		private bool _hideScrollbarsIfContentMatches;

		/// <summary>Shows the scroll bars only while the text does not fit into the editor.</summary>
		[DefaultValue(false)]
		public bool HideScrollbarsIfContentMatches
		{
			get { return _hideScrollbarsIfContentMatches; }
			set
			{
				_hideScrollbarsIfContentMatches = value;
				// Runs on every set, so switching the option off restores the scroll bars
				// configured in Properties at once.
				updateScrollbarsVisibility();
			}
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			// Text and size changes re-check the fit only while the option is on.
			if (_hideScrollbarsIfContentMatches) updateScrollbarsVisibility();
		}

		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			if (_hideScrollbarsIfContentMatches) updateScrollbarsVisibility();
		}

		private void updateScrollbarsVisibility()
		{
			// Nothing is done before the inner text box exists.
			if (MaskBox == null) return;

			if (!_hideScrollbarsIfContentMatches)
			{
				MaskBox.ScrollBars = Properties.ScrollBars;
				return;
			}

			// Measures the wrapped text at the current client width with unlimited height, so the
			// result is the height the text needs.
			var textSize = TextRenderer.MeasureText(
				MaskBox.Text,
				MaskBox.Font,
				new System.Drawing.Size(MaskBox.ClientSize.Width, int.MaxValue),
				TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
			// For example, with a client height of 60 and a measured height of 45 no scroll bars
			// are shown, while a measured height of 75 brings back the scroll bars set in
			// Properties.
			MaskBox.ScrollBars = textSize.Height <= MaskBox.ClientSize.Height ? ScrollBars.None : Properties.ScrollBars;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// In the designer the skin manager is not consulted.
			if (DesignModeHelper.IsDesignMode) return;

			ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			// Without UseForeColor the disabled colour assigned above would not be applied.
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
			ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
		}

		public override string EditorTypeName => RepositoryItemMyMemoEdit.EditorName;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMyMemoEdit Properties => base.Properties as RepositoryItemMyMemoEdit ?? new RepositoryItemMyMemoEdit();
	}
}
