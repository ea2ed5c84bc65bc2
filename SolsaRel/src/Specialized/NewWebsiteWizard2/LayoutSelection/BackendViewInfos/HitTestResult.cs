using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
  internal sealed class HitTestResult
  {
    /// <summary>
    /// Layout.
    /// </summary>
    public BackendLayoutWrapper Layout { get; set; }

    /// <summary>
    /// Über Selected-Button.
    /// </summary>
    public bool OverSelectButton { get; set; }

    /// <summary>
    /// Über Preview-Button.
    /// </summary>
    public bool OverPreviewButton { get; set; }

    /// <summary>
    /// Maus-Button runter.
    /// </summary>
    public bool MouseButtonDown { get; set; }

    /// <summary>
    /// Leeres Ergebnis.
    /// </summary>
    public static readonly HitTestResult Empty = new HitTestResult();
  }
}
