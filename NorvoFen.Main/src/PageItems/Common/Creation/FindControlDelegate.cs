/*
 * Looks up a WinForms control by its Guid identifier.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
  public delegate Control FindControlDelegate(System.Guid id);

}
