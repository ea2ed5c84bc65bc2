/*
 * Layout engine host sharing widest label width, owning scrollable control and label mode,
 * receiving minimum-height and relayout requests; SizeType selects percentage or absolute.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
  public interface IPseudoLayoutEngineHost
  {
    int WidestLabelWidth { get; set; }
    ScrollableControl OwningControl { get; }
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
