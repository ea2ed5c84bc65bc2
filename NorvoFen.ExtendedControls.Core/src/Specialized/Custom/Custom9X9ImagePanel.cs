/*
 * A double-buffered panel that paints skin colours. It can draw an image scaled into its client
 * area using IntelligentMargins, and it draws its Text vertically centred inside Padding in the
 * skin's header box font, trimmed with an ellipsis. The styles, font and colours are applied only
 * outside design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transitions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public class Custom9X9ImagePanel : Panel
	{
		private Image _intelligentBackgroundImage;

		public Custom9X9ImagePanel()
		{
			if(!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				UpdateStyles();
				Font = ProducerSkinManager.Instance.Common.HeaderBoxFont;
				var skin = ProducerSkinManager.Instance.CurrentSkin;
				ForeColor = skin.DialogElementAppearanceInfos.DialogElementTextColor;
				BackColor = skin.DialogElementAppearanceInfos.DialogBackgroundColor;
			}
		}

		public virtual Image IntelligentBackgroundImage
		{
			get
			{
				return _intelligentBackgroundImage;
			}

			set
			{
				_intelligentBackgroundImage = value;

				// Raises the background-image-changed notification even though the image lives in
				// its own field; BackgroundImage itself is left untouched.
				OnBackgroundImageChanged(EventArgs.Empty);
			}
		}

		public virtual Padding IntelligentMargins { get; set; }

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Text is drawn in OnPaint, so Refresh repaints at once instead of waiting for the
				// next paint.
				Refresh();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			if(BackColor != Color.Transparent)
			{
				// Fills with the main-form tabs background colour rather than BackColor itself;
				// BackColor only decides, by being Transparent, whether to skip the fill.
				e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor), ClientRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if(IntelligentBackgroundImage != null)
			{
				// Drawn before the text, so the text always lies on top of the image.
				ScaledImageDrawHelper.DrawImage(e.Graphics, IntelligentBackgroundImage, IntelligentMargins, ClientRectangle);
			}

			if(!string.IsNullOrEmpty(Text))
			{
				Rectangle r = this.ClientRectangle;
				Rectangle bounds = new Rectangle(r.Left + this.Padding.Left, r.Top + this.Padding.Top, r.Width - this.Padding.Horizontal, r.Height - this.Padding.Vertical);

				int fontHeight = this.Font.Height;

				// The line is centred within the padded bounds; for example, bounds Top 4 and
				// Height 40 with a font height of 16 give a line top of 4 + 12 = 16.
				Rectangle txtRect = new Rectangle(bounds.Left, bounds.Top + ((bounds.Height - fontHeight) / 2), bounds.Width, fontHeight);

				using var sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };

				// Drawing uses the header box font directly, while the height is taken from Font;
				// the constructor sets both to the same font outside design mode.
				e.Graphics.DrawString(Text, ProducerSkinManager.Instance.Common.HeaderBoxFont, ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor), (RectangleF)txtRect, sf);
			}
		}
	}
}
