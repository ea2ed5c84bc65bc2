/*
 * Holds the settable sizes of a layout's select and preview buttons.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos
{
    internal interface ILayoutWrapperHolder
    {
        Size SelectButtonSize { get; set; }

        Size PreviewButtonSize { get; set; }
    }
}
