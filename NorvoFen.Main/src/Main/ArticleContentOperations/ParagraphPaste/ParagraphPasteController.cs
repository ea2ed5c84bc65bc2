using System;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroupAdd;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphPaste
{
    internal sealed class ParagraphPasteController : ParagraphAddDiscreteBaseController
    {
        private readonly IUpdateUI _owner;

        public ParagraphPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        private static WebProject webProject
        {
            get { return MainHost.Instance.WebProject; }
        }

        public Boolean PasteParagraph(ParagraphAddInformation addInformation)
        {
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                // im Clipboard liegen die ID's von Bereichen und Absätzsen
                if (App.ProducerClipboard.GetParagraphsFromClipboard(out var paragraphClipboardEntryIDs, out var isClone, out var isWholeContainer))
                {
                    // wir fragen die Datenbank nach der Absatzinformation und...
                    var paragraphs = paragraphClipboardEntryIDs.Select(id => webProject.ParagraphManager.GetParagraphByID(id)).ToList();

                    if (isWholeContainer != false || addInformation.WholeContainer)
                    {
                        // falls ein ganzer Reihe hinzugefügt werden soll, dann müssen die Absätze der Absätze auch hinzugefügt werden
                        paragraphs = paragraphs
                            .SelectMany(p => webProject.ParagraphManager.GetParagraphsForContainer(p))
                            .DistinctBy(x => x.ID)
                            .OrderBy(p => p.OrderPosition)
                            .ToList();
                    }

                    ArticleGroupAddController.TranslateAddInformation(addInformation);

                    // sobald gewollt oder nötig, wird das geklont - ansonsten ist das nicht nötig und man kann verschieben..
                    if (isClone)
                    {
                        var projectParagraphs = paragraphs.Select(p => ParagraphCloneController.CopyParagraphToPage(webProject, p, addInformation.Page)).ToList();

                        // ..und am gewünschten Ort eingefügt (im Ziel)
                        Insert(projectParagraphs, addInformation);
                    }
                    else
                    {
                        // Einfügen im Ziel inkl. reseten an der Quelle
                        Insert(paragraphs, addInformation);

                        Clipboard.Clear();
                    }

                    return true;
                }
                return false;
            }
        }
    }
}
