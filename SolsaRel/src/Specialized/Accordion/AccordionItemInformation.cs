/*
 * Groups one accordion item's collapsed and expanded controls with its list of hover entries and a
 * free tag object.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolsaRel.Specialized.Accordion
{
    public class AccordionItemInformation
    {
        public AccordionItemInformation()
        {
            // Created here so the list is never null before AddHoverInfo; the private setter stops
            // the list being replaced, not changed.
            HoverInfos = new List<AccordionItemHoverInformation>();
        }

        public Control CollapsedControl { get; set; }
        public Control ExpandedControl { get; set; }    
        public List<AccordionItemHoverInformation> HoverInfos { get; private set; }
        public object Tag { get; set; }

        public AccordionItemInformation AddHoverInfo(
            AccordionItemHoverInformation hoverInformation)
        {
            HoverInfos.Add(hoverInformation);
            // Returning this lets calls chain.
            return this;
        }
    }
}
