/*
 * Exchanges a color-select field. When the definition shows an automatic button, a transparent or
 * empty color from the control is stored as null. A null or empty stored value is shown in the
 * control as "transparent". Without the button, the base class's generic get/set exchange is used.
 */
using System.Windows.Forms;
using ZetaColorTools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
    public class DataExchangeImplColorSelect : DataExchangeImplGenericGetSetValue
    {
        public DataExchangeImplColorSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            WebStyleFieldDefinitionColorSelect colorSelectInformation = (WebStyleFieldDefinitionColorSelect)FieldDefinition;

            if (colorSelectInformation.ShowAutomaticButton)
            {
                // In the automatic-button mode no validation runs, whatever wantValidate says.
                if (exchangeDirection == DataExchangeDirection.FromControlToStorage)
                {
                    string color = ((IGetSetValue)control).ControlValue as string;
                    if (ColorConvertingHelper.Instance.IsTransparentOrEmptyColor(color))
                    {
                        color = null;
                    }
                    exchangeContext.Host.ElementValues[FieldDefinition.Name] = color;
                }
                else
                {
                    string color = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
                    ((IGetSetValue)control).ControlValue = (color == null || string.IsNullOrEmpty(color)) ? "transparent" : color;
                }
                return new ExchangeResult();
            }
            else
            {
                return base.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);
            }
        }

    }
}
