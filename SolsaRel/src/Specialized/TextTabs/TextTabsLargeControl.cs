/*
 * Text tabs control that only passes SkinHelper.TextTabsLargeDimensions to the base constructor
 * and inherits everything else.
 */
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.TextTabs
{
    public class TextTabsLargeControl : TextTabsBaseControl
    {
        public TextTabsLargeControl()
            : base( SkinHelper.TextTabsLargeDimensions )
        {
        }
    }
}
