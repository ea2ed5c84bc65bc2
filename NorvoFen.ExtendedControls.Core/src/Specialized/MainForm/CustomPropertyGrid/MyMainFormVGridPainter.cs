/*
 * Painter subclass for the property grid whose two overrides call straight into the base
 * VGridPainter, so drawing matches the base painter.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraVerticalGrid.Painters;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomPropertyGrid;

public class MyMainFormVGridPainter : VGridPainter
{
    public MyMainFormVGridPainter(PaintEventHelper paintEventHelper)
        : base(paintEventHelper)
    {
    }

    protected override void DrawBackground(BaseEditViewInfo bvi)
    {
        base.DrawBackground(bvi);
    }

    protected override void DrawLines(Lines LinesInfo, Rectangle client)
    {
        base.DrawLines(LinesInfo, client);
    }
}
