/*
 * Runs a modal dialog that picks one file for a layout property, either a stock file from the
 * layout's list or a file asset. Initialize stores the layout and the current URL, and the Load
 * handler fills the list, maps that URL onto the two radio options, and refreshes the enabled
 * state of the controls. Each radio, list or asset change calls PerformUpdateUI, which reruns
 * DoUpdateUI. OK converts the chosen control back into a URL in FileUrl, "No file" returns OK with
 * a null URL, and Cancel leaves FileUrl at the value passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    public partial class FileSelectionForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Holds the URL passed to Initialize until OK or "No file" replaces it; null means no file
        /// is chosen.
        /// </summary>
        private string _fileUrl;
        /// <summary>
        /// Must be set through Initialize before the form loads, because InitiallyFillLists reads
        /// its StockFiles with no null check.
        /// </summary>
        private Layout _layout;

        public FileSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before ShowDialog; it only stores the values, and the Load handler reads them.
        /// </summary>
        public void Initialize(Layout layout, string fileUrl)
        {
            _layout = layout;
            _fileUrl = fileUrl;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Only the list or the asset control under the checked radio can be edited, since
                // the two radios share radio group 1 in the designer.
                this.stockFilesListView.Enabled = this.stockFileRadioButton.Checked;
                this.ownFileControl.Enabled = this.fileAssetRadioButton.Checked;

                if (stockFileRadioButton.Checked)
                {
                    // MultiSelect is off, so the count is 0 or 1 and OK is enabled only once an
                    // item is selected.
                    this.buttonOK.Enabled = this.stockFilesListView.SelectedItems.Count == 1;
                }
                else
                {
                    this.buttonOK.Enabled = !string.IsNullOrEmpty(this.ownFileControl.FileObjectID);
                }

                // Open externally is enabled only when the current choice maps to a file that
                // exists on disk.
                FileInfo fileInfo = this.SelectedFileFilePath;
                this.buttonOpenExternally.Enabled = fileInfo != null && fileInfo.Exists;

            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A null StockFiles collection leaves the list empty rather than failing.
            IEnumerable<LayoutStockFile> stockFiles = _layout.StockFiles;
            if (stockFiles != null)
            {
                foreach (LayoutStockFile stockFile in stockFiles)
                {
                    this.AddStockFileToList(stockFile);
                }
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // An empty or null URL starts the dialog with nothing selected in either option.
            if (string.IsNullOrEmpty(_fileUrl))
            {
                stockFilesListView.SelectedItems.Clear();
                ownFileControl.FileObjectID = null;
                return;
            }
            string objectId;
            // DetectObjectType also splits out the object ID, which is the form the asset control
            // takes.
            ObjectType objectType = WebHelper.DetectObjectType(_fileUrl, out objectId);
            switch (objectType)
            {
                case ObjectType.FileAsset:
                {
                    this.fileAssetRadioButton.Checked = true;
                    this.ownFileControl.FileObjectID = objectId;
                    break;
                }
                default:
                {
                    //it is a stock image and we have to check if there is such a stock image with that file name,
                    //if not we uncheck all items
                    //the filename must be at the end of the image url
                    string name = LayoutStockFile.ParseFileNameFromRelativeFilePath(_fileUrl);
                    if (string.IsNullOrEmpty(name))
                    {
                        stockFilesListView.SelectedItems.Clear();
                        ownFileControl.FileObjectID = null;
                        return;
                    }
                    else
                    {
                        // The asset option is checked first, and the stock option replaces it only
                        // when a list item's file name matches case-insensitively, so an unmatched
                        // name ends with the asset option checked.
                        this.fileAssetRadioButton.Checked = true;
                        foreach (ListViewItem item in this.stockFilesListView.Items)
                        {
                            LayoutStockFile stockFile = (LayoutStockFile)item.Tag;
                            if (string.Compare(stockFile.FileName, name, true) == 0)
                            {
                                item.Selected = true;
                                this.stockFileRadioButton.Checked = true;
                            }
                            else
                            {
                                item.Selected = false;
                            }
                        }
                    }
                    break;
                }
            }
            
            
        }
            
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Builds _fileUrl from whichever option is checked: a stock file gives its relative
            // path, and an asset gives the object ID string that DetectObjectType in
            // FillItemToControls reads back.
            if (this.stockFileRadioButton.Checked)
            {
                if (this.stockFilesListView.SelectedItems.Count == 1)
                {
                    LayoutStockFile stockFile = (LayoutStockFile)stockFilesListView.SelectedItems[0].Tag;
                    _fileUrl = stockFile.RelativeFilePath;
                }
                else
                {
                    _fileUrl = null;
                }
            }
            else
            {
                WebFileAsset asset = this.ownFileControl.SelectedFile;
                _fileUrl = EmptyHelper.IsNullOrEmpty(asset) ? null : WebHelper.BuildObjectIDString(asset);
            }
        }

        #region properties

        /// <summary>
        /// Read after ShowDialog returns OK; null means the user chose no file.
        /// </summary>
        public string FileUrl
        {
            get
            {
                return _fileUrl;
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Returns the local file behind the current choice, or null when no single stock item is
        /// selected or no asset is set.
        /// </summary>
        private FileInfo SelectedFileFilePath
        {
            get
            {
                if (this.stockFileRadioButton.Checked)
                {
                    if (this.stockFilesListView.SelectedItems.Count == 1)
                    {
                        LayoutStockFile stockFile = (LayoutStockFile)stockFilesListView.SelectedItems[0].Tag;
                        return stockFile.FilePath;
                    }
                    return null;
                }
                else
                {
                    WebFileAsset asset = this.ownFileControl.SelectedFile;
                    if (!EmptyHelper.IsNullOrEmpty(asset))
                    {
                        return asset.SourceFilePath;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Fills all three columns: name, then size and change date, each shown as formatted text
        /// with the raw value kept in the sub-item's Tag.
        /// </summary>
        private void AddStockFileToList(LayoutStockFile stockFile)
        {
            ListViewItem item = new ListViewItem { Text = stockFile.FileName, Tag = stockFile };
            // A new item starts with one sub-item holding Text, so two empty ones are added before
            // the size and date columns are set.
            while (item.SubItems.Count < 3)
            {
                item.SubItems.Add(string.Empty);
            }
            item.SubItems[1].Text = stockFile.PrintableFileSize;
            item.SubItems[1].Tag = stockFile.FileSize;
            item.SubItems[2].Text = ProducerStringHelper.FormatDateAndTime(stockFile.FileChangeDate);
            item.SubItems[2].Tag = stockFile.FileChangeDate;
            // The key must match a key set on stockFilesImageList in the designer.
            item.ImageKey = "file";
            stockFilesListView.Items.Add(item);
        }

        private void FileSelectionForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);
            CenterToParent();
            // The list must be filled before FillItemToControls, which selects the matching item
            // by walking the list's items.
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI();
            // Sizes the columns once at startup; the handler ignores its arguments, so passing
            // null is harmless.
            this.stockFilesListView_SizeChanged(null, null);
        }

        private void FileSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Fills FileUrl from the controls, while the button's DialogResult of OK closes the
            // dialog.
            this.FillControlsToItem();
        }

        private void buttonNoFile_Click(object sender, EventArgs e)
        {
            _fileUrl = null;
            // Returns OK with a null FileUrl, unlike Cancel, which keeps the URL the form was
            // given.
            this.DialogResult = DialogResult.OK;
        }

        private void stockFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void fileAssetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void ownFileControl_ValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Reached only while the button is enabled, which DoUpdateUI allows only when
        /// SelectedFileFilePath points to an existing file.
        /// </summary>
        private void buttonOpenExternally_Click(object sender, EventArgs e)
        {
            ((IRuntimeBusinessLogicHost)this.Host).ShellExecute(this.SelectedFileFilePath.FullName, new OutputInformation());
        }

        private void stockFilesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        #endregion

        private void stockFilesListView_SizeChanged(object sender, EventArgs e)
        {
            // Splits the list's width 68/16/16 percent across name, size and date, which adds up
            // to the full width.
            FormHelper.ResizeListViewColumns(stockFilesListView, new double[] { 0.68, 0.16, 0.16 });
        }

        
    }
}
