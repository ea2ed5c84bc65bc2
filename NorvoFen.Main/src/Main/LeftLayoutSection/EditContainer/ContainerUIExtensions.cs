/*
 * Tells whether a paragraph is the first paragraph of a given container. Null input, a paragraph
 * whose ContainerID differs from the container's ID, or a container without paragraphs all yield
 * false.
 */
using System.Linq;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditContainer
{
    public static class ContainerUIExtensions
    {
        public static bool IsNewContainerStart(WebContainer container, WebParagraph paragraph)
        {
            if (container == null || paragraph == null || paragraph.ContainerID != container.ID)
            {
                return false;
            }

            var paragraphs = container.Paragraphs;
            // Checking for no paragraphs first keeps First() from throwing on an empty sequence.
            if (paragraphs.None())
            {
                return false;
            }

            return paragraphs.First().ID == paragraph.ID;
        }
    }
}
