/*
 * Supplies the arrow image list box with its item painter, picking a skin-based or a plain painter
 * depending on the current highlighting mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

// Main.
namespace SolsaRel.Skinning.CustomListBox
{
	/// <summary>
	///		Provides painting routines for the <see cref="MyArrowImageListBoxControl"/> control.
	/// </summary>
	public class MyArrowImageListBoxControlViewInfo : BaseListBoxViewInfo
	{
		#region Constructor

		/// <summary>
		///		Initializes a new instance of the <see cref="MyArrowImageListBoxControlViewInfo"/>.
		/// </summary>
		/// <param name="owner"></param>
		public MyArrowImageListBoxControlViewInfo(BaseListBoxControl owner) : base(owner)
		{
		}

		#endregion

		#region Functions

		/// <summary>
		/// Called by the base view info to build the item painter; the skin painter is used only
		/// when skinned highlighting is on.
		/// </summary>
		protected override BaseListBoxItemPainter CreateItemPainter()
		{
			if (IsSkinnedHighlightingEnabled)
			{
				return new MyArrowImageListBoxControlSkinItemPainter();
			}
			else
			{
				return new ArrowImage.MyArrowImageListBoxControlItemPainter();
			}
		}

		#endregion
	}
}
