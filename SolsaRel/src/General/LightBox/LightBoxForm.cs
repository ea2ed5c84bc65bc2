/*
 * An empty Form subclass with only a parameterless constructor.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General.LightBox
{
  internal class LightBoxForm : Form
  {
    #region Constructors

    public LightBoxForm()
    {
    }

    #endregion
  }
}
