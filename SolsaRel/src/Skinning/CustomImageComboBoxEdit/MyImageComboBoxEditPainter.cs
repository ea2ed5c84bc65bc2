/*
 * Subclasses ImageComboBoxEditPainter with no changes; painting is exactly the base's.
 */
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxEditPainter : ImageComboBoxEditPainter
    {
    }
}
