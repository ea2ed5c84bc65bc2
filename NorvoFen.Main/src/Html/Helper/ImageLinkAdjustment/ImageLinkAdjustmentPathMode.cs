namespace NorvoFen.Main.Html.Helper.ImageLinkAdjustment
{
  /// <summary>
  /// The form image links take while editing starts: absolute file paths, relative paths or
  /// URLs of the internal preview server.
  /// </summary>
  public enum ImageLinkAdjustmentPathMode
  {
    Absolute,
    Relative,
    InternalServer
  }
}
