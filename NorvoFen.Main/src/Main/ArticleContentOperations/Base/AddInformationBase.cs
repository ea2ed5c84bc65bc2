/*
 * Holds the fields common to every add request: destination page and area, the kind and ID of the
 * context object, and the direction relative to it.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.Base
{
  internal abstract class AddInformationBase
  {
    public WebPage Page { get; set; }
    public string AreaName { get; set; }
    public int ContextID { get; set; }
    public ArticleAddDirection Direction { get; set; }
    public ArticleAddContext Context { get; set; }

    /// <summary>
    /// Derived from Page, so it is null while Page is unset.
    /// </summary>
    public WebProject WebProject => Page?.WebProject;
    public StringStringDictionary RawParameters { get; set; }
  }
}
