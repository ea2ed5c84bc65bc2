/*
 * Event data with a settable property holding a new accordion item.
 */
using System;

namespace SolsaRel.Specialized.Accordion.Events
{
    public class AccordionItemAddNewEventArgs : EventArgs
    {
        public AccordionItemInformation NewItem { get; set; }
    }
}
