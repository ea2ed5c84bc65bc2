/*
 * Exposes an add request's destination page, which is simply its Page property.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.Base
{
  internal static class AddInformationBaseExtensions
  {
    public static WebPage GetDestinationPage(this AddInformationBase information)
    {
      return information.Page;
    }
  }
}
