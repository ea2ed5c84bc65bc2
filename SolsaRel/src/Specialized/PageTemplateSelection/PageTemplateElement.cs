/*
 * Describes one page template choice: caption, description, image and a caller-supplied tag.
 */
using System.Drawing;

namespace SolsaRel.Specialized.PageTemplateSelection
{
  public sealed class PageTemplateElement
  {
    public string Text { get; set; }
    public string Description { get; set; }
    public Image Image { get; set; }

    public object Tag { get; set; }
  }
}
