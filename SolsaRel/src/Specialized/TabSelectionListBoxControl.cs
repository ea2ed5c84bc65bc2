/*
 * List box for choosing tabs, drawn without a border on the main form background. The control
 * creates TabSelectionListBoxControlViewInfo, and that view info picks a skin or plain item
 * painter depending on the highlighting mode. The plain painter fills each item with its paint
 * appearance; the skin painter draws only the core item bar. The DrawItem and MeasureItem handlers
 * leave both drawing and sizing to the control.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;

using SolsaRel.Skinning;

// Main.
namespace SolsaRel.Specialized
{
	public class TabSelectionListBoxControl : ListBoxControl
	{
		#region Constructor

		public TabSelectionListBoxControl()
		{
			// Hooked to its own events; neither handler changes item size or drawing.
			this.DrawItem += OnDrawItem;
			this.MeasureItem += OnMeasureItem;
		}

		#endregion

		#region Events

		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
		}

		private void OnDrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			// Handled = false leaves the item to the view info's item painter.
			e.Handled = false;
		}

		#endregion

		#region Overridings

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			return new TabSelectionListBoxControlViewInfo(this);
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();

			// Applied after loading, so it overrides settings made before the control loaded.
			this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.BackColor = SkinHelper.MainFormBackgroundColor;
		}

		#endregion
	}

	public class TabSelectionListBoxControlItemPainter : ListBoxItemPainter
	{
		#region Overridings

		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			// Fills only the item bounds with the current paint appearance, giving a flat item
			// background.
			e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
		}

		#endregion
	}

	public class TabSelectionListBoxControlSkinItemPainter : ListBoxSkinItemPainter
	{
		#region Overridings

		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			// Draws only the core item bar, skipping the rest of the skin painter's item-bar
			// drawing.
			DrawItemBarCore(e);
		}

		#endregion
	}

	public class TabSelectionListBoxControlViewInfo : BaseListBoxViewInfo
	{
		#region Constructor

		public TabSelectionListBoxControlViewInfo(BaseListBoxControl owner) : base(owner)
		{
		}

		#endregion

		#region Functions

		protected override BaseListBoxItemPainter CreateItemPainter()
		{
			// The skin painter is used only when skinned highlighting is on; otherwise the flat
			// painter is used.
			if (IsSkinnedHighlightingEnabled)
			{
				return new TabSelectionListBoxControlSkinItemPainter();
			}
			else
			{
				return new TabSelectionListBoxControlItemPainter();
			}
		}

		#endregion
	}
}
