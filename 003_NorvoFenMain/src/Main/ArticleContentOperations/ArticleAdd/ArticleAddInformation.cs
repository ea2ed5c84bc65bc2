namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd
{
  internal sealed class ArticleAddInformation : NorvoFen.Main.Main.ArticleContentOperations.Base.AddInformationBase
    {
      public string ArticleStyleName { get; set; }
      public string ColumnInlineCss { get; set; }
      public string ColumnCssClass { get; set; }
      public bool IgnoreMarked { get; set; }
      public int ContextArticleID { get; set; }
    }
}
