/*
 * Exchanges a token-edit field through its user control, which reads and writes the element values
 * under the field's name.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.TokenEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
    public class DataExchangeImplTokenEdit : DataExchangeImplBase
    {
        public DataExchangeImplTokenEdit(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            ExchangeResult exchangeResult = new ExchangeResult();

            TokenEditUserControl myControl = (TokenEditUserControl)control;
            // Initialize runs on every exchange while ControlsInitialized is false.
            if (!exchangeContext.ControlsInitialized)
            {
                myControl.Initialize();
            }
            // Only FromControlToItem reads the control into the element values. Every other
            // direction, FromControlToStorage included, writes the stored values into the control.
            if (exchangeDirection == DataExchangeDirection.FromControlToItem)
            {
                myControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
            }
            else
            {
                myControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew);
            }
            return exchangeResult;
        }

        public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
        {
            value = null;
            return false;
        }
    }
}
