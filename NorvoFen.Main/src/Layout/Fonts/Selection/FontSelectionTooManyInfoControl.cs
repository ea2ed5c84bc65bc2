/*
 * Shows a clickable info bar that warns about too many web fonts, and removes itself from its form
 * when the count is within the limit. The constructor takes colors and font from the current skin
 * and fixes the bar height, which the size property overrides then keep. Initialize asks
 * FontSelectionTooManyInfoHelper for the verdict. If the count is within the limit, it hooks the
 * form's Load event to remove the bar and shrink the form. Mouse moves repaint the bar so the text
 * is underlined while hovered, and a click runs an online command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using System.Drawing;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Layout.Fonts.Selection
{
	public class FontSelectionTooManyInfoControl : Control
	{
		private readonly int _myHeight;
		private readonly Color _myForeColor;
		private readonly Color _myBackColor;
		private readonly Color _myLineColor;
		private readonly Font _myFont;
		private readonly Font _myUnderlineFont;
		/// <summary>
		/// Extra font families passed to Initialize, counted together with the ones the project
		/// uses.
		/// </summary>
		private IEnumerable<string> _additionalWebFontFamilesToTakeIntoAccount;
		/// <summary>
		/// Set once the Load handler is attached, so repeated Initialize calls never attach it
		/// twice.
		/// </summary>
		private  bool _connected;

		public FontSelectionTooManyInfoControl()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				SetStyle(ControlStyles.StandardClick, true);
				UpdateStyles();
			}

			var infos = ProducerSkinManager.Instance.CurrentSkin.TopDialogInfoBarAppearanceInfos;

			// Leaves room for two text lines, 16 px of spacing and a 1 px bottom line: with a 15
			// px font, 15 * 2 + 16 + 1 = 47.
			_myHeight = infos.Font!.Height * 2 + 16 + 1;
			_myForeColor = infos.TextColor;
			_myBackColor = infos.BackgroundColor;
			_myLineColor = infos.LineColor;
			_myFont = infos.Font;
			_myUnderlineFont = new Font(infos.Font, FontStyle.Underline);

			BackColor = Color.White;
			Height = _myHeight;
			Cursor = Cursors.Hand;
			TabStop = false;
		}


		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			MainHost.Instance.ExecuteOnlineCommand("WarningTooManyWebFonts");
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			_myUnderlineFont.CheckDispose();
		}


		/// <summary>
		/// Width follows the base control, but height is always the fixed bar height, and the
		/// setter discards any requested height.
		/// </summary>
		public new Size Size
		{
			get
			{
				return new Size(base.Size.Width, _myHeight);
			}
			set
			{
				var s = value;
				s.Height = _myHeight;
				base.Size = s;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Height
		{
			get {
				return _myHeight;
			}
			set
			{
				base.Height = _myHeight;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get
			{
				return new Size(4096, _myHeight);
			}
			set
			{
				base.MaximumSize = new Size(4096, _myHeight);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get
			{
				return new Size(340, _myHeight);
			}
			set
			{
				base.MinimumSize = new Size(340, _myHeight);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding
		{
			get
			{
				return Padding.Empty;
			}
			set
			{
				base.Padding = Padding.Empty;
			}
		}




		/// <summary>
		/// Repaints on every move so OnPaint can switch fonts through isHover; leaving repaints
		/// once more to drop the underline.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			if (BackColor == Color.Transparent)
			{
				return;
			}

			e.Graphics.Clear(_myBackColor);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (DesignModeHelper.IsDesignMode)
			{
				e.Graphics.Clear(Color.DarkOrange);
				return;
			}

			e.Graphics.Clear(_myBackColor);

			using (var pen = new Pen(_myLineColor))
			{
				var r = ClientRectangle;
				r.Width -= 1;
				r.Height -= 1;
				// Shrinking by one puts the line on the last visible pixel row instead of just
				// outside the client area.
				e.Graphics.DrawLine(pen, new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom));
			}

			var rect = ClientRectangle;
			// Insets the text 16 px left and right and 4 px top and bottom, so a 47 px bar leaves
			// 39 px for two lines.
			rect.Inflate(-16, -4);

			var text = string.IsNullOrWhiteSpace(this.Text) ? "Sie benutzen bereits sehr viele, unterschiedliche Webfonts. Das kann das Laden der Seite verlangsamen. Klick für Infos!" : Text.Trim();
			var font = isHover && _myUnderlineFont!=null ? _myUnderlineFont : _myFont;

			var newRect = getNewRect(rect);

			// WordBreak wraps the text over the available lines, and EndEllipsis cuts off what
			// still does not fit.
			TextRenderer.DrawText(e.Graphics, text, font, newRect, _myForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);

		}

		private bool isHover => ClientRectangle.Contains(PointToClient(MousePosition));

		private Rectangle getNewRect(Rectangle rect)
		{
			var newRect = rect;
			newRect.Y = rect.Y;
			newRect.Height = rect.Height;
			return newRect;
		}



		public void Initialize(IEnumerable<string> additionalWebFontFamilesToTakeIntoAccount)
		{
			_additionalWebFontFamilesToTakeIntoAccount = additionalWebFontFamilesToTakeIntoAccount;
			doCheckHandleDisplay();
		}

		private void doCheckHandleDisplay()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return;
			}

			if ( _connected)
			{
				return;
			}



			if ( FontSelectionTooManyInfoHelper.GetHasTooManyFonts(_additionalWebFontFamilesToTakeIntoAccount))
			{
				return;
			}


			// Only a DevExpressXtraFormBase gets the handler. FindForm finds nothing until the
			// control is placed in a form, and without such a form _connected stays false, so a
			// later Initialize tries again.
			var hFormLoaded = FindForm();
			DevExpressXtraFormBase?  form = hFormLoaded as DevExpressXtraFormBase;
			if (form != null)
			{
				form.Load += (a, b) =>
				{
					// On Load the bar leaves its parent, and the form's minimum and current
					// heights shrink by the bar height, e.g. a 400 px form with a 47 px bar
					// becomes 353 px. The form is then recentered on the screen or on its parent.
					Parent.Controls.Remove(this);
					if (form.MinimumSize.Height > 0)
					{
						form.MinimumSize = form.MinimumSize with { Height = form.MinimumSize.Height - Height };
					}

					form.Height -= Height;
					if (form.TopLevel)
					{
						form.PublicCenterToScreen();
					}
					else
					{
						form.PublicCenterToParent();
					}
				};

				_connected = true;
			}



		}
	}
}
