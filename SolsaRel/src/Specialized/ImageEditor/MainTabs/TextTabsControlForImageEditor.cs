/*
 * Text-tab control that passes the skin's small text-tab dimensions to its base, with the global
 * alignment set to centre.
 */
using SolsaRel.Skinning;
using SolsaRel.Specialized.TextTabs;

namespace SolsaRel.Specialized.ImageEditor.MainTabs
{
    public class TextTabsControlForImageEditor : TextTabsBaseControl
    {
        public TextTabsControlForImageEditor()
            : base(SkinHelper.TextTabsSmallDimensions.CloneSetGlobalAlignment(TextTabAlignment.Center))
        {
        }
    }
}
