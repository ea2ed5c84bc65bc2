/*
 * Builds the last page of an article group export: a one-column table with labels above a name
 * box, a shown-name box and a description memo. Initialize must run before InitiallyFillLists,
 * since the page it stores gives the default group name. Changes to the name request a UI update,
 * because the name is the only field CanNext checks. FillInfos then copies the entries into the
 * export information and derives the target folder path from the cleaned name.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using ZetaLongPaths;

namespace NorvoFen.Main.PageContent.Articles.Grouping
{
    /// <summary>
    /// The last page of the article group export: the group's name (also its folder name in the
    /// article groups folder), its shown name and description.
    /// </summary>
    public class ExportArticleGroupSaveWizardContentControl : DevExpressXtraUserControlBase
    {
        private readonly MyTextEdit nameTextEdit;
        private readonly MyTextEdit uiNameTextEdit;
        private readonly MyMemoEdit descriptionMemoEdit;

        /// <summary>
        /// Null until Initialize runs; the name box then gets no default.
        /// </summary>
        private WebPage _page;

        public ExportArticleGroupSaveWizardContentControl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 6, BackColor = System.Drawing.Color.Transparent };
            nameTextEdit = new MyTextEdit { Dock = DockStyle.Top };
            uiNameTextEdit = new MyTextEdit { Dock = DockStyle.Top };
            descriptionMemoEdit = new MyMemoEdit { Dock = DockStyle.Fill, Height = 120 };

            table.Controls.Add(new Label { Text = "Name der Artikelgruppe (Ordnername):", AutoSize = true });
            table.Controls.Add(nameTextEdit);
            table.Controls.Add(new Label { Text = "Angezeigter Name:", AutoSize = true });
            table.Controls.Add(uiNameTextEdit);
            table.Controls.Add(new Label { Text = "Beschreibung:", AutoSize = true });
            table.Controls.Add(descriptionMemoEdit);
            Controls.Add(table);

            nameTextEdit.EditValueChanged += (_, __) => NotifyNeedUpdateUI();
        }

        public void Initialize(WebPage page)
        {
            _page = page;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Fills only an empty box, so a name already typed survives a refill.
            if (string.IsNullOrEmpty(nameTextEdit.Text) && _page != null)
            {
                nameTextEdit.Text = _page.Name;
            }
        }

        /// <summary>When the page is shown: the name box gets the focus.</summary>
        public void NotifySelectedPageChanged()
        {
            nameTextEdit.Select();
            NotifyNeedUpdateUI();
        }

        /// <summary>A group needs a name that gives a folder name.</summary>
        public bool CanNext()
        {
            // Checks the cleaned folder name rather than the raw text, so a name that cleans down
            // to blank blocks the next step.
            return !string.IsNullOrWhiteSpace(folderName);
        }

        public void FillInfos(ArticleGroupExportInformation infos)
        {
            infos.Name = nameTextEdit.Text.Trim();
            // A blank shown name is stored as null; the description is kept untrimmed.
            infos.UIName = string.IsNullOrWhiteSpace(uiNameTextEdit.Text) ? null : uiNameTextEdit.Text.Trim();
            infos.Description = descriptionMemoEdit.Text;
            // The folder sits directly under the article groups folder and is named after the
            // cleaned group name.
            infos.TargetFolderPath = MainHost.Instance.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager
                .ArticleGroupsFolder.CombineDirectory(folderName).FullName;
        }

        /// <summary>
        /// Null text counts as empty before trimming and cleaning.
        /// </summary>
        private string folderName => ProducerStringHelper.MakeValidFileName(nameTextEdit.Text?.Trim() ?? string.Empty);
    }
}
