/*
 * Makes a footer toggle button that can never take focus, always skins its glyph and uses the
 * dialog button font. At runtime it hides the focus rectangle and leaves the tab order. Outside
 * the designer it paints through MyFormFooterCheckButtonViewInfo, which supplies the footer skin
 * element and painter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomButton.FooterCheck
{
	[Designer(typeof (MyButtonCustomerDesigner))]
	public class MyFormFooterCheckButton : CheckButton, IMyButtonOffsetsProvider
	{
		// 20.01.2016 added
		public Point InternalImageOffset { get; set; }
		/// <summary>
		/// Offsets are exposed through IMyButtonOffsetsProvider for whatever draws the image and
		/// caption.
		/// </summary>
		public Point InternalCaptionOffset { get; set; }


		// Looks like: 3,3,3,3
		protected override Padding DefaultMargin
		{
			get { return MySimpleButton.ButtonDefaultMargin; }
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// DesignMode is checked here, after creation, so the designer still shows the focus
			// rectangle and tab stop.
			if (!DesignMode)
			{
				// 28.01.2016
				ShowFocusRectangle = DefaultBoolean.False;

				// can't select via tab order
				TabStop = false;
			}

			// 28.01.2016
			Appearance.Font = SkinHelper.DialogButtonFont;

			// 28.01.2016
			AllowGlyphSkinning = DefaultBoolean.True;

			// 28.01.2016
			// cant select via tab button key
			AllowFocus = false;
		}

		// 29.01.2016
		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.CreateViewInfo();

			return new MyFormFooterCheckButtonViewInfo(this);
		}

		#region AllowFocus, DefaultBoolean AllowGlyphSkinning

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool AllowFocus
		{
			// Reads false whatever was assigned, and the setter forces false into the base.
			get { return false; }
			set { base.AllowFocus = false; }
		}

		// 28.01.2016
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean AllowGlyphSkinning
		{
			// Forced to True in both directions, so glyphs are always tinted by the skin.
			get { return DefaultBoolean.True; }
			set { base.AllowGlyphSkinning = DefaultBoolean.True; }
		}

		#endregion
	}
}
