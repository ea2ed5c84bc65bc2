/*
 * Binds each field definition to its creation information and routes exchange and live-read calls
 * to the implementation the factory picks for the definition's type.
 * ItemExchangeInformationCollection.Create builds the list by pairing definitions and creation
 * informations by index. DataExchangeController and DataLiveReadController rely on that same
 * pairing when they match entries to controls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.App;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    public sealed class ItemExchangeInformation
    {
        private readonly FieldCreationInformation _creationInformation;
        private readonly WebStyleFieldDefinitionBase _fieldDefinition;

        public ItemExchangeInformation(WebStyleFieldDefinitionBase fieldDefinition,
            FieldCreationInformation creationInformation)
        {
            _fieldDefinition = fieldDefinition;
            _creationInformation = creationInformation;
        }

        public void ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            // A fresh implementation is built on every call, and an unsupported FieldType throws
            // here. The returned ExchangeResult is discarded.
            DataExchangeImplBase exchangeImpl = DataExchangeImplFactory.FactorizeImplementation(_fieldDefinition);
            exchangeImpl.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext,
                wantValidate, liveOtherValues, options);
        }

        public bool ReadControlData(string key, out string value, Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            DataExchangeImplBase exchangeImpl = DataExchangeImplFactory.FactorizeImplementation(_fieldDefinition);
            if (exchangeImpl.ReadControlData(key, out value, control, onlyArticleStyle, exchangeContext,
                wantValidate, options))
            {
                return true;
            }
            // Resets value on failure so the caller gets null whatever the implementation put into
            // it.
            value = null;
            return false;
        }
    }

    public class ItemExchangeInformationCollection : List<ItemExchangeInformation>
    {
        public static ItemExchangeInformationCollection Create(IList<WebStyleFieldDefinitionBase> fieldDefinitions, IList<FieldCreationInformation> creationInformations)
        {
            // Definitions and creation informations must match in count, because the i-th
            // definition is paired with the i-th creation information. A mismatch throws
            // ZpMainException and no collection is built.
            if (fieldDefinitions.Count != creationInformations.Count)
                throw new ZpMainException();
            var coll = new ItemExchangeInformationCollection();
            coll.AddRange(fieldDefinitions.Select((t, i) => new ItemExchangeInformation(t, creationInformations[i])));
            return coll;
        }
    }
}
