/*
 * Enumerates the kinds of page item content an add operation targets and the side to insert at,
 * with None meaning no side.
 */
using System.Windows.Forms;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
  internal enum AddPageItemContext
  {
    Article,
    Paragraph,
    Column,
    Area
  }

  internal enum AddPageItemDirection
  {
    None, Top, Right, Bottom, Left
  }
}
