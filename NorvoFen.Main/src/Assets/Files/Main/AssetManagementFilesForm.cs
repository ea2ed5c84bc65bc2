/*
 * Turns the file selection dialog into a management window: folders stay on the left and the
 * selected folder's files on the right, with multi-select and buttons to import, open, edit,
 * delete and search for unused files. DoUpdateUI enables each button from the current folder and
 * row selection. Every action that can change files ends by reloading the grid. Opening, editing
 * and deleting run inside access-control scopes that the project returns for each asset. The
 * selected folder is stored when the window closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Edit;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Assets.Files.Usage;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Assets.Files.Main
{
    /// <summary>
    ///     Verwaltung der Dateien des Projekts: Ordner links, Dateien des Ordners rechts; Dateien
    ///     importieren, öffnen, bearbeiten und löschen.
    /// </summary>
    public class AssetManagementFilesForm : SelectFileForm
    {
        /// <summary>
        /// Key under which the folder selected at closing is stored.
        /// </summary>
        private const string CategoryPersistanceKey = "AssetManagementFiles.CategoryIDToSelect";

        // The folders and the files list are those of the file selection dialog; the buttons
        // below manage the files instead of choosing one.
        private readonly MySimpleButton buttonImport = MakeButton("buttonImport", "IMPORTIEREN", 12, 110, 3);
        /// <summary>
        /// Each button starts 6 pixels after the previous one ends: import starts at 12 with width
        /// 110 and ends at 122, so open starts at 128. Tab indices run 3 to 7 in the same order.
        /// </summary>
        private readonly MySimpleButton buttonOpen = MakeButton("buttonOpen", "ÖFFNEN", 128, 93, 4);
        private readonly MySimpleButton buttonProperties = MakeButton("buttonProperties", "EIGENSCHAFTEN", 227, 120, 5);
        private readonly MySimpleButton buttonDelete = MakeButton("buttonDelete", "LÖSCHEN", 353, 93, 6);
        private readonly MySimpleButton buttonCheckOrphaned = MakeButton("buttonCheckOrphaned", "UNBENUTZTE DATEIEN", 452, 160, 7);

        public AssetManagementFilesForm()
        {
            // The base dialog's choosing behaviour is switched off here: there is no none button,
            // OK is hidden and the cancel button becomes a close button.
            SelectionMode = AssetSelectionMode.MultiSelect;
            EnableNoneButton = false;
            categoriesControl.CanShowContextMenu = true;
            buttonOK.Visible = false;
            buttonCancel.Text = "SCHLIESSEN";
            buttonImport.Click += buttonImport_Click;
            buttonOpen.Click += buttonOpen_Click;
            buttonProperties.Click += buttonProperties_Click;
            buttonDelete.Click += buttonDelete_Click;
            buttonCheckOrphaned.Click += buttonCheckOrphaned_Click;
            formBottomPanel1.Controls.AddRange(new Control[] { buttonImport, buttonOpen, buttonProperties, buttonDelete, buttonCheckOrphaned });
            // Whenever the folder tree raises this event, the files list is reloaded.
            categoriesControl.NeedReloadFilesList += (s, e) => reloadGrid(true);
            filesGridView.DoubleClick += filesGridView_DoubleClick;
            ClientSize = new System.Drawing.Size(800, 516);
            MinimumSize = new System.Drawing.Size(816, 555);
            MaximizeBox = true;
            Name = "AssetManagementFilesForm";
            Text = "Dateien verwalten";
            Load += AssetManagementFilesForm_Load;
            FormClosing += AssetManagementFilesForm_FormClosing;
        }

        /// <summary>
        /// Opens the asset's file in the program the system associates with its type. The file is the
        /// one in the project, so saving it there changes the asset.
        /// </summary>
        public static void StartEditingAssetExternally(WebFileAsset asset)
        {
            // A null asset is ignored without a message. A missing file gets a warning naming its
            // full path, or the asset name when it has no path, and is not launched.
            if (asset == null)
                return;

            if (!asset.FileExists)
            {
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Text = string.Format("Die Datei „{0}“ wurde nicht gefunden.", asset.SourceFilePath?.FullName ?? asset.Name),
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Warning,
                    DefaultButton = MessageBoxDefaultButton.Button1
                });
                return;
            }

            MainHost.Instance.ShellExecute(asset.SourceFilePath.FullName);
        }

        /// <summary>
        /// Recomputed on every read from the grid's current selection. Rows whose object is not a
        /// WebFileAsset are dropped, so the array can be shorter than the selected row count.
        /// </summary>
        private WebFileAsset[] selectedFiles =>
            filesGridView.GetSelectedRows().Select(row => filesGridView.GetRow(row)).OfType<WebFileAsset>().ToArray();

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);

            var categoryIsSelected = categoriesControl.SelectedAssetCategory != null;
            // Without a folder the count is forced to 0, which disables every selection-based
            // button. With three rows selected, open and properties are off and delete is on.
            var count = categoryIsSelected ? filesGridView.SelectedRowsCount : 0;

            // The hidden OK of the selection dialog never closes this one (a double click opens
            // the properties instead).
            buttonOK.Enabled = false;
            buttonImport.Enabled = categoryIsSelected;
            buttonOpen.Enabled = count == 1;
            buttonProperties.Enabled = count == 1;
            buttonDelete.Enabled = count > 0;
        }

        private void AssetManagementFilesForm_Load(object sender, EventArgs e)
        {
            // Folders are managed here, so their tree stays even when there is only the root.
            categoriesControl.Visible = true;
            splitContainer.Panel1Collapsed = false;
        }

        private void AssetManagementFilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the folder ID under the key above each time the window closes, whatever the
            // dialog result.
            PersistanceHelper.SaveValue(CategoryPersistanceKey, categoriesControl.SelectedAssetCategoryID);
        }

        private void filesGridView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes the button states first so the check below uses the current selection; the
            // double click opens the properties only when exactly one file is selected.
            PerformUpdateUI(null);
            if (buttonProperties.Enabled)
            {
                buttonProperties.PerformClick();
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The grid is reloaded only when the import dialog reports OK.
            if (AssetManagementFilesUIHelper.ShowFileImportDialogIntelligent(categoriesControl.SelectedAssetCategory, this) == DialogResult.OK)
            {
                reloadGrid(true);
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            var asset = selectedFiles.FirstOrDefault();
            if (asset != null)
            {
                // The external open runs inside the scope returned by the edit access check for
                // this asset.
                using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, asset))
                {
                    StartEditingAssetExternally(asset);
                }
            }
        }

        private void buttonProperties_Click(object sender, EventArgs e)
        {
            var asset = selectedFiles.FirstOrDefault();
            if (asset == null)
                return;

            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, asset))
            using (var form = new EditFilePropertiesForm())
            {
                form.FileAsset = asset;
                // Only an OK result stores the asset and reloads the grid; any other result skips
                // both.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    asset.Store();
                    reloadGrid(true);
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Files with "Datei vor dem Löschen schützen" set stay, as protected pictures do.
            var assets = selectedFiles.Where(asset => !asset.IsNotDeletable).ToArray();
            // When every selected file is protected, nothing happens and no message appears.
            if (assets.Length <= 0)
                return;

            // As for pictures, the articles that link a file are listed before it goes; without
            // any the dialog asks a plain yes or no.
            using (var form = new DeleteUsedElementForm())
            {
                form.SetElement(assets);
                var answer = form.ShowDialog(this);
                // On Retry this window closes as cancelled, and the tree is then sent to the
                // article and page that the delete dialog reports.
                if (answer == DialogResult.Retry)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    TreeGotoController.Goto(new SelectInfo { PageID = form.PageID, ID = form.ArticleID, Type = AreaNodeType.Article });
                    return;
                }

                // Any answer other than OK or Retry leaves all files in place.
                if (answer != DialogResult.OK)
                    return;
            }

            foreach (var asset in assets)
            {
                // Each asset is deleted inside its own delete access scope, one after another.
                using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Delete, asset))
                {
                    asset.Delete();
                }
            }

            reloadGrid(true);
        }

        private void buttonCheckOrphaned_Click(object sender, EventArgs e)
        {
            using (var form = new CheckOrphanedFileAssetsForm())
            {
                form.ShowDialog(this);
            }

            // Reloaded after the search dialog closes, whatever its result, because files may have
            // been deleted there.
            reloadGrid(true);
        }

        /// <summary>A button of the dialogs' bottom panel (the asset dialogs share it).</summary>
        internal static MySimpleButton MakeButton(string name, string text, int x, int width, int tabIndex)
        {
            // Buttons sit 9 pixels down in the bottom panel and are 26 high. They are anchored
            // bottom-left so they keep their place as the window grows.
            var button = new MySimpleButton();
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            button.Appearance.Options.UseFont = true;
            button.Location = new System.Drawing.Point(x, 9);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, 26);
            button.TabIndex = tabIndex;
            button.Text = text;
            return button;
        }
    }
}
