using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.General.Importer
{
    internal class GeneralFlatArticleSplitter
    {
        protected XmlDocument Doc { get; }
        protected ImportedPage Page { get; }

        [DebuggerStepThrough]
        public GeneralFlatArticleSplitter(ImportedPage page, XmlDocument doc)
        {
            Page = page;
            Doc = doc;
        }

        public virtual XmlArticleCollection Split(XmlNode contentNode)
        {
            if (contentNode == null)
            {
                return new XmlArticleCollection();
            }

            return doFirstRawSplitting(contentNode).DoCombineHeadlineAndContent();
        }

        private static XmlArticleCollection doFirstRawSplitting(XmlNode contentNode)
        {
            XmlArticleCollection result = new XmlArticleCollection();
            if (contentNode != null)
            {
                XmlNode cloneContentNode = contentNode.CloneNode(true);

                XmlNode[] parentNodes = doDetectHeadlineParents(cloneContentNode);

                if (parentNodes == null)
                {
                    // Wenn keine Ueberschriften, dann nur contentNode als ProzessNode uebergeben
                    parentNodes = new XmlNode[] { cloneContentNode };
                }

                XmlArticle currentArticle = null;
                foreach (XmlNode parentNode in parentNodes)
                {
                    foreach (XmlNode currentNode in parentNode.ChildNodes)
                    {
                        // Indikator, ob neuer Artikel angefangen werden muss
                        bool blockLevelElement;
                        switch (currentNode.Name.ToLowerInvariant())
                        {
                            case "h1":
                            case "h2":
                            case "h3":
                            case "h4":
                            case "h5":
                            case "h6":
                                blockLevelElement = true;
                                break;

                            case "div":
                            case "p":
                                blockLevelElement = true;
                                break;

                            default:
                                blockLevelElement = false;
                                break;
                        }

                        if (blockLevelElement && currentArticle != null)
                        {
                            result.Add(currentArticle);
                            currentArticle = null;
                        }

                        // Falls kein Artikel vorhanden lege einen neuen an.
                        if (currentArticle == null)
                        {
                            currentArticle = new XmlArticle();
                        }

                        currentArticle.ArticleNodes.Add(currentNode);
                    }
                }

                if (currentArticle != null)
                {
                    result.Add(currentArticle);
                }
            }
            return result;
        }

        /// <summary>
        /// Führt einen ersten Versuch durch in dem es versucht die Dokument-Spalte in der
        /// die sichtbaren Headlines der Artikel stehen zu erkennen.
        /// Bsp.: h3 ist auf Position : X im Document-Tree.
        /// --> look for a parent X-1
        /// Wenn eine solche Spalte gefunden werden wird für jede Spalte ein Artikel zugeordnet.
        /// </summary>
        /// <param name="contentNode"></param>
        /// <returns></returns>
        private static XmlNode[] doDetectHeadlineParents(XmlNode contentNode)
        {
            XmlNodeList headlines = contentNode.SelectNodes(".//h2 | .//h3 | .//h4 | .//h5 | .//h6");
            if ((headlines == null || headlines.Count == 0))
            {
                // Falls es gar keine Artikel-Überschriften gibt, dann nachschauen,
                // ob es evlt. nur ein H1 gibt: Das ist dann vermutlich auch ein Artikel.
                headlines = contentNode.SelectNodes(".//h1");
                if (headlines == null)
                {
                    return null;
                }
            }

            List<XmlNode> result = new List<XmlNode>();
            foreach (XmlNode currentHeadlineNode in headlines)
            {
                XmlNode currentContainerDivDocumentNode = currentHeadlineNode.GetBlockParentNode();
                if (currentContainerDivDocumentNode != null && !result.Contains(currentContainerDivDocumentNode))
                {
                    result.Add(currentContainerDivDocumentNode);
                }
            }

            if (result.Count > 0)
            {
                return result.ToArray();
            }

            return null;
        }
    }
}
