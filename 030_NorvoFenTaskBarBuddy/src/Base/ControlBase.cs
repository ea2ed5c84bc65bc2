/*
 * Declares a Control subclass that adds no members or behavior of its own.
 */
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
  public class ControlBase : Control
  {
  }
}
