/*
 * PictureBox whose default margin is zero on every side.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    public class MyPictureBox : PictureBox {
        protected override Padding DefaultMargin => new Padding(0,0,0,0);
    }
}
