/*
 * Supplies the frame images for layout and variant tiles in four states (plain, selected, hover,
 * selected with hover), their sizes, and fixed inner paddings. Every image and size is read from
 * the current skin of the skin manager on each access, so nothing is cached here and a skin change
 * shows at the next read. All sizes come from the plain frames (X10 for layouts, X59 for
 * variants), so the other state images are measured by those.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;

/// <summary>
/// Images used for the layout presentation.
/// </summary>
internal static class ImageInfos
{
    /// <summary>
    /// Five pixels on every side, so Horizontal and Vertical are each 10. This is subtracted from
    /// the frame size to get the content area.
    /// </summary>
    public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);

    /// <summary>
    /// SingleVariantPainter insets the colour fill by this padding inside the variant frame.
    /// </summary>
    public static readonly Padding VariantenInhaltPadding = new Padding(5, 5, 5, 5);

    /// <summary>
    /// Resolved through the skin singleton on every get.
    /// </summary>
    public static Image VariantenRahmen => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X59;

    public static Image VariantenRahmenSelektiert => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X60;

    public static Image VariantenRahmenHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X61;

    public static Image VariantenRahmenSelektiertHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X62;

    public static Image LayoutRahmen => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X10;

    public static Image LayoutRahmenSelektiert => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X11;

    public static Image LayoutRahmenHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X12;

    public static Image LayoutRahmenSelektiertHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X13;

    /// <summary>
    /// Example: if X10 is 200 by 150, the content size is 190 by 140.
    /// </summary>
    public static Size LayoutInhaltSize => new Size(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X10.Width - LayoutInhaltPadding.Horizontal, ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X10.Height - LayoutInhaltPadding.Vertical);

    /// <summary>
    /// The painter uses these as the source rectangle, and the view infos use them for spacing and
    /// hit areas.
    /// </summary>
    public static int VariantenRahmenWidth => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X59.Width;

    public static int VariantenRahmenHeight => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X59.Height;

    /// <summary>
    /// The layout width also sets the horizontal pitch of width plus 22 between layout columns.
    /// </summary>
    public static int LayoutRahmenWidth => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X10.Width;

    public static int LayoutRahmenHeight => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X10.Height;
}
