/*
 * Deletes paragraph columns after an optional yes/no confirmation and, when asked, tells the
 * recycler what is about to be removed. ParagraphColumnDeleteInformation carries both switches,
 * which are on by default, and a null argument gets these defaults. For each column the controller
 * works out how far the deletion reaches and notifies the recycler about the widest removed item
 * and the column. It then deletes the column and lets its paragraph check whether it is now empty.
 * The returned result object carries no data.
 */
using System.Linq;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.MessageBox;
using System.Windows.Forms;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Delete
{
    internal sealed class ParagraphColumnDeleteInformation
    {
        public bool WantConfirm { get; set; } = true;
        public bool WantRecycler { get; set; } = true;
    }

    internal sealed class ParagraphColumnDeleteResultInformation
    {
    }

    internal sealed class ParagraphColumnDeleteController
    {
        private readonly IUpdateUI _owner;

        public ParagraphColumnDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public ParagraphColumnDeleteResultInformation DeleteParagraphColumns(
            WebParagraphColumn[] paragraphColumns,
            ParagraphColumnDeleteInformation info = null)
        {
            info = info ?? new ParagraphColumnDeleteInformation();

            // An empty array skips both the dialog and the loop.
            if (paragraphColumns.Any())
            {
                // Without confirmation the deletion goes ahead; otherwise only Yes deletes, and
                // the default button is No. The question and the Yes text switch between singular
                // and plural by the array length, so one column gives the singular text. The owner
                // must be an IWin32Window here, or the cast throws.
                var doDelete = !info.WantConfirm ||
                               (MainHost.Instance.MessageBoxShow(
                                   new MyMessageBoxInformation
                                   {
                                       Owner = (IWin32Window)_owner,
                                       Text = paragraphColumns.Length == 1
                                           ? "Möchten Sie die Spalte wirklich löschen?"
                                           : "Möchten Sie die Spalten wirklich löschen?",
                                       Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                       Buttons = MessageBoxButtons.YesNo,
                                       Icon = MessageBoxIcon.Question,
                                       DefaultButton = MessageBoxDefaultButton.Button2
                                   }.SetButtonText(DialogResult.Yes,
                                       paragraphColumns.Length == 1 ? "Spalte löschen" : "Spalten löschen").
                                       SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes);
                if (doDelete)
                {
                    paragraphColumns
                        .ForEach(col =>
                        {
                            // The paragraph and container are read before the column is deleted,
                            // so the notifications below can still name them.
                            var para = col.Paragraph;
                            var cont = para?.Container;

                            if (info.WantRecycler)
                            {
                                // The effect is computed before col.Delete() because it describes
                                // a deletion that has not happened yet: the column alone, the
                                // column with its paragraph, or the whole container with its
                                // paragraph and column.
                                var result = col.CalcResultOnFutureDeletion();
                                switch (result.What)
                                {
                                    case ParagraphColumnDeletionEffect.Column:
                                        new RecyclerItemDeletionNotifier(col.WebProject)
                                            .NotifyAboutToDelete(col, true);
                                        break;
                                    case ParagraphColumnDeletionEffect.ParagraphWithColumn:

                                        // The paragraph is passed with true and the column with
                                        // false, the same pattern the container case uses.
                                        new RecyclerItemDeletionNotifier(col.WebProject)
                                            .NotifyAboutToDelete(para, true);
                                        new RecyclerItemDeletionNotifier(col.WebProject)
                                            .NotifyAboutToDelete(col, false);
                                        break;
                                    case ParagraphColumnDeletionEffect.ContainerWithParagraphWithColumn:
                                        new RecyclerItemDeletionNotifier(col.WebProject)
                                            .NotifyAboutToDelete(cont, true);
                                        new RecyclerItemDeletionNotifier(col.WebProject)
                                            .NotifyAboutToDelete(col, false);
                                        break;
                                    default:
                                        // An unknown effect throws before this column is deleted,
                                        // but columns earlier in the array stay deleted.
                                        throw new System.ArgumentOutOfRangeException(nameof(result.What), result.What, string.Empty);
                                }
                            }
                            col.Delete();
                            para.CheckDeleteEmptyParagraph();
                        });
                }
            }
            return new ParagraphColumnDeleteResultInformation();
        }
    }
}
