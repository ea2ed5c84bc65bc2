/*
 * Pastes a paragraph at the place described by a ParagraphAddInformation through
 * ParagraphPasteController, and on success issues BuildWebsiteCurrentPage and refreshes the
 * owner's UI.
 */
using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphPasteController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void PasteParagraph([NotNull] ParagraphAddInformation addInformation)
        {
            // The build command and the UI refresh run only when PasteParagraph returns true; a
            // false result leaves the preview as it is.
            if (new ParagraphPasteController(_owner).PasteParagraph(addInformation))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
