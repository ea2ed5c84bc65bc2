/*
 * Panel with zero margin that takes the skin dialog background in its constructor, and on creation
 * drops any border style and uses the skin dialog font. BeginInit and EndInit are empty.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPanel {

    public class MyPureBorderlessPanelControl: Panel, ISupportInitialize {
        protected override Padding DefaultMargin => new Padding(0,0,0,0);
        public MyPureBorderlessPanelControl() {
            this.BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Any border style set before creation is replaced with None here.
            this.BorderStyle = BorderStyle.None;
            this.Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        /// <inheritdoc />
        public void BeginInit() {
        }

        /// <inheritdoc />
        public void EndInit() {
        }
    }
}
