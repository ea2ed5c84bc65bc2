/*
 * Borderless skinned list box whose colors are applied when the control is created. Each item's
 * background is chosen at draw time from the current skin, depending on whether the item is
 * selected.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomList;

public class MyMainFormListBox : ListBoxWithoutFocusRectangle
{
    public MyMainFormListBox()
    {
        DrawItem += OnDrawItem;
    }

    /// <summary>
    /// Passes values through unchanged but is hidden from the designer and not serialized, so
    /// designer code does not replace the NoBorder set in OnCreateControl.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override BorderStyles BorderStyle
    {
        get { return base.BorderStyle; }
        set { base.BorderStyle = value; }
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        ForeColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
        BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;

        BorderStyle = BorderStyles.NoBorder;
    }

    private void OnDrawItem(object? sender, ListBoxDrawItemEventArgs e)
    {
        // Selected is a flag bit, so it is tested with a mask. Other state bits such as Focused do
        // not affect the choice.
        if ((e.State & DrawItemState.Selected) != 0)
        {
            e.Appearance.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.SelectedItemBackgroundColor;
        }
        else
        {
            e.Appearance.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;
        }
    }
}
