namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage
{
  public enum Animate
  {
    Yes,
    No,
  }
}
