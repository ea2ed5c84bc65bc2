/*
 * A skinned scrollable control with a fixed height that hosts one inner LayoutSelectRootControl.
 * It creates that control lazily and forwards adding layouts, counting elements and reading the
 * selection to it. Every public member first calls ensureChildControl, so Controls[0] exists
 * before it is cast. The inner control's NeedUpdateUI and double-click events are raised again
 * from this control. Height, size limits and back color are pinned to DimensionInfos and the
 * current skin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend
{
	public class CombinedLargeLayoutSelectionControl : MyScrollableControl
	{
		public CombinedLargeLayoutSelectionControl()
		{
			// Runtime-only setup; at design time none of these styles, sizes or skin colors are
			// applied, and OnPaint draws a marker border instead.
			if (!DesignModeHelper.IsDesignMode) {
				DoubleBuffered = true;

				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

				SetStyle(ControlStyles.StandardDoubleClick, false);
				SetStyle(ControlStyles.StandardClick, true);
				SetStyle(ControlStyles.Selectable, true);
				
				UpdateStyles();
				
				Enabled = true;
				Visible = true;
				TabStop = true;

				// Resolves to the Height property below, which ignores the value and applies
				// OuterControlTotalHeight.
				Height = DimensionInfos.OuterControlTotalHeight;

				BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor;
			}
		}

		public void SelectAndFocus()
		{
			this.Select();
			this.Focus();

			// Focus ends on the root control, which is created here if nothing has created it yet.
			this.ensureChildControl();

			this.Controls[0].Select();
			this.Controls[0].Focus();
		}

		protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

		public event EventHandler LayoutOrVariantDoubleClick;

		public void AddLayouts(params Configuration.BaseLayoutInfo[] infos)
		{
			this.ensureChildControl();
			
			var rootControl = (BackendBase.LayoutSelectRootControl)this.Controls[0];

			rootControl.AddLayouts(infos);
			// Runs after every add, so each call selects the first element again.
			rootControl.SelectFirst();
		}

		public int ElementCount
		{
			get
			{
				this.ensureChildControl();
				return ((BackendBase.LayoutSelectRootControl)this.Controls[0]).ElementCount;
			}
		}

		public Configuration.BaseLayoutInfo GetSelectedLayout()
		{
			this.ensureChildControl();
			return ((BackendBase.LayoutSelectRootControl)this.Controls[0]).GetSelectedLayout();
		}

		public Configuration.BaseVariantInfo GetSelectedVariant()
		{
			this.ensureChildControl();
			return ((BackendBase.LayoutSelectRootControl)this.Controls[0]).GetSelectedVariant();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			this.ensureChildControl();
		}

		/// <summary>
		/// Creates the root control only while there are no children, and every cast of Controls[0]
		/// depends on it being first. Top centers it vertically with 17 pixels held back: heights
		/// of 217 and 150 give (217 - 150 - 17) / 2 = 25.
		/// </summary>
		private void ensureChildControl()
		{
			if (Controls.Count <= 0) {
				var panel = new BackendBase.LayoutSelectRootControl() {
					TabIndex = 0,
					Anchor = (AnchorStyles.Top | AnchorStyles.Left),
					Height = DimensionInfos.CoreGlobalInnerControlHeight,
					Left = 0,
					Top = (this.Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2,
				};
				
				panel.NeedUpdateUI += (_, _) => this.NotifyNeedUpdateUI();

				// The inner sender and arguments are dropped; subscribers receive this control and
				// EventArgs.Empty.
				panel.LayoutOrVariantDoubleClick += (b, c) => this.LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);

				this.Controls.Add(panel);
			}
		}

		/// <summary>
		/// Both get and set use the skin color, so assigned values are discarded; the attributes
		/// keep the property out of the designer and out of serialization.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor { 
			get => ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor; 
			set => base.BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor; 
		}

		/// <summary>
		/// Hides Control.Height rather than overriding it, so the pin applies only through this
		/// type; the assigned value is ignored.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public int Height {
			get => DimensionInfos.OuterControlTotalHeight; 
		set => base.Height = DimensionInfos.OuterControlTotalHeight; 
		}

		/// <summary>
		/// Minimum and maximum share one height, so only the width can vary, between 10 and 16384.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Size MinimumSize {
			get => new Size(10, DimensionInfos.OuterControlTotalHeight); 
			set => base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Size MaximumSize { 
			get => new Size(16384, DimensionInfos.OuterControlTotalHeight); 
			set => base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight); 
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if(DesignModeHelper.IsDesignMode)
			{
				// DesignTime

				using (HatchBrush pb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
				using(Pen p = new Pen(pb)) {
					Rectangle r = ClientRectangle;
					// Shrinking by one pixel keeps the right and bottom edges visible, because
					// DrawRectangle spans Width + 1 pixels.
					r.Inflate(-1, -1);
					e.Graphics.DrawRectangle(p, r);
				}
			}
		}
	}
}
