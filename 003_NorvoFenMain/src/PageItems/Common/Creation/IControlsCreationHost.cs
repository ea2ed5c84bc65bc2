using NorvoFen.Main.PageItems.NonVisuals;

namespace NorvoFen.Main.PageItems.Common.Creation
{
  public interface IControlsCreationHost
  {
    bool WantHideLabels { get; }
    void RememberNonVisualPageItem(NonVisualPageItemBase item);
    void ShowInfoText(string infoText);
  }
}
