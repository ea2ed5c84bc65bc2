using System.Windows.Forms;

namespace NorvoFen.Main.PageItems.Common.Layouting
{
  public interface IItemLayoutInformation
  {
    int YPaddingAddTop { get; }
    bool UseLabelSpaceForControl { get; }
    bool AlignLabelTop { get; }
    Control Label { get;}
    Control Control { get;}
    Control InfoText { get;}

    System.Drawing.Size GetControlSizeInPixel(System.Drawing.Size parentClientSize);
  }


}
