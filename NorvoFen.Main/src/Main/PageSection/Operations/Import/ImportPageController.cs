// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.Main.PageSection.Operations.Import
{
  // intern sealed class 
  internal sealed class ImportPageController
  {
    // privat fields
    private readonly MainPageTreeUserControl _owner;

    // public constructor
    public ImportPageController(MainPageTreeUserControl owner)
    {
      this._owner = owner;
    }

    public void ImportPages()
    {
    }
  }
}
