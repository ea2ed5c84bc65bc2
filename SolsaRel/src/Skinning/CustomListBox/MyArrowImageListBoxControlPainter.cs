/*
 * List box painter that still paints content exactly as the base painter does.
 */
using DevExpress.XtraEditors.Drawing;

// Main.
namespace SolsaRel.Skinning.CustomListBox
{
	/// <summary>
	///		Provides painting routines for the <see cref="MyArrowImageListBoxControl"/> class.
	/// </summary>
	public class MyArrowImageListBoxControlPainter : BaseListBoxPainter
	{
		#region Functions
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			base.DrawContent(info);
		}

		#endregion
	}
}
