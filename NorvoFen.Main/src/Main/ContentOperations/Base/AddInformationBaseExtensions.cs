/*
 * Exposes the request's Page as its destination page through an extension method, returning the
 * property unchanged.
 */
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Base
{
    internal static class AddInformationBaseExtensions
    {
        public static WebPage GetDestinationPage(this AddInformationBase information)
        {
            return information.Page;
        }
    }
}
