/*
 * Supplies the HTML annotation environment from the application skin. The font name and point size
 * come from the common dialog control font, and the text and link colors from the current skin.
 * All members are explicit interface implementations, reachable only through
 * IHtmlAnnotationEnvironment.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class HtmlAnnotationEnvironment : IHtmlAnnotationEnvironment
{
	#region Code

	string IHtmlAnnotationEnvironment.FontFace => ProducerSkinManager.Instance.Common.DialogNormalControlFont.Name;

	float IHtmlAnnotationEnvironment.FontSizeInPt => ProducerSkinManager.Instance.Common.DialogNormalControlFont.SizeInPoints;

	Color IHtmlAnnotationEnvironment.TextColor => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

	Color IHtmlAnnotationEnvironment.LinkColor => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;

	string IHtmlAnnotationEnvironment.GetOnlineCommandUrl(string command)
	{
		string result = RuntimeAppBaseHost.GetOnlineCommandUrl(command);
		// Common URL parameters are expanded only after the base command URL is built, so they
		// apply to the finished string.
		result = AppHost.MainHost.Instance.ExpandCommonUrlParameters(result);
		return result;
	}

	#endregion
}
}
