/*
 * Connects a URL entry control with three element values: the URL under the field name, the link
 * target under the name plus "_target", and the no-follow flag under the name plus "_nofollow". On
 * every call, the field definition's permission flags are copied into a fresh settings object:
 * no-link button, external URLs, link targets, file, link and image assets, page items and pages.
 * Only the URL passes through the controller's value check.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using EltaTor.Common;


namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplUrlSelect : DataExchangeImplBase
  {
    public DataExchangeImplUrlSelect(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
    {
      var result = new ExchangeResult();

      UrlEnterUserControl xControl = (UrlEnterUserControl)control;
      var fieldDefinitionUrl = (WebStyleFieldDefinitionUrlSelect)FieldDefinition;

			var urlEnterInformation = new UrlEnterInformation
			{
				HasNoLinkButton = fieldDefinitionUrl.CanSelectNoUrl,
				CanEnterExternalUrl = fieldDefinitionUrl.CanEnterGenericUrl,
				CanEnterLinkTarget = fieldDefinitionUrl.CanEnterLinkTarget,
				CanSelectFileAssets = fieldDefinitionUrl.CanSelectFileAssets,
				CanSelectLinkAssets = fieldDefinitionUrl.CanSelectLinkAssets,
				CanSelectImageAssets = fieldDefinitionUrl.CanSelectImageAssets,
				CanSelectArticles = fieldDefinitionUrl.CanSelectPageItems,
				CanSelectPages=fieldDefinitionUrl.CanSelectPages
			};
      // First-time initialization applies only the permission flags. In the loading direction the
      // control is initialized again below with the stored values added, so a first load
      // initializes it twice.
      if (!exchangeContext.ControlsInitialized)
			{
        xControl.Initialize(urlEnterInformation);
      }

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        var val = xControl.GetResult();
        exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(val.Url, exchangeContext.Host.HeadlineText, fieldDefinitionUrl, wantValidate);
        // Target and no-follow are stored as the control returned them, without a value check.
        exchangeContext.Host.ElementValues[FieldDefinition.Name + "_target"] = val.Target;
        exchangeContext.Host.ElementValues[FieldDefinition.Name + "_nofollow"] = val.NoFollow;
      }
      else
      {
        urlEnterInformation.Url = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
        urlEnterInformation.Target = exchangeContext.Host.ElementValues[FieldDefinition.Name + "_target"] as string;
        // The stored flag goes through the conversion helper instead of a cast. The target uses as
        // string, so a target that is not a string becomes null.
        urlEnterInformation.NoFollow = ConvertHelper.ToBoolean(exchangeContext.Host.ElementValues[FieldDefinition.Name + "_nofollow"]);
        xControl.Initialize(urlEnterInformation);
      }

      return result;
    }

    /// <summary>
    /// No live read: null and false.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
    {
      value = null;
      return false;
    }
  }
}
