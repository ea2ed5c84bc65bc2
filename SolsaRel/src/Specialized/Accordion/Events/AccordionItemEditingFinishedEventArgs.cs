/*
 * Event data that passes one accordion item's information to handlers after editing finishes.
 */
using System;

namespace SolsaRel.Specialized.Accordion.Events
{
    public class AccordionItemEditingFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only, so handlers cannot swap the item;
        /// null is stored unchecked.
        /// </summary>
        private readonly AccordionItemInformation _information;

        public AccordionItemEditingFinishedEventArgs(AccordionItemInformation information)
        {
            _information = information;
        }

        public AccordionItemInformation Information
        {
            get { return _information; }
        }
    }
}
