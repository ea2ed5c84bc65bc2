/*
 * Per-item layout data for a label, control and info-text row: vertical offsets, label placement
 * flags, the three controls, and a control size computed from the parent's client size.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
  public interface IItemLayoutInformation
  {
    int YPaddingAddTop { get; }
    int LabelAdditionalAlignTopYOffset { get; }
    int InfoTextAdditionalAlignTopYOffset { get; }
    bool UseLabelSpaceForControl { get; }
    bool AlignLabelTop { get; }
    Control Label { get;}
    Control Control { get;}
    Control InfoText { get;}

    System.Drawing.Size GetControlSizeInPixel(System.Drawing.Size parentClientSize);
  }


}
