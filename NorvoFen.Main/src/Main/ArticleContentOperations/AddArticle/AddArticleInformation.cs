using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{
  /// <summary>
  /// Class AddArticleInformation. This class cannot be inherited.
  /// </summary>
  internal sealed class AddArticleInformation
  {
    /// <summary>
    /// Gets or sets the page.
    /// </summary>
    /// <value>The page.</value>
    public WebPage Page { get; set; }
    /// <summary>
    /// Gets or sets the name of the area.
    /// </summary>
    /// <value>The name of the area.</value>
    public string AreaName { get; set; }
    /// <summary>
    /// Gets or sets the context id.
    /// </summary>
    /// <value>The context id.</value>
    public int ContextID { get; set; }
    /// <summary>
    /// Gets or sets the direction.
    /// </summary>
    /// <value>The direction.</value>
    public AddArticleDirection Direction { get; set; }
    /// <summary>
    /// Gets or sets the context.
    /// </summary>
    /// <value>The context.</value>
    public AddArticleContext Context { get; set; }
    /// <summary>
    /// Gets or sets the name of the article style.
    /// </summary>
    /// <value>The name of the article style.</value>
    public string ArticleStyleName { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether [ignore marked].
    /// </summary>
    /// <value><c>true</c> if [ignore marked]; otherwise, <c>false</c>.</value>
    public bool IgnoreMarked { get; set; }
    /// <summary>
    /// Gets or sets the context article ID.
    /// </summary>
    /// <value>The context article ID.</value>
    public int ContextArticleID { get; set; }
    /// <summary>
    /// Gets the web project.
    /// </summary>
    /// <value>The web project.</value>
    public WebProject WebProject { get => Page?.WebProject; }
  }
}
