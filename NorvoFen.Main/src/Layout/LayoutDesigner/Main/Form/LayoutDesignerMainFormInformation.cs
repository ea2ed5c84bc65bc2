/*
 * Bundles the web project, layout, layout variant and an initial-expansion flag passed to the
 * layout designer main form, all as settable properties.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
    public sealed class LayoutDesignerMainFormInformation
    {
        public WebProject WebProject { get; set; }
        public NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout Layout {get; set;}
        public LayoutVariant Variant { get; set; }
        public bool InitiallyExpandLayoutSelection { get; set; }
    }
}
