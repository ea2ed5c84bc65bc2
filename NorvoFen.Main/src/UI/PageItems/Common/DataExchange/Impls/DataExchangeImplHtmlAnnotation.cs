/*
 * Fills an HTML annotation field's control with text rendered by its field definition for the host
 * page. The rendering is given an Env object that reports the current skin's standard font, form
 * text colour and link colour. The text is written into the control through IGetSetValue
 * regardless of exchangeDirection or onlyArticleStyle. The returned ExchangeResult is a new,
 * unmodified instance.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.TemplateServer;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using Zeta.EnterpriseLibrary.Windows.Common;
using SolsaRel.Skinning;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
    public class DataExchangeImplHtmlAnnotation:DataExchangeImplBase
    {
        #region Construction
            public DataExchangeImplHtmlAnnotation(NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
            {
            }
        #endregion
        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
        {
            ExchangeResult exchangeResult = new ExchangeResult();
            WebStyleFieldDefinitionHtmlAnnotation fieldDefinition = (WebStyleFieldDefinitionHtmlAnnotation)FieldDefinition;
            // The control must implement IGetSetValue, or this cast throws before any text is
            // produced.
            IGetSetValue userControl = (IGetSetValue)control;

            // A new Env is passed on each exchange, so the text is built with the skin values
            // current at this call.
            string text = fieldDefinition.GetText(new Env(),exchangeContext.Host.Page);

            userControl.ControlValue = text;

            return exchangeResult;
        }

        #region Nested Types
            /// <summary>
            /// Exposes skin values as an IHtmlAnnotationEnvironment; each property reads SkinHelper
            /// when accessed rather than storing a copy.
            /// </summary>
            class Env:IHtmlAnnotationEnvironment
            {
                string IHtmlAnnotationEnvironment.FontFace
                {
                    get { return SkinHelper.StandardFont.Name; }
                }
                float IHtmlAnnotationEnvironment.FontSizeInPt
                {
                    get { return SkinHelper.StandardFont.SizeInPoints; }
                }
                System.Drawing.Color IHtmlAnnotationEnvironment.TextColor
                {
                    get { return SkinHelper.FormElementTextColor; }
                }

                System.Drawing.Color IHtmlAnnotationEnvironment.LinkColor
                {
                    get { return SkinHelper.LinkColor; }
                }
            }
        #endregion
    }
}
