/*
 * Decides whether a paragraph is the first paragraph in a given container. A null argument, a
 * paragraph from another container, or a container with no paragraphs all give false.
 */
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

public static class ContainerUIExtensions
{
    public static bool IsNewContainerStart(WebContainer? container, WebParagraph? paragraph)
    {
        if (container != null
            && paragraph != null
            && paragraph.ContainerID == container.ID)
        {
            WebParagraphCollection paragraphCollection
                = container.Paragraphs;

            // With no paragraphs there is no first one to compare against, so this returns before
            // First is called.
            if (paragraphCollection.None())
            {
                return false;
            }

            WebParagraph? firstMessage = paragraphCollection.First();
            // IDs are compared rather than references, so a separately loaded copy of the same
            // paragraph still matches.
            return firstMessage.ID == paragraph.ID;
        }

        return false;
    }
}
