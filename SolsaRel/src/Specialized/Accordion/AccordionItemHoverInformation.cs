/*
 * Plain holder pairing an image with text for one hover entry.
 */
using System.Drawing;

namespace SolsaRel.Specialized.Accordion
{
    public class AccordionItemHoverInformation
    {
        public Image Icon { get; set; }
        public string Text { get; set; }
    }
}
