/*
 * Builds a dialog header strip from the current skin's X02 image, with margins fixed in the
 * constructor; the overrides below only hide these two properties from the designer, so they are
 * never stored in form code and always come from the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm
{
	public class FormTopPanel : Custom9X9ImagePanel
	{
        public FormTopPanel()
            : base()
        {
            this.IntelligentBackgroundImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X02;
            // The bottom margin of 4 is deeper than the footer's 2 on the same side.
            base.IntelligentMargins = new Padding(2, 2, 2, 4);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image IntelligentBackgroundImage { get => base.IntelligentBackgroundImage; set => base.IntelligentBackgroundImage = value; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Padding IntelligentMargins { get => base.IntelligentMargins; set => base.IntelligentMargins = value; }
    }
}
