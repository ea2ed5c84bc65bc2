using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
  internal struct HitTestInput
  {
    /// <summary>
    /// Location.
    /// </summary>
    public Point Location { get; set; }

    /// <summary>
    /// InfoS.
    /// </summary>
    public BackendLayoutWrapper[] Infos { get; set; }

    /// <summary>
    /// CLient-Width.
    /// </summary>
    public int ClientWidth { get; set; }

    /// <summary>
    /// Zeige Auswahl-Button.
    /// </summary>
    public bool ShowSelectButton { get; set; }
  }
}
