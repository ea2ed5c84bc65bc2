/*
 * Text-tab control that differs from its base only in taking the skin's image-editing dimensions.
 */
using SolsaRel.Skinning;
using SolsaRel.Specialized.TextTabs;

namespace SolsaRel.Specialized.ImageEditor.TextSelection
{
    public class TextTabsImageEditingControl : TextTabsBaseControl
    {
        public TextTabsImageEditingControl()
            : base(SkinHelper.TextTabsImageEditingDimensions)
        {
        }
    }
}
