/*
 * Binds one field definition to its creation information and forwards exchange calls and live
 * reads to the implementation that DataExchangeImplFactory builds for the definition. The
 * implementation is not stored, so the object holds only the two references given to the
 * constructor.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.Common.Creation;
using NorvoFen.Main.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Articles.Common.DataExchange
{
    public sealed class ItemExchangeInformation
    {
        private readonly FieldCreationInformation _creationInformation;
        private readonly WebStyleFieldDefinitionBase _fieldDefinition;

        public ItemExchangeInformation(WebStyleFieldDefinitionBase fieldDefinition, FieldCreationInformation creationInformation)
        {
            _fieldDefinition = fieldDefinition;
            _creationInformation = creationInformation;
        }

        public void ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            // A new implementation is requested from the factory on each call.
            DataExchangeImplBase implementationInformation = DataExchangeImplFactory.FactorizeImplementation(_fieldDefinition);
            implementationInformation.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);
        }

        public bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
        {
            DataExchangeImplBase implementationInformation = DataExchangeImplFactory.FactorizeImplementation(_fieldDefinition);
            if (implementationInformation.ReadControlData(key, out value, control, onlyArticleStyle, exchangeContext, wantValidate))
            {
                return true;
            }
            // Clears value on a miss, so callers never see anything the implementation left
            // behind.
            value = null;
            return false;
        }
    }
}
