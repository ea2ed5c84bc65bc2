/*
 * The big loading spinner of the current skin (96 x 96 pixels), shown while a wizard page loads
 * its content; the large counterpart of MyLoadingLightSmallPictureBox.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    public class MyLoadingLightBigPictureBox : PictureBox {
        public const int FixedWidth = 96;
        public const int FixedHeight = 96;

        public MyLoadingLightBigPictureBox() {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Size = new Size(FixedWidth, FixedHeight);
            BackColor = Color.Transparent;

            if (!DesignModeHelper.IsDesignMode) {
                Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.LoadingSpinner96Px;
            }
        }
    }
}
