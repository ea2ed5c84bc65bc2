/*
 * Shows the wizard's header band at a fixed height of 96 pixels. The caption is drawn vertically
 * centred inside a fixed padding, and a step image chosen by PageIndex sits at the right. Height,
 * minimum and maximum size, padding and BackColor are overridden so that assigned values are
 * ignored and the fixed sizes and the skin colour are always used. Setting PageIndex repaints the
 * control. In the designer the control draws only a dashed outline of the padded content area.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Drawing.Text;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard
{
	/// <summary>
	/// Diese vordefinierte Control repräsentiert das Header-Control im Assistenten "Neue Website
	/// erstellen". Die Höhe wird fest auf 96 Pixel vorgegeben.
	/// </summary>
	public class NewWebsiteWizardHeaderControl : Panel
	{
		private const int MyHeight = 96;

		public NewWebsiteWizardHeaderControl()
		{
			InitializeComponent();

			// Run-time styles, the fixed height and the skin colour are applied only outside the
			// designer.
			if (!DesignModeHelper.IsDesignMode) {
				DoubleBuffered = true;

				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

				UpdateStyles();

				Height = MyHeight;
				BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.HeaderBackgroundColor;
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// The Font is taken from the skin once the control is created and is used to measure
			// the caption; drawing passes the same skin font directly.
			this.Font = ProducerSkinManager.Instance.Common.NewWebsiteWizardHeaderFont;
		}

		public string Caption
		{ 
			get => Text;
			set => Text = value;
		}

		private int _pageIndex = 0;

		public int PageIndex
		{
			get => _pageIndex;
			set
			{
				_pageIndex = value;
				// The control repaints so the step image follows the new index.
				this.Invalidate();
			}
		}

		/// <summary>
		/// The width may grow up to 16384, but the height is pinned to 96 whatever value is
		/// assigned.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Size MaximumSize { get => new Size(16384, MyHeight); set => base.MaximumSize = new Size(16384, MyHeight); }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Size MinimumSize { get => new Size(10, MyHeight); set => base.MinimumSize = new Size(10, MyHeight); }

		/// <summary>
		/// The caption area is inset 26 pixels on the left and 32 on the right, with none at the
		/// top or bottom.
		/// </summary>
		private readonly Padding _myPadding = new Padding(26, 0, 32, 0);

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Padding Padding { 
			get => _myPadding; 
			set => base.Padding = _myPadding; 
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new int Height { get => MyHeight; set => base.Height = MyHeight; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor {
			// The getter ignores any stored value and always reports the current skin colour.
			get => ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.HeaderBackgroundColor; 
			set =>  base.BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.HeaderBackgroundColor; 
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if(DesignModeHelper.IsDesignMode)
			{
				// DesignTime

				using (HatchBrush pb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
				using(Pen p = new Pen(pb)) {
					Rectangle r = new Rectangle(ClientRectangle.Left + this.Padding.Left, ClientRectangle.Top + this.Padding.Top, ClientRectangle.Width - this.Padding.Horizontal, ClientRectangle.Height - this.Padding.Vertical);
					// Shrinking by 1 pixel keeps the right and bottom edges inside the client
					// area, because DrawRectangle covers width + 1 pixels.
					r.Inflate(-1, -1);
					e.Graphics.DrawRectangle(p, r);
				}
			} else {

				// With an empty caption nothing is drawn, not even the step image.
				if (!string.IsNullOrEmpty(this.Text)) {
					Rectangle rect = this.ClientRectangle;

					var realRect = new Rectangle(rect.Left + this.Padding.Left, rect.Top + this.Padding.Top, rect.Width - this.Padding.Horizontal, rect.Height - this.Padding.Vertical);

					var textSize = e.Graphics.MeasureString(this.Text, this.Font);
					// The top is centred and truncated: with the 96-pixel height and a
					// 20-pixel-high text, the top is (96 − 20) / 2 = 38.
					var realTextRect = new Rectangle(realRect.Left, (int)(realRect.Top+ (realRect.Height - textSize.Height)/2f), realRect.Width, (int)textSize.Height);

					using var format = new StringFormat() {
						Trimming = StringTrimming.EllipsisCharacter
					};


					e.Graphics.DrawString(this.Text, ProducerSkinManager.Instance.Common.NewWebsiteWizardHeaderFont, ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.HeaderTextColor), realTextRect, format);

					// Indexes 1 to 3 select Pos2 to Pos4; 0 and any other value fall back to Pos1.
					var img = this._pageIndex switch {
						1 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizardResourcesHolder.Pos2,
						2 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizardResourcesHolder.Pos3,
						3 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizardResourcesHolder.Pos4,
						_ => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizardResourcesHolder.Pos1,
					};

					// The image is drawn at its own size, 28 pixels from the right edge and
					// vertically centred: at width 800 with a 100-pixel image, it starts at x =
					// 672.
					e.Graphics.DrawImage(img, new Rectangle(this.Width - 28 - img.Width, (this.Height- img.Height) / 2, img.Width, img.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // HeaderControl
            // 
            this.Name = "HeaderControl";
            this.Size = new System.Drawing.Size(153, 104);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
