/*
 * A flexible button whose skin element, normal and hover text colours and animation switch are
 * given when it is built instead of being fixed by a subclass.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.RuntimeFlexible;

[DesignerAttribute(typeof(MyButtonCustomerDesigner))]
public class MyRuntimeFlexibleButton : MyFlexibleColorAndSkinButton
{
    /// <summary>
    /// The values passed here become the button's look; a null skinElementName falls back to the
    /// base element name.
    /// </summary>
    public MyRuntimeFlexibleButton(string skinElementName, Color normalTextColor, Color hoverTextColor, bool allowAnimation)
    {
        SkinElementName = skinElementName;
        NormalTextColor = normalTextColor;
        HoverTextColor  = hoverTextColor;
        AllowAnimation  = allowAnimation;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SkinElementName { get; set; }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color NormalTextColor { get; set; }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color HoverTextColor { get; set; }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AllowAnimation { get; set; }

    /// <summary>
    /// Animation runs only when it is allowed here and the base also allows it.
    /// </summary>
    protected override bool CanAnimateCore => AllowAnimation && base.CanAnimateCore;

    protected internal override string GetSkinElementName()
    {
        // Null means the base class's element name is used.
        return SkinElementName ?? base.GetSkinElementName();
    }

    protected internal override Color GetForeColor(ObjectState state)
    {
        // Only the Hot flag counts: Hot|Pressed gives HoverTextColor, while Pressed or Disabled
        // without Hot gives NormalTextColor.
        if (!state.HasFlag(ObjectState.Hot))
        {
            return NormalTextColor;
        }

        return HoverTextColor;
    }
}
