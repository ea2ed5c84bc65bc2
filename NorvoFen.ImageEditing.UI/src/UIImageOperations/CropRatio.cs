/*
 * Lists the crop shapes of the image editor. Each member carries a LocalizableDescription
 * attribute with a resource key and the UIImageEditingResources type, from which the member's
 * display text is looked up.
 */
using NorvoFen.ImageEditing.UI.Helper.Localization;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public enum CropRatio
    {
        /// <summary>
        /// Custom is declared first, so it has the value 0 and is what an unset CropRatio field
        /// holds.
        /// </summary>
        [LocalizableDescription(@"SR_CropRatioCustom_Custom", typeof(UIImageEditingResources))]
        Custom,
        [LocalizableDescription(@"SR_CropRatio_Square", typeof(UIImageEditingResources))]
        Square,
        [LocalizableDescription(@"SR_CropRatio_Ratio4To3", typeof(UIImageEditingResources))]
        Ratio4To3,
        [LocalizableDescription(@"SR_CropRatio_Ratio3To2", typeof(UIImageEditingResources))]
        Ratio3To2,
        [LocalizableDescription(@"SR_CropRatio_Ratio16To9", typeof(UIImageEditingResources))]
        Ratio16To9,
        [LocalizableDescription(@"SR_CropRatio_Circle", typeof(UIImageEditingResources))]
        Circle,
        [LocalizableDescription(@"SR_CropRatio_Ellipse", typeof(UIImageEditingResources))]
        Ellipse
    }
}
