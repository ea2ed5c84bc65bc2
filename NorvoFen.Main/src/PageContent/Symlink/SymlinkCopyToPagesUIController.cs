/*
 * Lets the user pick pages to copy a symlinked element onto and pages to remove it from, then runs
 * both jobs in a cancellable progress window, rebuilds the current page if it was affected, and
 * reports the result in a message box. The dialog's holder supplies the page IDs. The worker
 * lambda writes counts and the not-copied items into captured locals, which are read after the
 * progress GUI object has been created. The helper methods build the progress, summary and detail
 * texts, and the summary gets a details hyperlink when some pages could not take the element.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Main.ContentOperations.Symlink.Show;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.CommonInterfaces;
using static System.Environment;

namespace NorvoFen.Main.PageContent.Symlink;

internal static class SymlinkCopyToPagesUIController
{
    public static void ShowDialog(IWin32Window owner, SymlinkShowInformation information, Action onMustRebuildAction)
    {
        using SymlinkCopyToPagesForm form = new();
        form.Initialize(information);
        // Closing or cancelling the dialog returns before any page is touched.
        if (form.ShowDialog(owner) != DialogResult.OK)
            return;
        bool addTop = form.WantAddToTop;
        PagesToCopyToHolder holder = form.InfoHolder;

        // The worker lambda assigns these locals. If it stops before an assignment, the default
        // shown here is what gets reported; for example, an empty nci means an empty detail list
        // and the short close countdown.
        int removedCount = 0, addedCount = 0;
        EntitySymlinkMassCopyToPagesNotCopiedResultItem[] nci = Array.Empty<EntitySymlinkMassCopyToPagesNotCopiedResultItem>();
        // Holds the number of requested additions, so makeFinishText can work out how many pages
        // did not receive the element.
        int maxToAdd = 0;
        bool mustRebuildPage = false;

        BackgroundWorkerLongProgressGuiParameters parameters = new()
        {
            OwnerForm = (Control)owner,
            CancellationMode = ProgressCancellationMode.Allowed,
            Text = "Aktualisiere Verknüpfungen…",
            Worker = (sender, _) =>
            {
                // Applies the culture at the start of the worker body, before any progress text is
                // built there.
                MainHost.Instance.ApplyCulture();
                BackgroundWorkerLongProgress worker = (BackgroundWorkerLongProgress)sender;
                // Cancellation is checked between steps. Additions run before removals, so a
                // cancel right after MassCopyToPages keeps the additions and removes nothing.
                worker.CheckThrowCancel();

                int[] idsToAdd = holder.GetAllPageIDsToAddTo();
                maxToAdd = idsToAdd.Length;
                worker.CheckThrowCancel();

                int[] idsToRemove = holder.GetAllPageIDsToRemoveFrom();
                worker.CheckThrowCancel();
                worker.SetProgressText(makeProgressText(idsToAdd.Length, idsToRemove.Length));

                // One cloned StoreInformation is passed to both the copy and the remove calls.
                StoreInformation si = StoreInformation.All.Clone();
                EntitySymlinkCopyController controller = new(information.Project);

                var result = controller.MassCopyToPages(si, information.Entity, idsToAdd, addTop);
                addedCount = result.AddedCount;
                nci = result.NotCopiedInfos;
                worker.CheckThrowCancel();
                removedCount = controller.MassRemoveFromPages(si, information.OriginalElementID, information.OriginalElementType, idsToRemove);
                worker.CheckThrowCancel();

                // A missing page maps to ID 0, so the rebuild check compares against 0 in that
                // case. The page is rebuilt only when its ID is among the add or remove targets.
                int currentPageID = information.Page?.ID ?? 0;
                mustRebuildPage = idsToAdd.Any(id => id == currentPageID)
                                  || idsToRemove.Any(id => id == currentPageID);
            },
        };
        using BackgroundWorkerLongProgressGui _ = new(parameters);

        // The rebuild command runs before the caller's callback, so the callback runs after the
        // rebuild has been requested.
        if (mustRebuildPage)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
            onMustRebuildAction?.Invoke();
        }

        // report numbers
        string finish = makeFinishText(addedCount, removedCount, maxToAdd,
                                       out bool needHtml,
                                       out string textCore,
                                       out bool isWarning);

        string detailText = makeNotAddedDetails(textCore, nci);

        MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
        {
            Owner = owner,
            Text = finish,
            Icon = isWarning ? MessageBoxIcon.Warning : MessageBoxIcon.Information,
            Caption = RuntimeBaseConfiguration.ApplicationTitle,
            Buttons = MessageBoxButtons.OK,
            AllowHtmlText = needHtml ? MyMessageBoxInformation.AllowHtml.Yes
                                   : MyMessageBoxInformation.AllowHtml.No,
            CloseCountDown = nci.None() ? MyMessageBoxInformation.DefaultCloseCountDownShort : TimeSpan.Zero,
            HyperlinkClick = (_, _) =>
            {
                using TextBoxForm f = new(detailText);
                f.ShowDialog(owner);
            }
        });
    }

    /// <summary>
    /// Puts the trimmed summary first, then a heading, then one arrow line per page that did not
    /// take the element. The final Trim drops the trailing newline and, with no items, the blank
    /// lines after the heading.
    /// </summary>
    private static string makeNotAddedDetails(string text, IEnumerable<EntitySymlinkMassCopyToPagesNotCopiedResultItem> ncis)
    {
        string s = string.Empty;
        s += text.Trim();
        s += NewLine;
        s += NewLine;
        s += "Seiten, auf denen nicht eingefügt werden konnte:";
        s += NewLine;
        s += NewLine;

        foreach (EntitySymlinkMassCopyToPagesNotCopiedResultItem nci in ncis)
        {
            s += $"→ Seite „{nci.PageName}“, ID {nci.PageID}";
            s += NewLine;
        }

        return s.Trim();
    }

    /// <summary>
    /// Chooses among four cases: nothing to change, remove only, add only, or both. For example, 3
    /// additions and 1 removal give "Ergänze Element auf 3 Seiten, entferne Element von 1 Seite".
    /// Counts of zero or less count as nothing to do.
    /// </summary>
    private static string makeProgressText(int addCount, int removeCount)
    {
        if (addCount <= 0 && removeCount <= 0)
            return "Keine Elemente zum Ändern";
        if (addCount <= 0)
            return removeCount == 1
                ? "Entferne Element von 1 Seite"
                : $"Entferne Element von {removeCount} Seiten";
        if (removeCount <= 0)
            return addCount == 1
                ? "Ergänze Element auf 1 Seite"
                : $"Ergänze Element auf {addCount} Seiten";

        string a = addCount == 1
                    ? "Ergänze Element auf 1 Seite"
                    : $"Ergänze Element auf {addCount} Seiten";
        string b = removeCount == 1
                    ? "entferne Element von 1 Seite"
                    : $"Entferne Element von {removeCount} Seiten";
        return a + ", " + b;
    }

    /// <summary>
    /// Builds the summary from the actual counts. isWarning is set when nothing changed or when
    /// some additions were skipped, and needHtml is set only in the skipped case, where the
    /// hyperlink is appended.
    /// </summary>
    private static string makeFinishText(int addedCount, int removedCount, int maxToAdd, out bool needHtml, out string textCore, out bool isWarning)
    {
        isWarning = false;
        string text;

        if (addedCount <= 0)
        {
            if (removedCount <= 0)
            {
                text = "Es wurden keine Elemente geändert.";
                isWarning = true;
            }
            else
                text = removedCount == 1
                    ? "Es wurde ein Element von 1 Seite entfernt."
                    : $"Es wurde ein Element von {removedCount} Seiten entfernt.";
        }
        else if (removedCount <= 0)
        {
            text = addedCount == 1
                ? "Es wurde ein Element auf 1 Seite ergänzt."
                : $"Es wurde ein Element auf {addedCount} Seiten ergänzt.";
        }
        else
        {
            string a = addedCount == 1
                        ? "Es wurde ein Element auf 1 Seite ergänzt"
                        : $"Es wurde ein Element auf {addedCount} Seiten ergänzt";
            string b = removedCount == 1
                        ? "von 1 Seite entfernt"
                        : $"von {removedCount} Seiten entfernt";
            text = (a + ", und ") + b + ".";
        }

        // Requested additions minus actual ones. For example, maxToAdd 5 and addedCount 3 give 2,
        // which selects the plural sentence.
        int maxNotAdded = maxToAdd - addedCount;
        bool anyNotAdded = maxNotAdded > 0;
        if (anyNotAdded)
        {
            isWarning = true;
            needHtml = true;
            text += NewLine + NewLine;
            if (maxNotAdded == 1)
                text += "Ein Element konnte nicht eingefügt werden, weil die maximale Anzahl an Elementen desselben Typs auf der Seite bereits erreicht war.";
            else
                text += $"{maxNotAdded} Elemente konnten nicht eingefügt werden, " + "weil die maximale Anzahl an Elementen desselben Typs auf den jeweiligen Seiten bereits erreicht war.";
            // textCore is taken before the hyperlink markup is added, so the detail text has no
            // markup.
            textCore = text.Trim();
            text += NewLine + NewLine;

            // This link is the one the message box's HyperlinkClick handler answers by opening the
            // detail text.
            text += "<href=line1>Details anzeigen</href>";
        }
        else
        {
            textCore = string.Empty;
            needHtml = false;
        }

        return text;
    }
}
