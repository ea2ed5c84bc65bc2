/*
 * Builds a tab page whose background color is fixed to the current skin's dialog background, read
 * when each page is constructed, and whose padding is fixed to MyWizardDimensions.ContentPadding.
 * The BackColor and Padding overrides ignore any assigned value and reapply these fixed ones. The
 * page client appearance gets the same color in the constructor and again once the control is
 * created. In design mode the content area inside the padding is outlined with a dashed rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Resources = NorvoFen.ExtendedControls.Core.Properties.Resources;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
	/// <summary>
	///		A wizard tab page.
	/// </summary>
	public class MyWizardTabPage : XtraTabPage
	{
		/// <summary>
		/// The background color.
		/// </summary>
		private readonly Color _bgColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;

		/// <summary>
		/// Constructor of the <see cref="MyWizardTabPage"/> class.
		/// </summary>
		public MyWizardTabPage()
			: base()
		{
			this.BackColor = this._bgColor;
			this.Padding = MyWizardDimensions.ContentPadding;

			this.Appearance.PageClient.BackColor = this._bgColor;
			this.Appearance.PageClient.Options.UseBackColor = true;
		}

		/// <summary>
		/// Set color.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Reapplied after base creation so the page client uses the skin color from this point
			// on as well.
			this.Appearance.PageClient.BackColor = this._bgColor;
			this.Appearance.PageClient.Options.UseBackColor = true;
		}

		#region native (hide in editor)

		/// <summary>
		/// The padding.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding
		{
			get => MyWizardDimensions.ContentPadding;
			set
			{
				// The incoming value is discarded; the base padding is always reset to the fixed
				// content padding.
				base.Padding = MyWizardDimensions.ContentPadding;
			}
		}

		/// <summary>
		/// The back color.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get => this._bgColor;
			set
			{
				// The assigned color is ignored and the skin color is reapplied.
				base.BackColor = this._bgColor;
			}
		}

		/// <summary>
		/// Adds some visual apperance to the control via outline.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (DesignModeHelper.IsDesignMode)
			{
				using (var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
				{
					using (var dashedPen = new Pen(brush))
					{
						// For example, a 400x300 client area with padding 10 on each side gives
						// (10, 10, 380, 280); Inflate(-1, -1) then yields (11, 11, 378, 278), so
						// the outline sits one pixel inside the content area.
						var rect = new Rectangle(
							this.ClientRectangle.Left + this.Padding.Left,
							this.ClientRectangle.Top + this.Padding.Top,
							this.ClientRectangle.Width - this.Padding.Horizontal,
							this.ClientRectangle.Height - this.Padding.Vertical);
						rect.Inflate(-1, -1);
						e.Graphics.DrawRectangle(dashedPen, rect);
					}
				}
			}
		}

		#endregion
	}
}
