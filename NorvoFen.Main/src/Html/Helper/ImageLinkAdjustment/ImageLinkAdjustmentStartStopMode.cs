namespace NorvoFen.Main.Html.Helper.ImageLinkAdjustment
{
  /// <summary>
  /// Whether image links are adjusted for the start of HTML editing or back for its end.
  /// </summary>
  public enum ImageLinkAdjustmentStartStopMode
  {
    Start,
    Stop
  }
}
