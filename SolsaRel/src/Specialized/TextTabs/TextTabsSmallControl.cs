/*
 * Text tabs control that only passes SkinHelper.TextTabsSmallDimensions to the base constructor
 * and inherits everything else.
 */
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.TextTabs
{
    public class TextTabsSmallControl : TextTabsBaseControl
    {
        public TextTabsSmallControl()
            : base( SkinHelper.TextTabsSmallDimensions )
        {
        }
    }
}
