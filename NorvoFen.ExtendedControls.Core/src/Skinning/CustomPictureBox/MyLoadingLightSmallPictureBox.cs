/*
 * The small loading spinner of the current skin (24 x 24 pixels), for example beside a search box
 * while a search runs; the head variant shows the spinner drawn for the dialog head.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    public class MyLoadingLightSmallPictureBox : PictureBox {
        public const int FixedWidth = 24;
        public const int FixedHeight = 24;

        public MyLoadingLightSmallPictureBox() {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Size = new Size(FixedWidth, FixedHeight);
            BackColor = Color.Transparent;

            if (!DesignModeHelper.IsDesignMode) {
                Image = GetSpinnerImage();
            }
        }

        protected virtual Image GetSpinnerImage() {
            return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.LoadingSpinner24Px;
        }
    }

    public class MyLoadingLightSmallForHeadPictureBox : MyLoadingLightSmallPictureBox {
        protected override Image GetSpinnerImage() {
            return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.LoadingSpinner24PxForHead;
        }
    }
}
