/*
 * Wraps a web-service call field as an invisible page item that exposes its typed call definition
 * but reports no value and no changes.
 */
using NorvoFen.Main.UI.PageItems.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.PageItems.NonVisuals
{
    public class NonVisualPageItemSoapCall : NonVisualPageItemBase
    {
        public NonVisualPageItemSoapCall(WebProject webProject, WebStyleFieldDefinitionBase fieldDefinition)
            : base(webProject, fieldDefinition)
        {
        }

        /// <summary>
        /// Hides the base property with a typed view; the cast throws InvalidCastException if the
        /// item was built with another definition type.
        /// </summary>
        public WebStyleFieldDefinitionSoapCall FieldDefinition
        {
            get
            {
                return (WebStyleFieldDefinitionSoapCall)base.FieldDefinition;
            }
        }

        /// <summary>
        /// Reads always yield null and writes are discarded.
        /// </summary>
        public override object ControlValue 
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always false and assignments are ignored, so the item never counts as changed.
        /// </summary>
        public override bool IsModified
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Both directions run the shared base exchange unchanged.
        /// </summary>
        public override void ExchangeControlData(DataExchangeDirection exchangeDirection)
        {
            base.ExchangeControlData(exchangeDirection);
        }
    }
}
