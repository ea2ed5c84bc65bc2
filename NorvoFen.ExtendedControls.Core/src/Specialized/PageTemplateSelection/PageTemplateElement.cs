/*
 * Data for one template entry; its Text becomes the button caption and sets its measured width.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection
{
    public sealed class PageTemplateElement
    {
        public string Text { get; set; }
        public string Description { get; set; }
        public byte[] SvgImage { get; set; }
        public object Tag { get; set; }
    }
}
