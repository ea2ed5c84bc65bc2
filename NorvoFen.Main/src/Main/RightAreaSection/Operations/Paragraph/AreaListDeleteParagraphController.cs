/*
 * Deletes the given paragraphs for an area article list through the shared paragraph delete
 * controller, passing along the optional delete information, which defaults to null.
 */
#region

using System.Linq;
using System.Collections.Generic;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Delete;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph
{
    internal sealed class AreaListDeleteParagraphController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListDeleteParagraphController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void DeleteParagraphs(IEnumerable<WebParagraph>    paragraphs,
                                     ParagraphDeleteInformation   info = null)
        {
            WebParagraph[] paragraphArray = paragraphs.ToArray();

            // The input is turned into an array so it is enumerated only once. An empty sequence
            // creates no delete controller, and the call returns without effect.
            if (paragraphArray.Any())
            {
                new ParagraphDeleteController(_owner).
                    DeleteParagraphs(paragraphArray, info);
            }
        }

        #endregion
    }
}
