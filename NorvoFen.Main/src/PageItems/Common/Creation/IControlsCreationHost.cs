/*
 * Host consulted while article controls are created: it says whether labels are hidden and how
 * info text is colored, and collects non-visual articles and info text.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.Main.PageContent.Articles.NonVisuals;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
  public interface IControlsCreationHost
  {
    bool WantHideLabels { get; }
    MySimpleSvgPictureColorMode? InfoTextColorMode { get; }
    void RememberNonVisualArticle(NonVisualArticleBase item);
    void ShowInfoText(string infoText);
  }
}
