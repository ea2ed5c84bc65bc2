/*
 * Pairs a display text with a WebStyleRootCategory. ToString returns the same text as GetText, so
 * list controls that display items through ToString show that text.
 */
#region Using directives

using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

#endregion

namespace NorvoFen.Main.Articles.Selection
{
  internal class RootCategoryInfo
  {
    private readonly string _text;

    public RootCategoryInfo(string text, WebStyleRootCategory rootCategory)
    {
      _text = text;
      RootCategory = rootCategory;
    }


    public WebStyleRootCategory RootCategory { get; }

    public string GetText()
    {
      return _text;
    }

    public override string ToString()
    {
      return _text;
    }
  }
}
