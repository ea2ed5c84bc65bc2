/*
 * Copies one field's value between a control that implements IGetSetValue and the host's
 * ElementValues, keyed by the field definition's name. The direction argument picks the way the
 * value moves. Any other control is left alone and nothing is exchanged.
 */
namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls {
    #region Using Directives

    using System.Windows.Forms;

    using Zeta.EnterpriseLibrary;
    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Logging;
    using Zeta.EnterpriseLibrary.Tools.Logging;
    using Zeta.EnterpriseLibrary.Windows.Common;

    using ZetaLongPaths;

    using NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls.EventArguments;

    using NorvoFen.RuntimeBusinessLogic.Repositories;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

    #endregion

    public class DataExchangeImplHtmlWysiwygEditor : DataExchangeImplGenericGetSetValue {

        // -------------------------------------------------------------------
        public DataExchangeImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition) {
        }

        // -------------------------------------------------------------------
        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, NorvoFen.RuntimeBusinessLogic.Webbing.ISimpleLiveNameValueStorage liveOtherValues) {
            // The result is returned as created, in every branch.
            ExchangeResult ret = new ExchangeResult();

            // A control without IGetSetValue makes the cast yield null, so the method only returns
            // the empty result.
            IGetSetValue getSetValue = control as IGetSetValue;
            if (getSetValue != null) {
                if (exchangeDirection == DataExchangeDirection.ToModel) {
                    // When the field has no name, an empty string is stored under that empty or
                    // null key instead of the control's value.
                    if (string.IsNullOrEmpty(this.FieldDefinition.Name)) {
                        exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = string.Empty;
                    } else {
                        // The control value goes through CheckValidateValue before it is stored,
                        // and wantValidate is passed on to it.
                        exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = DataExchangeController.CheckValidateValue(getSetValue.ControlValue, this.FieldDefinition, wantValidate);
                    }
                } else {
                    object storedValue = exchangeContext.Host.ElementValues[this.FieldDefinition.Name];
                    // The stored value is logged as text before it goes back to the control. A
                    // null value is logged as an empty string.
                    LogCentral.Current.LogInfo(storedValue == null ? string.Empty : storedValue.ToString());
                    getSetValue.ControlValue = storedValue;
                }
            }

            return ret;
        }
    }
}
