using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.PageItems.DefaultFieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.PageItems.NonVisuals;
using NorvoFen.Main.PageItems.Common.DataExchange;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation
{
  public delegate Control FindControlDelegate(int id);

}
