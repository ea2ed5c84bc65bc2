// Stand-in for DevExpress (XtraBars.Alerter): alert windows that pop up in the screen corner with caption, text, image and close button, laid out by their view info.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;

namespace DevExpress.XtraBars.Alerter
{
	public enum AlertFormControlBoxPosition { Top, Right }
	public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

	public class AlertInfo
	{
		public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
		public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text) { HotTrackedText = hotTrackedText; }
		public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
		public AlertInfo(string caption, string text, string hotTrackedText, Image image) : this(caption, text, hotTrackedText) { Image = image; }
		public AlertInfo(string caption, string text, string hotTrackedText, Image image, object tag) : this(caption, text, hotTrackedText, image) { Tag = tag; }
		public string Caption { get; set; }
		public string Text { get; set; }
		public string HotTrackedText { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
		string GetCaption() { return Caption ?? string.Empty; }
	}

	public class AlertButton
	{
		public AlertButton() { }
		public AlertButton(Image image) { Image = image; }
		public Image Image { get; set; }
		public string Hint { get; set; }
		public bool Visible { get; set; } = true;
		public bool Predefined { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public object Tag { get; set; }
	}
	public class AlertButtonCollection : System.Collections.ObjectModel.Collection<AlertButton>
	{
		AlertButton GetFirstPredefinedButton() { return this.FirstOrDefault(b => b.Predefined && b.Visible); }
	}

	public interface IAlertControl
	{
		bool AllowHtmlText { get; }
		bool AutoHeight { get; }
		AppearanceObject AppearanceCaption { get; }
		AppearanceObject AppearanceText { get; }
		AppearanceObject AppearanceHotTrackedText { get; }
		AlertFormControlBoxPosition ControlBoxPosition { get; }
	}

	public class AlertClickEventArgs : EventArgs
	{
		public AlertClickEventArgs(AlertInfo info, AlertFormCore form) { Info = info; AlertForm = form; }
		public AlertInfo Info { get; } public AlertFormCore AlertForm { get; }
	}
	public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

	public enum AlertFormCloseReason { TimeUp, CloseClick, UserClosing }

	public class AlertFormEventArgs : EventArgs
	{
		public AlertFormEventArgs(AlertFormCore form) { AlertForm = form; }
		public AlertFormCore AlertForm { get; }
	}
	public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

	public class AlertFormLoadEventArgs : AlertFormEventArgs
	{
		public AlertFormLoadEventArgs(AlertFormCore form) : base(form) { }
	}
	public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);

	public class AlertFormWidthEventArgs : EventArgs
	{
		public AlertFormWidthEventArgs(int width) { Width = width; }
		public int Width { get; set; }
	}
	public delegate void AlertFormWidthEventHandler(object sender, AlertFormWidthEventArgs e);

	public class AlertFormClosingEventArgs : AlertFormEventArgs
	{
		public AlertFormClosingEventArgs(AlertFormCore form, AlertFormCloseReason closeReason) : base(form) { CloseReason = closeReason; }
		public AlertFormCloseReason CloseReason { get; }
	}
	public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

	/// <summary>Shows alert forms over the owner's screen corner; they close after AutoFormDelay.</summary>
	public class AlertControl : Component, IAlertControl
	{
		public AlertControl() { }
		public AlertControl(IContainer container) { if (container != null) container.Add(this); }
		public bool AllowHotTrack { get; set; } = true;
		public bool AllowHtmlText { get; set; }
		public bool AutoHeight { get; set; }
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public AppearanceObject AppearanceText { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
		public AlertFormControlBoxPosition ControlBoxPosition { get; set; }
		public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
		public int AutoFormDelay { get; set; } = 7000;
		/// <summary>
		/// No pin button is ever added in this stub, so ShowPinButton and AllowHotTrack change
		/// nothing; in DevExpress the pin button keeps an alert open after its delay runs out, and
		/// hot tracking shows HotTrackedText under the pointer.
		/// </summary>
		public bool ShowPinButton { get; set; } = true;
		public bool ShowCloseButton { get; set; } = true;
		public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
		public event AlertClickEventHandler AlertClick;
		public event AlertFormLoadEventHandler FormLoad;
		public event AlertFormEventHandler BeforeFormShow;
		public event AlertFormWidthEventHandler GetDesiredAlertFormWidth;
		public event AlertFormClosingEventHandler FormClosing;
		internal void RaiseAlertClick(AlertClickEventArgs e) { if (AlertClick != null) AlertClick(this, e); }
		public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
		public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text, image)); }
		public void Show(Form owner, string caption, string text, string hotTrackedText) { Show(owner, new AlertInfo(caption, text, hotTrackedText)); }
		public void Show(Form owner, AlertInfo info)
		{
			// Shown from a worker thread (a build or publish reports its start there), the alert opens on its owner's thread, whose message loop runs its timer.
			if (owner != null && owner.IsHandleCreated && owner.InvokeRequired) { owner.BeginInvoke(new Action(() => Show(owner, info))); return; }
			var screen = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
			var size = new Size(320, 100);
			// Each alert takes the same corner position here, so a second alert shown before the
			// first closes covers it, where DevExpress stacks the open alerts; the form also
			// appears at once, without the showing effect DevExpress plays.
			var loc = FormLocation == AlertFormLocation.TopLeft ? screen.Location : FormLocation == AlertFormLocation.TopRight ? new Point(screen.Right - size.Width, screen.Top) : FormLocation == AlertFormLocation.BottomLeft ? new Point(screen.Left, screen.Bottom - size.Height) : new Point(screen.Right - size.Width, screen.Bottom - size.Height);
			if (GetDesiredAlertFormWidth != null)
			{
				var widthArgs = new AlertFormWidthEventArgs(size.Width);
				GetDesiredAlertFormWidth(this, widthArgs);
				size.Width = widthArgs.Width;
				if (FormLocation == AlertFormLocation.TopRight || FormLocation == AlertFormLocation.BottomRight) loc.X = screen.Right - size.Width;
			}
			var form = CreateAlertForm(loc, this, info);
			form.Size = size;
			var closeReason = AlertFormCloseReason.TimeUp;
			form.MouseClick += (s, e) =>
			{
				var button = form.Buttons.FirstOrDefault(b => b.Visible && b.Bounds.Contains(e.Location));
				// A click on a visible button that is not predefined does nothing in this stub;
				// DevExpress raises a ButtonClick event for the control's own buttons, an event
				// this stub does not have.
				if (button == null) { closeReason = AlertFormCloseReason.UserClosing; RaiseAlertClick(new AlertClickEventArgs(info, form)); }
				else if (button.Predefined) { closeReason = AlertFormCloseReason.CloseClick; form.Close(); }
			};
			form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { closeReason = AlertFormCloseReason.CloseClick; form.Close(); } };
			form.FormClosing += (s, e) => { if (FormClosing != null) FormClosing(this, new AlertFormClosingEventArgs(form, closeReason)); };
			if (BeforeFormShow != null) BeforeFormShow(this, new AlertFormEventArgs(form));
			if (FormLoad != null) FormLoad(this, new AlertFormLoadEventArgs(form));
			form.ShowAlert(owner, AutoFormDelay);
		}
		protected virtual AlertForm CreateAlertForm(Point location, AlertControl control, AlertInfo info) { return new AlertForm(location, control, info); }
	}

	/// <summary>The alert window: laid out by its view info, painted with the control's appearances.</summary>
	public class AlertFormCore : Form
	{
		AlertViewInfo viewInfo;
		internal AlertFormCore(IAlertControl control, AlertInfo info)
		{
			Info = info; AlertControl = control;
			FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; TopMost = true;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.Info;
			// The predefined close button (ShowCloseButton) comes before the control's own buttons.
			var alertControl = control as AlertControl;
			if (alertControl != null && alertControl.ShowCloseButton) Buttons.Add(new AlertButton { Predefined = true });
			if (alertControl != null) foreach (var b in alertControl.Buttons) Buttons.Add(b);
		}
		internal IAlertControl AlertControl { get; }
		public AlertInfo Info { get; }
		public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
		public AlertFormControlBoxPosition ControlBoxPosition { get { return AlertControl.ControlBoxPosition; } }
		public bool AllowHtmlText { get { return AlertControl.AllowHtmlText; } }
		public AlertViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		protected virtual AlertViewInfo CreateViewInfo() { return AlertControl.AutoHeight ? new AlertAutoHeightViewInfo(this) : new AlertViewInfo(this); }
		protected override bool ShowWithoutActivation { get { return true; } }
		internal void ShowAlert(Form owner, int delay)
		{
			Show(owner);
			ViewInfo.Calculate();
			Invalidate();
			// Mono closes no form that a modal dialog has disabled: the alert closes after its time while one is open too.
			if (delay > 0) { var t = new Timer { Interval = delay }; t.Tick += (s, e) => { t.Dispose(); Enabled = true; Close(); }; t.Start(); }
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (IsHandleCreated) ViewInfo.Calculate(); }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var cache = new GraphicsCache(e.Graphics)) ViewInfo.Draw(cache);
		}
	}
	public class AlertForm : AlertFormCore
	{
		readonly IAlertControl control;
		public AlertForm(Point location, IAlertControl control, AlertInfo info) : base(control, info) { this.control = control; Location = location; }
	}

	/// <summary>Layout of an alert: image left, caption and text right.</summary>
	public class AlertViewInfo
	{
		protected Rectangle captionRectangle, imageRectangle, textRectangle;
		protected Point topElementOffset;
		protected readonly AppearanceObject appearanceCaption, appearanceText;
		public AlertViewInfo(AlertFormCore form)
		{
			Owner = form;
			appearanceCaption = new AppearanceObject(form.AlertControl.AppearanceCaption);
			if (!appearanceCaption.Options.UseFont) appearanceCaption.Font = new Font(form.Font, FontStyle.Bold);
			appearanceText = new AppearanceObject(form.AlertControl.AppearanceText);
			appearanceCaption.TextOptions.WordWrap = appearanceText.TextOptions.WordWrap = WordWrap.Wrap;
		}
		public AlertFormCore Owner { get; }
		public AlertInfo Info { get { return Owner.Info; } }
		public int Indent { get { return 8; } }
		public Rectangle CaptionRectangle { get { return captionRectangle; } }
		public Rectangle ImageRectangle { get { return imageRectangle; } }
		public Rectangle TextRectangle { get { return textRectangle; } }
		public virtual int RealFormHeight { get { return Owner.Height; } }
		public virtual void Calculate()
		{
			CalculateImageRectangle();
			using (var g = Owner.CreateGraphics())
			{
				var x = imageRectangle.IsEmpty ? Indent : imageRectangle.Right + Indent;
				var w = Owner.ClientSize.Width - x - Indent;
				var ch = Size.Ceiling(appearanceCaption.CalcTextSize(g, Info.Caption ?? string.Empty, w));
				captionRectangle = new Rectangle(x, Indent + topElementOffset.Y, w, ch.Height);
				var th = Size.Ceiling(appearanceText.CalcTextSize(g, Info.Text ?? string.Empty, w));
				textRectangle = new Rectangle(x, captionRectangle.Bottom + 4, w, th.Height);
			}
		}
		protected void CalculateImageRectangle() { imageRectangle = CalculateImageRectangleCore(); }
		protected virtual Rectangle CalculateImageRectangleCore()
		{
			var img = Info == null ? null : Info.Image;
			return img == null ? Rectangle.Empty : new Rectangle(Owner.ClientRectangle.X + Indent, Owner.ClientRectangle.Y + Indent + topElementOffset.Y, img.Width, img.Height);
		}
		internal void Draw(GraphicsCache cache)
		{
			var r = Owner.ClientRectangle; r.Width--; r.Height--;
			cache.DrawRectangle(cache.GetPen(SystemColors.ControlDark), r);
			if (Info.Image != null) cache.DrawImage(Info.Image, imageRectangle);
			// Caption and text are drawn as plain strings even when AllowHtmlText is set, and
			// CalcHtmlTextSize measures them as plain text too; DevExpress renders their HTML tags
			// in that case.
			cache.DrawString(Info.Caption, appearanceCaption.Font, appearanceCaption.GetForeBrush(cache), captionRectangle, appearanceCaption.GetStringFormat());
			cache.DrawString(Info.Text, appearanceText.Font, appearanceText.GetForeBrush(cache), textRectangle, appearanceText.GetStringFormat());
			// In this stub only the auto-height layout gives buttons bounds, so without AutoHeight
			// the close button is neither drawn nor clickable, unlike DevExpress, which shows it
			// in both layouts.
			foreach (var b in Owner.Buttons.Where(b => b.Visible && b.Predefined && !b.Bounds.IsEmpty))
			{
				var x = Rectangle.Inflate(b.Bounds, -4, -4);
				cache.DrawLine(cache.GetPen(SystemColors.ControlDark), x.Location, new Point(x.Right, x.Bottom));
				cache.DrawLine(cache.GetPen(SystemColors.ControlDark), new Point(x.Right, x.Top), new Point(x.Left, x.Bottom));
			}
		}
	}

	/// <summary>An alert layout whose form height follows the text.</summary>
	public class AlertAutoHeightViewInfo : AlertViewInfo
	{
		protected int topElementHeight;
		protected Point buttonsOffset = new Point(4, 4);
		public AlertAutoHeightViewInfo(AlertFormCore form) : base(form) { }
		public StringInfo CaptionInfo { get; set; }
		public override void Calculate()
		{
			CalculateSkinElementsInfo();
			CalculateTopElementRectangle();
			CalculateImageRectangle();
			using (var g = Owner.CreateGraphics())
			{
				var x = imageRectangle.IsEmpty ? Indent : imageRectangle.Right + Indent;
				var h = Size.Ceiling(appearanceCaption.CalcTextSize(g, Info.Caption ?? string.Empty, Owner.ClientSize.Width - x - Indent)).Height;
				captionRectangle = CalcTextRectangle(x, Indent + topElementHeight, Owner.ClientSize.Width - x - Indent, h);
			}
			CalculateTextRectangle();
			CalculateButtons();
			PatchFormHeight();
		}
		protected void CalculateSkinElementsInfo() { }
		protected void CalculateTopElementRectangle() { topElementHeight = 0; topElementOffset = Point.Empty; }
		protected void CalculateTextRectangle()
		{
			using (var cache = new GraphicsCache(Owner.CreateGraphics()))
			{
				var size = Owner.AllowHtmlText ? CalcHtmlTextSize(cache) : new Rectangle(Point.Empty, Size.Ceiling(appearanceText.CalcTextSize(cache, Info.Text ?? string.Empty, captionRectangle.Width)));
				textRectangle = CalcTextRectangle(captionRectangle.X, captionRectangle.Bottom + 4, captionRectangle.Width, size.Height);
				cache.Graphics.Dispose();
			}
		}
		protected void CalculateButtons()
		{
			var buttons = Owner.Buttons;
			if (buttons == null) return;
			int x = Owner.ClientSize.Width - buttonsOffset.X;
			foreach (var b in buttons.Where(b => b.Visible)) { var w = b.Image == null ? 16 : b.Image.Width; x -= w; b.Bounds = new Rectangle(x, buttonsOffset.Y, w, w); x -= 2; }
		}
		int GetButtonsBarHeight() { return Owner.Buttons == null || Owner.Buttons.Count == 0 ? 0 : 16; }
		protected void PatchFormHeight() { Owner.Height = Math.Max(RealFormHeight, 40); }
		public override int RealFormHeight { get { return Math.Max(CaptionRectangle.Height + TextRectangle.Height + 4, ImageRectangle.Height) + 2 * Indent + topElementHeight + GetButtonsBarHeight(); } }
		protected virtual Rectangle CalcHtmlTextSize(GraphicsCache cache) { return new Rectangle(Point.Empty, Size.Ceiling(appearanceText.CalcTextSize(cache, Info.Text ?? string.Empty, captionRectangle.Width))); }
		protected virtual Rectangle CalcTextRectangle(int x, int y, int width, int height) { return new Rectangle(x, y, Math.Max(0, width), Math.Max(0, height)); }
	}
}
