namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
  public interface IImageEnterExtendedUserControl
  {
    string WidthLookupUniqueID { get; set; }
    string HeightLookupUniqueID { get; set; }
  }
}
