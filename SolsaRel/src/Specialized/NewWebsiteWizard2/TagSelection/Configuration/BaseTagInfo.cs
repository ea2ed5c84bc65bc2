/*
 * Tag tree node holding display text plus parent and child links.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration
{
  public class BaseTagInfo
  {
    public virtual String Text { get; set; }

    public BaseTagInfo Parent { get; set; }

    public BaseTagInfo[] Children { get; set; }
  }
}
