namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
  public interface IImageEnterUserControl
  {
    string FilterCategory { get; set; }
    string FilterName { get; set; }
  }
}
