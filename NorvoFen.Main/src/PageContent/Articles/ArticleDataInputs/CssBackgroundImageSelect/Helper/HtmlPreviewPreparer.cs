/*
 * Builds a browser preview of a CSS background image model and returns the address that the
 * preview web server gives back for it. Both overloads do the same steps for the two model types.
 * They take the HTML template from the resources and ask the model for its CSS, passing the
 * project and a callback that registers each asset's full-size file with the preview web server.
 * The CSS replaces every occurrence of the template's placeholder comment. The document is then
 * handed to the server together with an X-UA-Compatible header set to IE=edge.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Resources;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper
{
  internal static class HtmlPreviewPreparer
  {
    public static string MakeUrlToShowInWebbrowser(CssBackgroundImageSelectModel model)
    {
      string html = CssBackgroundImageSelectResources.CssBackgroundImageSelectHtmlFramework;

      var webServer = MainHost.Instance.PreviewWebServer;

      string cssToInsert =
        model.AsString(
          MainHost.Instance.Project,
          asset => webServer.SetLocalFile(asset, asset.GetFilePath(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.FullSize))
           );

      // If the template lacks the placeholder, the HTML is passed on without the CSS.
      html = html.Replace("/*{BackgroundImageCss}*/", cssToInsert);

      return webServer.SetDocumentText(model, html, new System.Collections.Generic.Dictionary<string, string>()
      {
        { "X-UA-Compatible", "IE=edge" }
      });
    }

    public static string MakeUrlToShowInWebbrowser(CssBackgroundImageSelectSimpleModel model)
    {
      string html = CssBackgroundImageSelectResources.CssBackgroundImageSelectHtmlFramework;

      var webServer = MainHost.Instance.PreviewWebServer;

      string cssToInsert =
        model.AsString(
          MainHost.Instance.Project,
          asset => webServer.SetLocalFile(asset, asset.GetFilePath(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.FullSize))
           );

      html = html.Replace("/*{BackgroundImageCss}*/", cssToInsert);

      return webServer.SetDocumentText(model, html, new System.Collections.Generic.Dictionary<string, string>()
      {
        { "X-UA-Compatible", "IE=edge" }
      });
    }
  }
}
