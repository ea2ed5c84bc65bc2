using System.Linq;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
    public static class ContainerUIExtensions
    {
        public static bool IsNewContainerStart(this WebParagraph paragraph)
        {
            return IsNewContainerStart(paragraph.Container, paragraph);
        }

        /// <summary>
        /// Determines whether paragraph is start of NEW container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="paragraph">The paragraph.</param>
        /// <returns>
        ///   <c>true</c> if [is new container start] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNewContainerStart(
            NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer container,
            WebParagraph paragraph)
        {
            if (container == null || paragraph == null)
                return false;
            if (paragraph.ContainerID != container.ID)
                return false;

            var paragraphs = container.Paragraphs;
            if (paragraphs.None())
                return false;
            return paragraphs.First().ID == paragraph.ID;
        }
    }

}// namespace
