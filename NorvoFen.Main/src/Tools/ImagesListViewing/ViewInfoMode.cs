namespace NorvoFen.Main.Tools.ImagesListViewing {
  /// <summary>
  /// How an image list shows its items (see ImageListViewViewInfoController.ApplyViewInfo).
  /// </summary>
  public enum ViewInfoMode {
    Thumbnails,
    ThumbnailsDetails,
    List
  }
}
