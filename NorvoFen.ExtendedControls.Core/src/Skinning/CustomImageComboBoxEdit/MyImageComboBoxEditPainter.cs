/*
 * Painter registered for the styled dropdown editor; it takes all its drawing from the base image
 * combo box painter.
 */
using DevExpress.XtraEditors.Drawing;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxEditPainter : ImageComboBoxEditPainter
    {
    }
}
