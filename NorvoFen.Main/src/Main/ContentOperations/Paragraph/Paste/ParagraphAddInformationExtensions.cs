/*
 * Compares the target page with the page of the container, else the paragraph, else the column the
 * information points at. Two missing page IDs also count as the same page.
 */
namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Paste {
  internal static class ParagraphAddInformationExtensions {
    public static bool IsOnSamePage(this ParagraphAddInformation information) {
      int? currentPageID = information.Container?.Page?.ID ?? information.Paragraph?.Page?.ID ?? information.Column?.Page?.ID;
      int? targetPageID = information.Page?.ID;

      return currentPageID == targetPageID;
    }
  }
}
