using System;
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration
{
  public class BaseLayoutInfo
  {
    /// <summary>
    /// Anzeige-Text.
    /// </summary>
    public virtual String Text { get; set; }

    /// <summary>
    /// Beliebige Zusatzdaten.
    /// </summary>
    public Object Tag { get; set; }

    /// <summary>
    /// Vorschaubild.
    /// </summary>
    public virtual Image PreviewImage { get; set; }

    /// <summary>
    /// Art der Plakette.
    /// </summary>
    public BadgeKind BadgeKind { get; set; }
  }
}
