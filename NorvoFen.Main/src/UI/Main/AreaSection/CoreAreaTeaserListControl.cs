/*
 * Paints each teaser row from a Pair tag holding a name and a WebAttribute. OnDrawItem calls
 * OwnerDrawItem, which gets the colors, icon and content rectangle from CalculateDrawingValues. It
 * then draws a bold name line above the trimmed, length-limited attribute text. Font metrics come
 * from a static cache that CalculateDrawingValuesBase fills on first use. Row height is fixed once
 * in OnCreateControl by installing a blank bitmap TotalItemHeight pixels tall as the small image
 * list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Attributes;

namespace NorvoFen.Main.UI.Main.AreaSection
{
	/// <summary>
	/// Owner-drawn list of the teasers of an area.
	/// </summary>
	public class CoreAreaTeaserListControl : ExtendedListViewControl
	{
		/// <summary>
		/// Shared by every instance of this class. The first instance to compute metrics fixes the
		/// bold font and line height that all later instances use.
		/// </summary>
		private static bool _everCalculatedCacheItems = false;
		private static Font _boldFont = null;
		private static int _lineHeight = 0;
		private static Color _alternatingBackgroundColor = Color.Empty;
		private static Brush _alternatingBackgroundBrush = null;

		/// <summary>
		/// Only this bitmap's size matters: it sets the row height through SmallImageList.
		/// </summary>
		private readonly ImageList _dummyImageList = new ImageList();
		private bool _onCreateControlCalled;

		/// <summary>
		/// Holds metrics derived only from the font. Row sizing uses these alone.
		/// </summary>
		private class CalculatedDrawingValuesBase
		{
			public Font RegularFont;
			public Font BoldFont;
			public int LineHeight;
			public int HeadlineTextDistance;
			public int Distance;
			public int HalfDistance;
			public int ImageDistanceHorz;
			public int TotalItemHeight;
		}

		/// <summary>
		/// Holds the per-row paint state that CalculateDrawingValues builds from the item's tag.
		/// </summary>
		private class CalculatedDrawingValues : CalculatedDrawingValuesBase
		{
			public Rectangle ContentRectangle;
			public Pen FramePen;
			public Brush BackgroundBrush;
			public Color BackgroundColor;
			public Color TextColor;
			public Image TeaserImage;
			public Pen SeparatorLinePen;
			public string TeaserName;
			public WebAttribute TeaserAttribute;
			public bool IsFocused;
			public bool IsSelected;
		}

		/// <summary>
		/// Owns teaserImageList, so Dispose releases it.
		/// </summary>
		private IContainer components;
		private ImageList teaserImageList;

		public CoreAreaTeaserListControl()
		{
			InitializeComponent();
			this.OwnerDraw = true;
		}

		/// <summary>
		/// Every row paint goes to OwnerDrawItem, which reads e.Item and so needs a row with an
		/// item. Exceptions are logged and then rethrown.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			try
			{
				this.OwnerDrawItem(e);

				if (e.DrawDefault)
				{
					base.OnDrawItem(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			try
			{
				OwnerDrawSubItem(e);

				if (e.DrawDefault)
				{
					base.OnDrawSubItem(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			try
			{
				OwnerDrawColumnHeader(e);

				if (e.DrawDefault)
				{
					base.OnDrawColumnHeader(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		/// <summary>
		/// Draws the background first, then the separator on the last pixel line, a frame for a
		/// selection in an unfocused list, the icon, and finally the text.
		/// </summary>
		private void OwnerDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = false;

			Rectangle bounds = e.Bounds;
			Graphics g = e.Graphics;
			CalculatedDrawingValues cdv = CalculateDrawingValues(bounds, e);
			AdjustDummyImageList(false, cdv);

			g.FillRectangle(cdv.BackgroundBrush, bounds);

			if (cdv.SeparatorLinePen != null)
			{
				g.DrawLine(cdv.SeparatorLinePen, bounds.Left, bounds.Top + bounds.Height - 1, bounds.Left + bounds.Width, bounds.Top + bounds.Height - 1);
			}

			if (cdv.IsSelected && !cdv.IsFocused)
			{
				g.DrawRectangle(cdv.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			}

			g.DrawImage(cdv.TeaserImage, new Point(bounds.Left + cdv.ImageDistanceHorz, bounds.Top + cdv.Distance));
			// The icon is fetched again on every paint by CalculateDrawingValues and is disposed
			// here after drawing.
			cdv.TeaserImage.Dispose();

			var flags1 = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
			var r1 = cdv.ContentRectangle;
			TextRenderer.DrawText(g, cdv.TeaserName,
				cdv.BoldFont,
				new Rectangle(r1.X, r1.Y, r1.Width, r1.Height),
				cdv.TextColor, cdv.BackgroundColor, flags1);
			// The body text starts one LineHeight plus HeadlineTextDistance below the name, and
			// the rectangle loses that much height.
			r1.Y += cdv.LineHeight + cdv.HeadlineTextDistance;
			r1.Height -= cdv.LineHeight + cdv.HeadlineTextDistance;

			var flags2 = TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;
			string text;
			// An empty attribute shows the no-content resource text instead of a value.
			if (RuntimeBase.Code.Model.DBObjectBase.IsNullOrEmpty(cdv.TeaserAttribute))
			{
				text = NorvoFen.Main.Properties.Resources.Str_UIMain_NoContentAdded;
			}
			else
			{
				text = cdv.TeaserAttribute.Value;
				if (string.IsNullOrEmpty(text))
				{
					// A null value becomes an empty string so that Trim can run.
					text = string.Empty;
				}
				text = text.Trim();
				// Trims, then limits the length. A 250-character value becomes its first 200
				// characters plus "...", 203 in all. Values of 200 characters or fewer stay whole.
				text = !string.IsNullOrEmpty(text) && text.Length > 200
				    ? text.Substring(0, 200) + "..."
				    : text;
			}
			
			TextRenderer.DrawText(g, text, cdv.RegularFont,
				new Rectangle(r1.X, r1.Y, r1.Width, r1.Height),
				cdv.TextColor, cdv.BackgroundColor, flags2);
		}

		private static void OwnerDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = false;
		}

		private static void OwnerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = false;
		}

		/// <summary>
		/// Runs the forced row-height setup only on the first call for this instance. It waits
		/// until the control exists because measuring needs CreateGraphics.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!_onCreateControlCalled)
			{
				_onCreateControlCalled = true;
				AdjustDummyImageList(true);
			}
		}

		private void AdjustDummyImageList(bool force)
		{
			var tmp = new CalculatedDrawingValuesBase();
			CalculateDrawingValuesBase(tmp);
			AdjustDummyImageList(force, tmp);
		}

		/// <summary>
		/// A list view sizes its rows from the small image, so the blank 20-by-TotalItemHeight
		/// bitmap sets the row height. Paint calls pass force as false and do nothing here.
		/// </summary>
		private void AdjustDummyImageList(bool force, CalculatedDrawingValuesBase e)
		{
			if (force)
			{
				_dummyImageList.Images.Clear();
				var dummyImage = new Bitmap(20, e.TotalItemHeight);
				_dummyImageList.Images.Add(dummyImage);
				SmallImageList = _dummyImageList;
				SmallImageList.ImageSize = dummyImage.Size;
			}
		}

		/// <summary>
		/// With LineHeight 13: HeadlineTextDistance is 13, Distance 6, HalfDistance 3, and
		/// TotalItemHeight is 12 + 26 + 13 = 51. A row that tall has a 39-pixel content area, which
		/// leaves 13 pixels, one body line, below the name.
		/// </summary>
		private void CalculateDrawingValuesBase(CalculatedDrawingValuesBase result)
		{
			result.RegularFont = Font;

			if (!_everCalculatedCacheItems)
			{
				using (var g = CreateGraphics())
				{
					_boldFont = new Font(Font, FontStyle.Bold);
					_lineHeight = g.MeasureString("yT", result.RegularFont).ToSize().Height;
				}

				_everCalculatedCacheItems = true;
			}

			result.BoldFont = _boldFont;
			result.LineHeight = _lineHeight;

			result.HeadlineTextDistance = (int)(result.LineHeight / 1.0);
			result.Distance = (int)(result.LineHeight / 2.0);
			result.HalfDistance = (int)(result.LineHeight / 4.0);
			result.ImageDistanceHorz = result.HalfDistance;
			result.TotalItemHeight = (2 * result.Distance) + (2 * result.LineHeight) + result.HeadlineTextDistance;
		}

		/// <summary>
		/// The Tag must be a Pair&lt;string, WebAttribute&gt;. An empty attribute gets the
		/// teaser_empty icon and gray text even when selected. A filled one gets highlight text
		/// only when the row is both focused and selected.
		/// </summary>
		private CalculatedDrawingValues CalculateDrawingValues(Rectangle boundsRectangle, DrawListViewItemEventArgs e)
		{
			var result = new CalculatedDrawingValues();
			CalculateDrawingValuesBase(result);
			result.IsFocused = Focused;
			result.IsSelected = e.Item.Selected;
			var thePair = e.Item.Tag as Pair<string, WebAttribute>;

			result.TeaserName = thePair.First;
			result.TeaserAttribute = thePair.Second;

			if (RuntimeBase.Code.Model.DBObjectBase.IsNullOrEmpty(result.TeaserAttribute))
			{
				result.TeaserImage = teaserImageList.Images["teaser_empty"];
				result.TextColor = Color.Gray;
			}
			else
			{
				result.TeaserImage = teaserImageList.Images["teaser_filled"];

				if (result.IsFocused && result.IsSelected)
				{
					result.TextColor = SystemColors.HighlightText;
				}
				else
				{
					result.TextColor = SystemColors.WindowText;
				}
			}

			// Even rows use the window color and odd rows the blended color. A focused selection
			// overrides both below.
			if (e.ItemIndex % 2 == 0)
			{
				result.BackgroundColor = SystemColors.Window;
				result.BackgroundBrush = SystemBrushes.Window;
			}
			else
			{
				result.BackgroundColor = AlternatingBackgroundColor;
				result.BackgroundBrush = AlternatingBackgroundBrush;
			}

			if (result.IsFocused && result.IsSelected)
			{
				result.BackgroundColor = SystemColors.Highlight;
				result.BackgroundBrush = SystemBrushes.Highlight;
			}

			result.FramePen = SystemPens.Highlight;
			result.SeparatorLinePen = SystemPens.ButtonFace;
			// The content sits right of the icon and keeps a Distance margin on the right, top and
			// bottom. With ImageDistanceHorz 3, a 32-pixel icon and Distance 6, it starts 41
			// pixels in and is 47 pixels narrower than the row.
			result.ContentRectangle = new Rectangle(
					boundsRectangle.Left + result.ImageDistanceHorz + result.TeaserImage.Width + result.Distance,
					boundsRectangle.Top + result.Distance,
				boundsRectangle.Width - (result.ImageDistanceHorz + result.TeaserImage.Width + (2 * result.Distance)),
				boundsRectangle.Height - (2 * result.Distance));

			return result;
		}

		/// <summary>
		/// Blends ButtonFace two thirds of the way toward Window, once, using Color.Empty as the
		/// not-yet-computed marker. For example, 240 and 255 give 240 + (int)(15 * 2/3) = 250.
		/// </summary>
		private static Color AlternatingBackgroundColor
		{
			get
			{
				if (_alternatingBackgroundColor == Color.Empty)
				{
					Color buttonFaceColor = SystemColors.ButtonFace;
					Color windowColor = SystemColors.Window;
					const double factor = 0.6666666666666666666666666666666666666666666666666666666666666666666666666666666666666;

					int red = buttonFaceColor.R + (int)((windowColor.R - buttonFaceColor.R) * factor);
					int green = buttonFaceColor.G + (int)((windowColor.G - buttonFaceColor.G) * factor);
					int blue = buttonFaceColor.B + (int)((windowColor.B - buttonFaceColor.B) * factor);
					_alternatingBackgroundColor = Color.FromArgb(red, green, blue);
				}

				return _alternatingBackgroundColor;
			}
		}

		private static Brush AlternatingBackgroundBrush
		{
			get
			{
				if (_alternatingBackgroundBrush == null)
				{
					_alternatingBackgroundBrush = new SolidBrush(AlternatingBackgroundColor);
				}

				return _alternatingBackgroundBrush;
			}
		}

		/// <summary>
		/// components owns teaserImageList, so disposing it releases the teaser icons.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof (CoreAreaTeaserListControl));
			teaserImageList = new ImageList(components);
			SuspendLayout();

			teaserImageList.ImageStream = (ImageListStreamer) (resources.GetObject("teaserImageList.ImageStream"));
			teaserImageList.TransparentColor = Color.Transparent;
			teaserImageList.Images.SetKeyName(0, "teaser_empty");
			teaserImageList.Images.SetKeyName(1, "teaser_filled");

			ResumeLayout(false);
		}

		#endregion Vom Komponenten-Designer generierter Code
	}
}
