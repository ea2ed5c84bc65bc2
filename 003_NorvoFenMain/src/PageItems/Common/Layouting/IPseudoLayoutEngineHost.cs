using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

namespace NorvoFen.Main.PageItems.Common.Layouting
{
  public interface IPseudoLayoutEngineHost
  {
    int WidestLabelWidth { get; set; }
    ScrollableControl OwningControl { get; }
    WebStyleBase Style { get; }
    bool NoLabels { get; }
    string DebugName { get; }

    void SetMinHeightOfHostControl(int value);
    void NotifyNeedLayout();
  }


  public enum SizeType
  {
    Percentage,
    Absolute
  }
}
