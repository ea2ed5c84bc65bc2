/*
 * Passes owner, skin provider and group panel skin element name straight to
 * SkinGroupObjectPainter; MyPopupControlContainer uses it to draw a named skin element.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using SolsaRel.Skinning.CustomPopupContainer;

namespace SolsaRel.Skinning.CustomPanel.PanelWithBorder
{
    public class MyControlSkinPainter : SkinGroupObjectPainter
    {
        public MyControlSkinPainter(IPanelControlOwner owner, ISkinProvider provider, string groupPanelSkinElementName)
            : base(owner, provider, groupPanelSkinElementName)
        {
        }
    }
}
