/*
 * Shows a dialog for choosing the project pages on which an element appears as a symlink.
 * Initialize first collects the pages that already hold a symlink of the element and hands them to
 * InfoHolder. It then walks every project folder depth-first to fill the checked list, leaving out
 * the element's own page. When OK is pressed, takeChecks reports each page's final check state to
 * InfoHolder, and the caller reads InfoHolder and WantAddToTop afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Main.ContentOperations.Symlink.Show;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Symlink
{
    /// <summary>
    /// Lists the pages of the project (indented by their place in the tree) with a check box each:
    /// a checked page shows the element as a symlink. The pages that show it already start checked;
    /// <see cref="InfoHolder"/> tells which pages gain and which lose it.
    /// </summary>
    internal sealed class SymlinkCopyToPagesForm : Form
    {
        private readonly CheckedListBox _pagesListBox;
        private readonly CheckBox _addToTopCheckBox;
        /// <summary>
        /// Kept parallel to _pagesListBox.Items: each entry is added together with its list item,
        /// so list index i describes _pages[i], and takeChecks relies on that shared index.
        /// </summary>
        private readonly List<PageToCopyToInfo> _pages = new List<PageToCopyToInfo>();

        public SymlinkCopyToPagesForm()
        {
            Text = "Auf Seiten verknüpfen";
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 480);
            MinimumSize = new Size(360, 300);

            var label = new Label
            {
                Text = "Das Element erscheint als Verknüpfung auf den angehakten Seiten:",
                Location = new Point(12, 12),
                AutoSize = true
            };
            // CheckOnClick toggles a box with a single click. IntegralHeight false lets the list
            // fill its anchored area exactly while the form is resized.
            _pagesListBox = new CheckedListBox
            {
                Location = new Point(12, 36),
                Size = new Size(436, 350),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                CheckOnClick = true,
                IntegralHeight = false
            };
            _addToTopCheckBox = new CheckBox
            {
                Text = "Oben im Bereich einfügen (sonst unten)",
                Location = new Point(12, 398),
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left
            };

            var okButton = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Location = new Point(274, 440),
                Size = new Size(84, 26),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            var cancelButton = new Button
            {
                Text = "Abbrechen",
                DialogResult = DialogResult.Cancel,
                Location = new Point(364, 440),
                Size = new Size(84, 26),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            // Runs only for the OK button, which Enter also reaches through AcceptButton. Cancel
            // or Escape close the dialog without any WantCopy call.
            okButton.Click += (_, _) => takeChecks();
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.AddRange(new Control[] { label, _pagesListBox, _addToTopCheckBox, okButton, cancelButton });
        }

        /// <summary>Whether the symlinks go before the other elements of the area.</summary>
        public bool WantAddToTop => _addToTopCheckBox.Checked;

        public PagesToCopyToHolder InfoHolder { get; } = new PagesToCopyToHolder();

        public void Initialize(SymlinkShowInformation information)
        {
            var project = information.Project;
            // A set, because several symlinks can stand on one page and getPagesShowing then
            // yields that page ID once per symlink. It also gives quick lookups in addPages.
            var showing = new HashSet<int>(getPagesShowing(project, information.OriginalElementType, information.OriginalElementID));
            InfoHolder.SetAllPageIDsToSelect(showing);

            // Both collections are cleared together, so a repeated Initialize rebuilds them
            // without breaking the index pairing.
            _pages.Clear();
            _pagesListBox.Items.Clear();
            foreach (var folder in project.PageManager.GetAllProjectFolders())
            {
                // Without a page the ID falls back to 0, so only a page whose ID is 0 would be
                // left out.
                addPages(project, folder, 0, showing, information.Page?.ID ?? 0);
            }
        }

        private void addPages(WebProject project, WebPage parent, int depth, HashSet<int> showing, int ownPageID)
        {
            foreach (var page in project.PageManager.GetPageChildPages(parent, PageActiveMode.All, PageVisibleMode.All))
            {
                // The page of the element itself shows the original, not a symlink.
                if (page.ID != ownPageID)
                {
                    // Four spaces per tree level indent the name; for example, a page two levels
                    // below a folder gets 8 leading spaces. DoesInitiallyContain and IsChecked
                    // start equal, and the later check state is read from the list box rather than
                    // from IsChecked.
                    var info = new PageToCopyToInfo
                    {
                        PageID = page.ID,
                        ParentPageID = parent.ID,
                        Name = new string(' ', depth * 4) + page.TitleOrName,
                        DoesInitiallyContain = showing.Contains(page.ID),
                        IsChecked = showing.Contains(page.ID)
                    };
                    _pages.Add(info);
                    _pagesListBox.Items.Add(info.Name, info.IsChecked);
                }

                // The recursion also runs for the own page that was left out, so its child pages
                // are still listed, one level deeper.
                addPages(project, page, depth + 1, showing, ownPageID);
            }
        }

        private void takeChecks()
        {
            for (var index = 0; index < _pages.Count; ++index)
            {
                // Every listed page is reported, checked or not, so unchecking a page that already
                // showed the element is passed on as well.
                InfoHolder.WantCopy(_pages[index].PageID, _pagesListBox.GetItemChecked(index));
            }
        }

        /// <summary>The pages on which symlinks of the element stand.</summary>
        private static IEnumerable<int> getPagesShowing(WebProject project, SymlinkElementType type, int elementID)
        {
            foreach (var symlinkID in SymlinkStore.GetSymlinkIDs(project, type, elementID))
            {
                int pageID;
                // Each symlink ID is looked up in the manager for its element type. Any type other
                // than the three named ones is looked up as an article.
                switch (type)
                {
                    case SymlinkElementType.Container:
                        pageID = project.ContainerManager.GetContainerByID(symlinkID)?.PageID ?? 0;
                        break;
                    case SymlinkElementType.Paragraph:
                        pageID = project.ParagraphManager.GetParagraphByID(symlinkID)?.PageID ?? 0;
                        break;
                    case SymlinkElementType.ParagraphColumn:
                        pageID = project.ParagraphColumnManager.GetParagraphColumnByID(symlinkID)?.PageID ?? 0;
                        break;
                    default:
                        pageID = project.ArticleManager.GetArticleByID(symlinkID)?.PageID ?? 0;
                        break;
                }

                // A symlink whose element is not found, or whose page ID is 0, is left out.
                if (pageID > 0) yield return pageID;
            }
        }
    }
}
