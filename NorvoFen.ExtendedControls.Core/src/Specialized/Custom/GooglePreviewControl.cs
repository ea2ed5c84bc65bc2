/*
 * Previews a search result at a fixed height of 88 pixels: a title, a link and a description,
 * drawn with TextRenderer inside an 8-pixel inset under a thin border. Height, MinimumSize and
 * MaximumSize always report and apply 88 as the height. Initialize stores the three texts and
 * repaints at once; in design mode dummy texts are drawn instead. Each drawn line moves the
 * remaining bounds down by its measured height, so a blank or empty line takes no space.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public class GooglePreviewControl : Control
	{
		/// <summary>
		/// The dummy texts are drawn only when DesignModeHelper reports design mode.
		/// </summary>
		private const string DummyLine1 = "Muster CMS";
		private const string DummyLine2 = "www.muster-cms.example";
		private const string DummyLine3And4 =
			"Mit Muster CMS, dem Desktop CMS für Windows, können Firmen und Agenturen " +
			"professionelle Websites für sich oder andere erstellen.";

		private string _line1;
		private string _line2;
		private string _line3And4;

		public const int MyHeight = 88;

		protected override Padding DefaultPadding
		{
			get
			{
				return new Padding(0);
			}
		}

		public GooglePreviewControl()
		{
			// The paint styles are set only at runtime, but the background colour and height are
			// applied in both cases.
			if(!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				UpdateStyles();
			}

			BackColor = ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleBackgroundColor;
			Height = MyHeight;
		}

		/// <summary>
		/// Hides Control.Height: reading it through this type always gives 88, whatever the real
		/// height is, and any assignment writes 88. Code that holds the control as a Control
		/// reaches the base property instead.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Height
		{
			get
			{
				return MyHeight;
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.Height = MyHeight;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get
			{
				// Only the height is pinned; the width may shrink to 10.
				return new Size(10, MyHeight);
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.MinimumSize = new Size(10, MyHeight);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get
			{
				// The width may grow to 16384, while the height stays at 88.
				return new Size(16384, MyHeight);
			}
			set
			{
				// DesignMode produces weird results when the Designer decides to attach those designer-only Properties-Popup hideaway ... designer things
				base.MaximumSize = new Size(16384, MyHeight);
			}
		}

		public void Initialize(string line1, string line2, string line3And4)
		{
			_line1 = line1;
			_line2 = line2;
			_line3And4 = line3And4;

			// Refresh repaints at once, so the new texts show without waiting for the next
			// invalidation.
			Refresh();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// OnPaint clears again with the same colour, so the background does not depend on this
			// method running.
			e.Graphics.Clear(ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleBackgroundColor);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			e.Graphics.Clear(ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleBackgroundColor);

			using(var borderPen = new Pen(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor))
			{
				var r = ClientRectangle;
				// Shrinks the rectangle by one pixel so the right and bottom lines fall inside the
				// client area; for a width of 300 the vertical lines land at x = 0 and x = 299.
				r.Width--;
				r.Height--;
				e.Graphics.DrawRectangle(borderPen, r);
			}

			Rectangle bounds = ClientRectangle;
			// Insets 8 pixels on each side; a 300 by 88 client area gives text bounds (8, 8, 284,
			// 72).
			bounds.Inflate(-8, -8);

			if(DesignModeHelper.IsDesignMode)
			{
				drawLines(e.Graphics, bounds, DummyLine1, DummyLine2, DummyLine3And4);
			}
			else
			{
				drawLines(e.Graphics, bounds, _line1, _line2, _line3And4);
			}
		}

		private static void drawLines(IDeviceContext graphics, Rectangle bounds, string line1, string line2, string line3And4)
		{
			if(!string.IsNullOrWhiteSpace(line1))
			{
				// A new Font is made for each paint and disposed inside drawLine. The title is
				// drawn 5 pixels higher, and distBottom of -6 pulls the next line up.
				drawLine(graphics, ref bounds, line1, ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleTitleColor, new Font("Segoe UI", 17, FontStyle.Underline, GraphicsUnit.Pixel), false, -5, -6);
			}

			if(!string.IsNullOrWhiteSpace(line2))
			{
				drawLine(graphics, ref bounds, line2, ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleLinkColor, new Font("Segoe UI", 14, GraphicsUnit.Pixel), false, 0, 1);
			}

			if(!string.IsNullOrWhiteSpace(line3And4))
			{
				drawLine(graphics, ref bounds, line3And4, ProducerSkinManager.Instance.CurrentSkin.GoogleAppearanceInfos.GoogleTextColor, new Font("Segoe UI", 13, GraphicsUnit.Pixel), true, 0, 0);
			}
		}

		/// <summary>
		/// bounds is passed by ref. After drawing, its top moves down by the measured text height
		/// plus distBottom, and its height shrinks by the same amount; for example, Y 8 and Height
		/// 72 with a measured height of 23 and distBottom -6 become Y 25 and Height 55.
		/// </summary>
		private static void drawLine(IDeviceContext graphics, ref Rectangle bounds, string text, Color color, Font font, bool allowMultiLine, int distTop, int distBottom)
		{
			using(font)
			{
				// Only the description may wrap; the title and link stay on one line and end with
				// an ellipsis when too wide.
				var textFlags = (allowMultiLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine) |
				                TextFormatFlags.NoPadding |
				                TextFormatFlags.PreserveGraphicsClipping |
				                TextFormatFlags.EndEllipsis |
				                TextFormatFlags.NoPrefix |
				                TextFormatFlags.Top;

				var textSize = TextRenderer.MeasureText(text, font);

				// distTop shifts only this line's drawing rectangle; where the next line starts
				// depends solely on the measured height and distBottom.
				var newRectangle = new Rectangle(bounds.X, bounds.Y + distTop, bounds.Width, bounds.Height - distTop);

				TextRenderer.DrawText(graphics, text, font, newRectangle, color, textFlags);

				bounds = new Rectangle(bounds.X, bounds.Y + textSize.Height + distBottom, bounds.Width, bounds.Height - (textSize.Height + distBottom));
			}
		}
	}
}
