/*
 * Property grid with the skin's dialog font, no border, fixed row sizes and no grid lines, all
 * applied once when the control is created. Painting goes through MyMainFormVGridPainter, while
 * the view info overrides return the base objects unchanged.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Painters;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomPropertyGrid;

public class MyMainFormPropertyGridControl : PropertyGridControl
{
    protected override Padding DefaultMargin
    {
        // Zero default margin, so layout containers that honour Margin place the grid flush with
        // its neighbours.
        get { return new Padding(0, 0, 0, 0); }
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        Font = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        BorderStyle = BorderStyles.NoBorder;
        // Turns off interactive resizing of row headers and row values.
        OptionsBehavior.ResizeRowHeaders = false;
        OptionsBehavior.ResizeRowValues = false;
        OptionsView.ShowHorzLines = false;
        OptionsView.ShowVertLines = false;
    }

    protected override VGridPainter CreatePainterCore(PaintEventHelper eventHelper)
    {
        // The grid obtains its painter here, so its painting runs through the custom painter
        // class.
        return new MyMainFormVGridPainter(eventHelper);
    }

    protected override BaseViewInfo CreateViewInfo(bool isPrinting)
    {
        var baseViewInfo = base.CreateViewInfo(isPrinting);

        return baseViewInfo;
    }

    protected override BaseEditViewInfo CreateEditorViewInfo(RowProperties properties, int recordIndex)
    {
        var foundEditViewInfo = base.CreateEditorViewInfo(properties, recordIndex);

        return foundEditViewInfo;
    }

    protected override VGridViewInfoHelper CreateViewInfoHelper()
    {
        var foundViewInfoHelper = base.CreateViewInfoHelper();

        return foundViewInfoHelper;
    }
}
