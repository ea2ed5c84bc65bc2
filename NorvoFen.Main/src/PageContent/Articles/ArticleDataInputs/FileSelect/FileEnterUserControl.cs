/*
 * Shows and picks one file asset for an article input, keeping the chosen file's bare object ID in
 * _fileObjectID. The FileObjectID and ControlValue setters and the three drop-down menu handlers
 * write that ID and then call PerformUpdateUI, which ends in DoUpdateUI. DoUpdateUI resolves the
 * ID through the project's asset manager to fill the read-only text box and to show or hide the
 * Open and No file entries. Each menu action then raises ButtonPressed and
 * EditControlValueChanged, and text box changes raise ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.Main.Tools;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.Properties;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using EltaTor.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FileSelect
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class FileEnterUserControl : global::NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IGetSetValue, global::NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        /// <summary>
        /// Bare file ID with no object-type marker; null or empty means no file is selected.
        /// </summary>
        private string _fileObjectID;
        /// <summary>
        /// Makes the first assignment through FileObjectID refresh the UI even when the value
        /// equals the initial null.
        /// </summary>
        private bool _fileObjectIDSet;
        /// <summary>
        /// Read by DoUpdateUI to show the No file entry, and passed on to the selection dialog.
        /// </summary>
        private bool _enableNoneButton;

        private MyTextEdit nameTextBox;
        private MyDropDownButton buttonImportImage;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonImportImage2;
        private BarButtonItem buttonSelectExistingImage;
        private BarButtonItem buttonNoImage;
        private MyBarManager barManager1;
        private MyPopupMenu popupMenu1;
        private BarButtonItem buttonSelectAlreadyImportedFile;
        private BarButtonItem barButtonItem2;
        private BarButtonItem buttonImportNewFile;
        private BarButtonItem buttonNoFile;

        private IContainer components = null;

        public FileEnterUserControl()
        {
            InitializeComponent();

            // Enables the No file entry by default only at run time; in the designer the field
            // stays false.
            if (!global::NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode)
            {
                EnableNoneButton = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MaximumSize
        {
            // The getter always reports a height of 30, whatever was passed to the setter. For
            // example, the 2048 x 30 assigned in InitializeComponent reaches the base class, but
            // this getter still returns 16384 x 30.
            get { return new Size(16384, 30); }
            set { base.MaximumSize = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MinimumSize
        {
            // Like MaximumSize, this always reports 10 x 30, whatever value is stored in the base
            // class.
            get { return new Size(10, 30); }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// Raised after every menu action, including when the dialog or import returns nothing and
        /// the selection is unchanged.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private void notifyEditControlLiveValueChanged()
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            var handler = EditControlLiveValueChanged;
            if (handler != null)
            {
                handler(this, new EditControlValueChangedEventArgs());
            }
        }

        private void notifyEditControlValueChanged()
        {
            var handler = EditControlValueChanged;
            if (handler != null)
            {
                handler(this, new EditControlValueChangedEventArgs());
            }
        }

        public string FileObjectID
        {
            // Returns the typed ID string from GetFileObjectID(true), so the value read here can
            // be fed back to the setter.
            get { return global::NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode ? null : GetFileObjectID(true); }
            set
            {
                if (!global::NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode)
                {
                    string newFileObjectID;
                    // The value can be a typed object ID or a bare ID. A typed file ID is reduced
                    // to its bare part. A typed ID of any other type throws. A value that parses
                    // to no ID is stored as given.
                    if (WebHelper.DetectObjectType(value, out newFileObjectID) != ObjectType.File)
                    {
                        if (!string.IsNullOrEmpty(newFileObjectID)) throw new global::NorvoFen.Main.App.ZpMainException();//Wrong Object type, which should never happen, omg.
                        newFileObjectID = value;
                    }

                    // The UI is refreshed only on a real change or on the first assignment.
                    if (_fileObjectID != newFileObjectID || !_fileObjectIDSet)
                    {
                        _fileObjectIDSet = true;
                        _fileObjectID = newFileObjectID;
                        PerformUpdateUI(null);
                    }

                    // This is set on every runtime assignment, even when the ID is unchanged.
                    IsModified = true;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public WebFileAsset SelectedFile
        {
            // The lookup uses the bare ID and may yield null or an empty asset, and DoUpdateUI
            // handles both.
            get { return DesignModeHelper.IsDesignMode ? null : MainHost.Instance.Project.AssetManager.GetFileAssetByObjectID(_fileObjectID); }
        }

        public string AllowedFileTypes { get; set; }

        public bool EnableNoneButton
        {
            get { return _enableNoneButton; }
            set
            {
                _enableNoneButton = value;
                PerformUpdateUI(null);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public object ControlValue
        {
            get { return FileObjectID; }
            // The stored object is converted to a string and then parsed by the FileObjectID
            // setter.
            set { FileObjectID = ConvertHelper.ToString(value); }
        }

        public bool IsModified { get; set; }

        protected override Padding DefaultMargin
        {
            get { return global::NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin; }
        }

        public override void DoUpdateUI(global::NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Nothing is updated in the designer, while the host is exiting, or when UuiController
            // rejects this update request.
            if (!global::NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                var asset = SelectedFile;

                // When no asset resolves, the box is disabled and Open is hidden. An empty ID
                // shows the no-file text in the default colour. A non-empty ID that resolves to
                // nothing shows the invalid-file text in red.
                if (RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(asset))
                {
                    nameTextBox.Enabled = false;
                    barButtonItem2.Visibility = BarItemVisibility.Never;

                    if (string.IsNullOrEmpty(_fileObjectID))
                    {
                        nameTextBox.Text = Resources.SR_FileEnterUserControl_UpdateUI_NoFileSelected;
                        nameTextBox.ForeColor = Color.Empty;
                    }
                    else
                    {
                        nameTextBox.Text = Resources.SR_FileEnterUserControl_UpdateUI_InvalidFileSelected;
                        nameTextBox.ForeColor = Color.Red;
                    }
                }
                else
                {
                    nameTextBox.Enabled = true;
                    // Open appears only when the asset reports that its file exists. Separately,
                    // the name turns red when the source file path is missing.
                    barButtonItem2.Visibility = asset.FileExists ? BarItemVisibility.Always : BarItemVisibility.Never;

                    var category = asset.Category;

                    // The display text combines the asset name and its category's UI name through
                    // a format resource.
                    string text = string.Format(Resources.Str_UIPageItems_AlbumName,
                        asset.Name, category.UINameIntelligent);

                    nameTextBox.Text = text;
                    nameTextBox.ForeColor = asset.SourceFilePath.Exists ? Color.Empty : Color.Red;
                }

                // No file is offered only when it is enabled and there is an ID to clear.
                buttonNoFile.SetVisible(_enableNoneButton && !String.IsNullOrWhiteSpace(_fileObjectID));
            }
        }

        /// <summary>
        /// Returns null when no ID is set. With full true, the bare ID is wrapped with the file
        /// object-type marker by BuildObjectIDString; with full false, the bare ID is returned.
        /// </summary>
        public string GetFileObjectID(bool full)
        {
            if (string.IsNullOrEmpty(_fileObjectID))
            {
                return null;
            }
            else
            {
                if (full)
                {
                    return WebHelper.BuildObjectIDString(_fileObjectID, ObjectType.File);
                }
                else
                {
                    return _fileObjectID;
                }
            }
        }

        public event EventHandler ButtonPressed;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Refreshes once on load so the text box reflects the state before any value is assigned.
        /// </summary>
        private void FileEnterUserControl_Load(object sender, EventArgs e)
        {
            if (!global::NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode)
            {
                PerformUpdateUI(null);
            }
        }

        protected virtual void OnValueChanged(EventArgs args)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, args);
            }
        }

        /// <summary>
        /// This handler is attached to both EditValueChanged and TextChanged, so listeners can
        /// receive ValueChanged more than once for one update.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }

        private void openFilePageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            var asset = SelectedFile;

            if (asset != null)
            {
                // The external edit runs inside the disposable scope returned by the Edit access
                // check on this asset.
                using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, asset))
                {
                    NorvoFen.Main.Assets.Files.Main.AssetManagementFilesForm.StartEditingAssetExternally(asset);
                }
            }
        }

        private void buttonSelectAlreadyImportedFile_Click(object sender, ItemClickEventArgs e)
        {
            // Opens a single-select dialog with the current file preselected and with the same No
            // file and file-type settings, owned by the containing form.
            var result = AssetManagementFilesUISelectionController.SelectFiles(new SelectFilesParameters()
            {
                SelectionMode = NorvoFen.Main.Assets.Images.Other.AssetSelectionMode.SingleSelect,
                SelectedAsset = SelectedFile,
                EnableNoneButton = EnableNoneButton,
                AllowedFileTypes = AllowedFileTypes,
                Owner = FindForm()
            });

            // A null result leaves the selection unchanged. A result whose File is null clears it.
            // The field is written directly, so the ID is stored without the parsing done by
            // FileObjectID.
            if (result != null)
            {
                var file = result.File;
                _fileObjectID = file?.ObjectID;
                IsModified = true;
                PerformUpdateUI(null);
            }

            // ButtonPressed and EditControlValueChanged fire whether or not the selection changed.
            if (ButtonPressed != null)
            {
                ButtonPressed(this, EventArgs.Empty);
            }

            notifyEditControlValueChanged();
        }

        private void buttonImportNewFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The quick import is limited to AllowedFileTypes.
            var result = AssetManagementFilesUIHelper.QuickImportFile(new ImportFilesParameters()
            {
                AllowedFileTypes = AllowedFileTypes
            });

            // A failed or empty import keeps the previous selection.
            if (result != null && !RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(result))
            {
                _fileObjectID = result.ObjectID;
                IsModified = true;
            }

            // The UI is refreshed and the events fire even when nothing was imported.
            PerformUpdateUI(null);

            if (ButtonPressed != null)
            {
                ButtonPressed(this, EventArgs.Empty);
            }

            notifyEditControlValueChanged();
        }

        private void buttonNoFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing writes the field directly and bypasses FileObjectID, so IsModified is set
            // here.
            _fileObjectID = null;
            IsModified = true;

            PerformUpdateUI(null);

            if (ButtonPressed != null)
            {
                ButtonPressed(this, EventArgs.Empty);
            }

            notifyEditControlValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the popup menu and the bar manager created with it, so disposing it
            // releases both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a read-only name box and a drop-down button that opens popupMenu1,
        /// whose entries are import, select existing, No file and Open. The last two begin new
        /// groups. The size limits set here reach the base class, while the property overrides keep
        /// reporting their fixed values.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            nameTextBox = new MyTextEdit();
            buttonImportImage = new MyDropDownButton();
            popupMenu1 = new MyPopupMenu(components);
            buttonImportNewFile = new BarButtonItem();
            buttonSelectAlreadyImportedFile = new BarButtonItem();
            buttonNoFile = new BarButtonItem();
            barButtonItem2 = new BarButtonItem();
            barManager1 = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonImportImage2 = new BarButtonItem();
            buttonSelectExistingImage = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            ((ISupportInitialize)nameTextBox).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((ISupportInitialize)popupMenu1).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = null;
            nameTextBox.Location = new Point(0, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Properties.ReadOnly = true;
            nameTextBox.Size = new Size(179, 30);
            nameTextBox.TabIndex = 0;
            nameTextBox.EditValueChanged += nameTextBox_TextChanged;
            nameTextBox.TextChanged += nameTextBox_TextChanged;
            // 
            // buttonImportImage
            // 
            buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonImportImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonImportImage.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonImportImage.Appearance.Options.UseFont = true;
            buttonImportImage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            buttonImportImage.DropDownControl = popupMenu1;
            buttonImportImage.Location = new Point(182, 0);
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.Size = new Size(114, 26);
            buttonImportImage.TabIndex = 6;
            buttonImportImage.Text = "Datei wählen";
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonImportNewFile),
                new LinkPersistInfo(buttonSelectAlreadyImportedFile),
                new LinkPersistInfo(buttonNoFile, true),
                new LinkPersistInfo(barButtonItem2, true)
            });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            // 
            // buttonImportNewFile
            // 
            buttonImportNewFile.Caption = "Neue Datei importieren";
            buttonImportNewFile.Id = 7;
            buttonImportNewFile.Name = "buttonImportNewFile";
            buttonImportNewFile.ItemClick += buttonImportNewFile_ItemClick;
            // 
            // buttonSelectAlreadyImportedFile
            // 
            buttonSelectAlreadyImportedFile.Caption = "Bereits importierte Datei auswählen";
            buttonSelectAlreadyImportedFile.Id = 5;
            buttonSelectAlreadyImportedFile.Name = "buttonSelectAlreadyImportedFile";
            buttonSelectAlreadyImportedFile.ItemClick += buttonSelectAlreadyImportedFile_Click;
            // 
            // buttonNoFile
            // 
            buttonNoFile.Caption = "Keine Datei";
            buttonNoFile.Id = 8;
            buttonNoFile.Name = "buttonNoFile";
            buttonNoFile.ItemClick += buttonNoFile_ItemClick;
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Öffnen";
            barButtonItem2.Id = 6;
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.ItemClick += openFilePageToolStripMenuItem_Click;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[]
            {
                buttonImportImage2,
                buttonSelectExistingImage,
                buttonNoImage,
                buttonSelectAlreadyImportedFile,
                barButtonItem2,
                buttonImportNewFile,
                buttonNoFile
            });
            barManager1.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(296, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 30);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(296, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 30);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(296, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 30);
            // 
            // buttonImportImage2
            // 
            buttonImportImage2.Caption = "Import image";
            buttonImportImage2.Id = 0;
            buttonImportImage2.Name = "buttonImportImage2";
            // 
            // buttonSelectExistingImage
            // 
            buttonSelectExistingImage.Caption = "Use existing image";
            buttonSelectExistingImage.Id = 1;
            buttonSelectExistingImage.Name = "buttonSelectExistingImage";
            // 
            // buttonNoImage
            // 
            buttonNoImage.Caption = "No image";
            buttonNoImage.Id = 4;
            buttonNoImage.Name = "buttonNoImage";
            // 
            // FileEnterUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonImportImage);
            Controls.Add(nameTextBox);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximumSize = new Size(2048, 30);
            MinimumSize = new Size(100, 30);
            Name = "FileEnterUserControl";
            Size = new Size(296, 30);
            Load += FileEnterUserControl_Load;
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox).EndInit();
            ((ISupportInitialize)popupMenu1).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
