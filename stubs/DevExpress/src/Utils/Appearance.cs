// Stand-in for DevExpress (DevExpress.Utils appearance): colours, font and text options that the stand-in controls paint with.
using System;
using System.Drawing;
using System.Drawing.Text;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap, True = Wrap, False = NoWrap }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum Locations { Default, Top, Bottom, Left, Right }

	public interface IAppearanceOwner { bool IsLoading { get; } }

	public class TextOptions
	{
		public static readonly TextOptions DefaultOptionsMultiLine = new TextOptions { WordWrap = WordWrap.Wrap };
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
		public Trimming Trimming { get; set; }

		public void Assign(TextOptions source)
		{
			HAlignment = source.HAlignment; VAlignment = source.VAlignment; WordWrap = source.WordWrap; Trimming = source.Trimming;
		}

		public StringFormat GetStringFormat()
		{
			var f = new StringFormat();
			f.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
			f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
			if (WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
			switch (Trimming)
			{
				case Trimming.None: f.Trimming = StringTrimming.None; break;
				case Trimming.Word: f.Trimming = StringTrimming.Word; break;
				case Trimming.EllipsisCharacter: f.Trimming = StringTrimming.EllipsisCharacter; break;
				case Trimming.EllipsisWord: f.Trimming = StringTrimming.EllipsisWord; break;
				case Trimming.EllipsisPath: f.Trimming = StringTrimming.EllipsisPath; break;
				default: f.Trimming = StringTrimming.Character; break;
			}
			return f;
		}
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
	}

	public class AppearanceDefault
	{
		public AppearanceDefault() { }
		public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
		public AppearanceDefault(Color foreColor, Color backColor, Font font) : this(foreColor, backColor) { Font = font; }
		public AppearanceDefault(Color foreColor, Color backColor, Color borderColor) : this(foreColor, backColor) { BorderColor = borderColor; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public Font Font { get; set; }
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
	}

	/// <summary>Colours, font and text layout of one painted part; a setter marks its Options.UseXxx as DevExpress does.</summary>
	public class AppearanceObject : ICloneable, IDisposable
	{
		static Font defaultFont = SystemFonts.DefaultFont;
		public static Font DefaultFont { get { return defaultFont; } set { defaultFont = value ?? SystemFonts.DefaultFont; } }

		Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
		Font font;
		Image image;

		public AppearanceObject() { }
		public AppearanceObject(AppearanceObject source) { if (source != null) Assign(source); }

		public event EventHandler Changed;
		public event EventHandler SizeChanged;

		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();

		public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = value != Color.Empty; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { if (foreColor == value && Options.UseForeColor == (value != Color.Empty)) return; foreColor = value; Options.UseForeColor = value != Color.Empty; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = value != Color.Empty; OnChanged(); } }
		public Font Font { get { return font ?? DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); if (SizeChanged != null) SizeChanged(this, EventArgs.Empty); } }
		public Image Image { get { return image; } set { image = value; Options.UseImage = value != null; OnChanged(); } }
		public Image DisabledImage { get; set; }
		public Image HoverImage { get; set; }
		public Image PressedImage { get; set; }
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

		public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } }

		protected virtual void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		public virtual void Assign(AppearanceObject source)
		{
			if (source == null) return;
			backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor; borderColor = source.borderColor;
			font = source.font; image = source.image;
			Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
			Options.UseFont = source.Options.UseFont; Options.UseBorderColor = source.Options.UseBorderColor;
			Options.UseTextOptions = source.Options.UseTextOptions; Options.UseImage = source.Options.UseImage;
			TextOptions.Assign(source.TextOptions);
			OnChanged();
		}

		public void Assign(AppearanceDefault source)
		{
			if (source == null) return;
			if (source.ForeColor != Color.Empty) ForeColor = source.ForeColor;
			if (source.BackColor != Color.Empty) BackColor = source.BackColor;
			if (source.BorderColor != Color.Empty) BorderColor = source.BorderColor;
			if (source.Font != null) Font = source.Font;
		}

		public virtual void Reset()
		{
			backColor = backColor2 = foreColor = borderColor = Color.Empty; font = null; image = null;
			Options.UseBackColor = Options.UseForeColor = Options.UseFont = Options.UseBorderColor = Options.UseTextOptions = Options.UseImage = false;
			OnChanged();
		}

		public virtual object Clone() { return new AppearanceObject(this); }
		public void Dispose() { }

		public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }
		public StringFormat GetStringFormat(TextOptions defaultOptions) { return (Options.UseTextOptions ? TextOptions : defaultOptions ?? TextOptions).GetStringFormat(); }

		public Color GetForeColor() { return ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor; }
		public Color GetBackColor() { return BackColor; }
		public Font GetFont() { return Font; }
		public Brush GetBackBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(BackColor.IsEmpty ? SystemColors.Control : BackColor); }
		public Brush GetForeBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(GetForeColor()); }

		public SizeF CalcTextSize(Graphics g, string text, int width) { return CalcTextSize(g, GetStringFormat(), text, width); }
		public SizeF CalcTextSize(Graphics g, StringFormat format, string text, int width)
		{
			return width > 0 ? g.MeasureString(text ?? string.Empty, Font, width, format) : g.MeasureString(text ?? string.Empty, Font, new PointF(0, 0), format);
		}
		public SizeF CalcTextSize(DevExpress.Utils.Drawing.GraphicsCache cache, string text, int width) { return CalcTextSize(cache.Graphics, text, width); }
		public SizeF CalcTextSize(DevExpress.Utils.Drawing.GraphicsCache cache, StringFormat format, string text, int width) { return CalcTextSize(cache.Graphics, format, text, width); }
		public void FillRectangle(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds) { cache.FillRectangle(GetBackBrush(cache), bounds); }
		public Size CalcDefaultTextSize(Graphics g) { return Size.Ceiling(g.MeasureString("Wg", Font)); }
		public Size CalcDefaultTextSize() { using (var bmp = new Bitmap(1, 1)) using (var g = Graphics.FromImage(bmp)) return CalcDefaultTextSize(g); }

		public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds)
		{
			cache.DrawString(text, Font, GetForeBrush(cache), bounds, GetStringFormat());
		}
		public void DrawBackground(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds)
		{
			if (!BackColor.IsEmpty) cache.FillRectangle(cache.GetSolidBrush(BackColor), bounds);
		}

		public static void Combine(AppearanceObject target, AppearanceObject[] sources)
		{
			foreach (var s in sources)
			{
				if (s == null) continue;
				if (s.Options.UseBackColor && !target.Options.UseBackColor) target.BackColor = s.BackColor;
				if (s.Options.UseForeColor && !target.Options.UseForeColor) target.ForeColor = s.ForeColor;
				if (s.Options.UseFont && !target.Options.UseFont) target.Font = s.Font;
				if (s.Options.UseBorderColor && !target.Options.UseBorderColor) target.BorderColor = s.BorderColor;
			}
		}
	}

	/// <summary>One appearance per interaction state (normal, hovered, pressed, disabled).</summary>
	public class StateAppearances
	{
		public StateAppearances() { }
		public StateAppearances(IAppearanceOwner owner) { }
		public AppearanceObject Normal { get; } = new AppearanceObject();
		public AppearanceObject Hovered { get; } = new AppearanceObject();
		public AppearanceObject Pressed { get; } = new AppearanceObject();
		public AppearanceObject Disabled { get; } = new AppearanceObject();

		public virtual void Assign(StateAppearances source)
		{
			Normal.Assign(source.Normal); Hovered.Assign(source.Hovered); Pressed.Assign(source.Pressed); Disabled.Assign(source.Disabled);
		}

		public virtual AppearanceObject GetAppearance(DevExpress.XtraBars.ViewInfo.BarLinkState state)
		{
			if ((state & DevExpress.XtraBars.ViewInfo.BarLinkState.Disabled) != 0) return Disabled;
			if ((state & DevExpress.XtraBars.ViewInfo.BarLinkState.Pressed) != 0) return Pressed;
			if ((state & (DevExpress.XtraBars.ViewInfo.BarLinkState.Hot | DevExpress.XtraBars.ViewInfo.BarLinkState.Highlighted)) != 0) return Hovered;
			return Normal;
		}
	}

	public class FormatInfo
	{
		public string FormatString { get; set; } = string.Empty;
		public FormatType FormatType { get; set; }
		public IFormatProvider Format { get; set; }
		/// <summary>
		/// FormatType is never read in this stub. Any IFormattable value with a non-empty
		/// FormatString is formatted with it, whereas DevExpress applies FormatString only when
		/// FormatType is not None.
		/// </summary>
		public string GetDisplayText(object value)
		{
			if (value == null) return string.Empty;
			var f = value as IFormattable;
			return f != null && !string.IsNullOrEmpty(FormatString) ? f.ToString(FormatString, Format) : value.ToString();
		}
	}
	public enum FormatType { None, Numeric, DateTime, Custom }

	public static class RectangleHelper
	{
		public static Rectangle GetCenterBounds(Rectangle bounds, Size size)
		{
			return new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
		}
	}
}
