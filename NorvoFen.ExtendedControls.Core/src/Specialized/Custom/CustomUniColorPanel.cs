/*
 * Draws a header-style panel whose font, text color and background color come from the skin
 * manager's current skin rather than from values assigned to it. Outside design mode the
 * constructor turns on double buffering and pushes the skin values into the base properties.
 * Painting clears the background to the skin color and draws Text on one vertically centred,
 * ellipsis-trimmed line inside the padding, repainting at once whenever Text changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public class CustomUniColorPanel : Panel
	{
		public CustomUniColorPanel()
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
				ForeColor = ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor;
			}
		}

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
				// Refresh repaints synchronously, so the new text shows immediately.
				Refresh();
			}
		}

		/// <summary>
		/// The getter ignores whatever was assigned and reads the skin font on every access, so a
		/// skin switch shows up on the next paint; the setter likewise discards value.
		/// </summary>
		public override Font Font
		{
			get
			{
				return ProducerSkinManager.Instance.Common.HeaderBoxFont;
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.Font = ProducerSkinManager.Instance.Common.HeaderBoxFont;
			}
		}

		/// <summary>
		/// Same pattern as Font: reads return the current skin's header text color, never an
		/// assigned value.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor;
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.MainFormHeaderBoxTextColor;
			}
		}

		/// <summary>
		/// Same pattern for the background, which OnPaintBackground uses to clear the panel.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor;
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.BackColor = ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// A Transparent skin background skips the clear, leaving what the base background
			// painting produced.
			if(BackColor != Color.Transparent)
			{
				e.Graphics.Clear(BackColor);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if(!string.IsNullOrEmpty(Text))
			{
				Rectangle r = ClientRectangle;
				// Inset the client area by Padding: a 40-pixel-high client with top and bottom
				// padding of 5 gives bounds 30 high starting at y 5.
				Rectangle bounds = new Rectangle(r.Left + Padding.Left, r.Top + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);

				int fontHeight = Font.Height;
				// Centre one line vertically: with font height 14 the top is 5 + (30 - 14) / 2 =
				// 13; the rectangle holds a single line, so longer text ends in an ellipsis.
				Rectangle textRectangle = new Rectangle(bounds.Left, bounds.Top + ((bounds.Height - fontHeight) / 2), bounds.Width, fontHeight);

				using(var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
				{
					e.Graphics.DrawString(Text, Font, ProducerSkinManager.Instance.GetUntranslatedBrush(ForeColor), (RectangleF)textRectangle, format);
				}
			}
		}
	}
}
