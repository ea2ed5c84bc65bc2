/*
 * Outcome of a delete operation: the item was deleted, the deletion was canceled, or going to it
 * was requested instead.
 */
using System.Windows.Forms;
using NorvoFen.Main.DynamicControls;
using NorvoFen.Main.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;

namespace NorvoFen.Main.Main.PageItemContentOperations.DeleteArticle
{
  internal enum DeleteResult
  {
    WasDeleted,
    WasCanceled,
    WantGoto
  }
}
