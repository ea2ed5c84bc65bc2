/*
 * Grid type converters and a file picker dialog for layout configuration items.
 * ProducerFontFamilyConverter offers the layout's preset font names as a drop-down and lets the
 * current value in when the item's editor accepts free text. FileSelectionForm needs Initialize
 * with a layout, a variant and the current file URL before it loads. It resolves that URL to an
 * existing asset file and, on OK, copies a newly browsed file into the variant's assets folder.
 * FileUrl then holds the new relative path, or null after "no file".
 */
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;

    using AppHost;


    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;




    using RuntimeBusinessLogic.Layouts.Configuration;
    using SingleEditors;
    using RuntimeBusinessLogic.Layouts.Core;
    using RuntimeBusinessLogic.Layouts.Stocks;
    using RuntimeBusinessLogic.Layouts.Variants;

    using RuntimeBase.Sys;




    using ZetaLongPaths;


    using NorvoFen.ExtendedControls.Core.General;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

    #region Converter
    public class ProducerFontFamilyConverter : StringConverter
    {
        #region Public Methods and Operators
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // The direct cast throws InvalidCastException if the grid's instance is anything else.
            var catProvider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;

            var attribute = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor?.Attributes);
            var item = catProvider.Category.GetItemByUniqueID(attribute.UniqueID);

            // The list is drop-down only when no item matches the property's unique ID or the
            // item's editor has no text field.
            return item == null || !item.EditorHasTextField;
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var catProvider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;
            
            // A new List copies the preset names, so inserting below leaves the layout's preset
            // list unchanged.
            var list = new List<string>(catProvider.Layout.Configuration.PresetFontNames);
            if (!this.GetStandardValuesExclusive(context))
            {
                // The current value is read through ReflectionHelpers from a property named
                // PropertyValue on the context object.
                string value = ReflectionHelpers.GetProperty<string>(context, "PropertyValue");
                // Example: presets {"Alpha","Beta"} with value " gamma " gives
                // {"gamma","Alpha","Beta"}, while the value "alpha" matches case-insensitively and
                // leaves the list as it is.
                if (!string.IsNullOrWhiteSpace(value) && list.FindIndex(p => p.EqualsNoCase(value.Trim())) < 0)
                {
                    list.Insert(0, value.Trim());
                }
            }
            var result = new StandardValuesCollection(list);

            return result;
        }
        #endregion
    }
    /// <summary>
    /// It adds no overrides, so it behaves exactly like the base TypeConverter.
    /// </summary>
    public class ProducerFontSizeConverter : TypeConverter
    {
        #region Constructors
        public ProducerFontSizeConverter()
        {
        }
        #endregion
    }
    #endregion
    public class FileSelectionForm : DevExpressXtraFormBase
    {
        #region Fields
        /// <summary>
        /// Full path of a file picked with Browse. It is null until then; once set, it takes
        /// precedence over FileUrl and is the only way OK becomes enabled.
        /// </summary>
        private string _importFilePath;
        private Layout _layout;
        private LayoutVariant _variant;
        private IContainer components;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonNoFile;
        private MyFormFooterSimpleButton buttonOpenExternally;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonBrowse;
        private MyTextEdit fileNameTextEdit;
        private FormBottomPanel formBottomPanel1;
        #endregion
        #region Constructors
        public FileSelectionForm()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Relative stock-file path: set by Initialize, replaced after OK with a browsed file, and
        /// set to null by "no file".
        /// </summary>
        public string FileUrl { get; private set; }
        #endregion
        #region Properties
        /// <summary>
        /// Resolution order: the browsed path first; otherwise the file name parsed from FileUrl in
        /// the variant's assets folder, then in the layout's assets folder. It gives null if
        /// FileUrl is null or neither file exists.
        /// </summary>
        private ZlpFileInfo selectedFileFilePath
        {
            get
            {
                if (this._importFilePath == null)
                {
                    if (this.FileUrl == null)
                    {
                        return null;
                    }
                    ZlpFileInfo filePath = this._variant.AssetsFolderPath.CombineFile(LayoutStockFile.ParseFileNameFromRelativeFilePath(this.FileUrl));
                    if (filePath.Exists)
                    {
                        return filePath;
                    }
                    filePath = this._layout.AssetsFolderPath.CombineFile(LayoutStockFile.ParseFileNameFromRelativeFilePath(this.FileUrl));
                    if (!filePath.Exists)
                    {
                        return null;
                    }
                    return filePath;
                }
                return new ZlpFileInfo(this._importFilePath);
            }
        }
        #endregion
        #region Public Methods and Operators
        /// <summary>
        /// Must run before the form loads, because Load and selectedFileFilePath read these fields.
        /// </summary>
        public void Initialize(Layout layout, LayoutVariant variant, string fileUrl)
        {
            this._layout = layout;
            this._variant = variant;
            this.FileUrl = fileUrl;
        }
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }
            base.DoUpdateUI(information);
            ZlpFileInfo filePath = this.selectedFileFilePath;
            // Both buttons need a resolved, existing file. OK additionally needs a browsed file,
            // so a file that only comes from FileUrl leaves OK disabled.
            this.buttonOK.Enabled = this.buttonOpenExternally.Enabled = filePath != null && filePath.Exists;
            this.buttonOK.Enabled &= this._importFilePath != null;
        }
        #endregion
        #region Methods
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            if (string.IsNullOrEmpty(this.FileUrl))
            {
                // Only the file name part of FileUrl is shown, never the folder.
                this.fileNameTextEdit.Text = null;
            }
            else
            {
                string fileName = LayoutStockFile.ParseFileNameFromRelativeFilePath(this.FileUrl);
                this.fileNameTextEdit.Text = fileName;
            }
        }
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Nothing is copied unless the user browsed, so FileUrl keeps its incoming value
            // otherwise.
            if (this._importFilePath != null)
            {
                ZlpDirectoryInfo filesFolder = this._variant.AssetsFolderPath;
                string fileName = ZlpPathHelper.GetNameWithExtension(this.fileNameTextEdit.Text);
                // The target name is made a valid file name that still allows '-', and is placed
                // in the variant's assets folder, not the layout's.
                ZlpFileInfo file = filesFolder.CombineFile(
                    ProducerStringHelper.MakeValidFileName(
                        fileName,
                        new ValidFileOrFolderNameParameters { AdditionalValidChars = new[] { '-' } }));
                ZlpSafeFileOperations.SafeCopyFile(this._importFilePath, file.FullName, true);

                var stockFile = new LayoutStockFile(file);
                // FileUrl is rebuilt from the copied file, so it always points into the variant's
                // assets.
                this.FileUrl = stockFile.RelativeFilePath;
            }
        }
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                LogoCopyAndSelectionHelper.InitOpenFileDialog(dialog);

                if (dialog.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    this._importFilePath = dialog.FileName;
                    // The chosen folder is remembered in LogoCopyAndSelectionHelper for the next
                    // import dialog.
                    LogoCopyAndSelectionHelper.LastImportSourceFolderPath = new ZlpFileInfo(dialog.FileName).Directory;

                    this.fileNameTextEdit.Text = ZlpPathHelper.GetFileNameFromFilePath(dialog.FileName);
                    // Refreshing the UI here is what enables OK after a successful pick.
                    this.PerformUpdateUI(null);
                }
            }
        }
        private void buttonNoFile_Click(object sender, EventArgs e)
        {
            this.FileUrl = null;
            // Setting DialogResult closes the modal form, so the caller sees OK together with a
            // null FileUrl.
            this.DialogResult = DialogResult.OK;
        }
        private void buttonOpenExternally_Click(object sender, EventArgs e)
        {
            // The button is created hidden; DoUpdateUI only changes its Enabled state.
            MainHost.Instance.ShellExecute(this.selectedFileFilePath.FullName);
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK carries DialogResult.OK, so the form closes after this handler has copied
            // the file and updated FileUrl.
            this.FillControlsToItem();
        }
        private void FileSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void FileSelectionForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();

            this.InitiallyFillLists();
            // Controls are filled from FileUrl first, and the UI update that follows sets the
            // buttons' enabled state from that content.
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Enter triggers buttonOK and Escape triggers buttonCancel through AcceptButton and
        /// CancelButton; the file name box is read-only, so it changes only through Browse.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FileSelectionForm));
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.buttonNoFile = new MySimpleButton();
            this.buttonOpenExternally = new MyFormFooterSimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.buttonBrowse = new MySimpleButton();
            this.fileNameTextEdit = new MyTextEdit();
            this.formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)this.fileNameTextEdit.Properties).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(215, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 28);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += this.buttonOK_Click;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(313, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonNoFile
            // 
            this.buttonNoFile.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonNoFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonNoFile.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonNoFile.Appearance.Options.UseFont = true;
            this.buttonNoFile.InternalCaptionOffset = new Point(0, 0);
            this.buttonNoFile.InternalImageOffset = new Point(0, 0);
            this.buttonNoFile.Location = new Point(117, 8);
            this.buttonNoFile.Name = "buttonNoFile";
            this.buttonNoFile.Size = new Size(93, 28);
            this.buttonNoFile.TabIndex = 0;
            this.buttonNoFile.Text = "&Keine Datei";
            this.buttonNoFile.WantDrawFocusRectangle = true;
            this.buttonNoFile.Click += this.buttonNoFile_Click;
            // 
            // buttonOpenExternally
            // 
            this.buttonOpenExternally.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOpenExternally.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOpenExternally.Appearance.Options.UseFont = true;
            this.buttonOpenExternally.Image = (Image)resources.GetObject("buttonOpenExternally.Image");
            this.buttonOpenExternally.ImageLocation = ImageLocation.MiddleCenter;
            this.buttonOpenExternally.Location = new Point(12, 8);
            this.buttonOpenExternally.Name = "buttonOpenExternally";
            this.buttonOpenExternally.Size = new Size(28, 28);
            this.buttonOpenExternally.TabIndex = 3;
            this.buttonOpenExternally.ToolTip = "Datei in externer Anwendung öffnen";
            this.buttonOpenExternally.Visible = false;
            this.buttonOpenExternally.Click += this.buttonOpenExternally_Click;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonBrowse);
            this.panelControl1.Controls.Add(this.fileNameTextEdit);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(24);
            this.panelControl1.Size = new Size(420, 78);
            this.panelControl1.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonBrowse.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonBrowse.Appearance.Options.UseFont = true;
            this.buttonBrowse.InternalCaptionOffset = new Point(0, 0);
            this.buttonBrowse.InternalImageOffset = new Point(0, 0);
            this.buttonBrowse.Location = new Point(303, 24);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(93, 28);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "Wählen";
            this.buttonBrowse.WantDrawFocusRectangle = true;
            this.buttonBrowse.Click += this.buttonBrowse_Click;
            // 
            // fileNameTextEdit
            // 
            this.fileNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fileNameTextEdit.CueText = "(Keine Datei ausgewählt)";
            this.fileNameTextEdit.Location = new Point(24, 24);
            this.fileNameTextEdit.Name = "fileNameTextEdit";
            this.fileNameTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fileNameTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.fileNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.fileNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.fileNameTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.fileNameTextEdit.Properties.Appearance.TextOptions.Trimming = Trimming.EllipsisPath;
            this.fileNameTextEdit.Properties.AutoHeight = false;
            this.fileNameTextEdit.Properties.NullValuePrompt = null;
            this.fileNameTextEdit.Properties.ReadOnly = true;
            this.fileNameTextEdit.Size = new Size(276, 30);
            this.fileNameTextEdit.TabIndex = 1;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOpenExternally);
            this.formBottomPanel1.Controls.Add(this.buttonNoFile);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 78);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(420, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // FileSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(420, 122);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Datei auswählen";
            this.FormClosing += this.FileSelectionForm_FormClosing;
            this.Load += this.FileSelectionForm_Load;
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)this.fileNameTextEdit.Properties).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
