/*
 * An image list box that takes its default margin from MyTextEdit.DefMargin and, once created, its
 * font from the skin manager's dialog control font.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Image
{
	public class MyImageListBoxControl : DevExpress.XtraEditors.ImageListBoxControl
	{
		protected override Padding DefaultMargin
		{
			get
			{
				return CustomTextEdit.Normal.MyTextEdit.DefMargin;
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			this.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
		}
	}
}
