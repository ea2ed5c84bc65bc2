/*
 * Provides a one-line picker that binds a single file asset by ID and shows its name and category
 * in a read-only box, with a drop-down menu to import, pick, clear or open the file. The stored ID
 * is kept without its type marker in _fileObjectID. FileObjectID or ControlValue adds the marker
 * on read and strips it on write. Every change goes through PerformUpdateUI, which ends in
 * DoUpdateUI. DoUpdateUI looks the asset up again each time, so the text, its colour and which
 * menu items show always follow the current ID.
 */
using DevExpress.XtraBars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomDropDownButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.FileSelect
{
	[Designer(typeof(MyButtonCustomerDesigner))]
	public class FileEnterUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
		/// <summary>
		/// Bare asset ID without the file type marker; null or empty means no file is chosen.
		/// </summary>
		private string _fileObjectID;
		/// <summary>
		/// Stays false until the first assignment, so the first set refreshes the UI even when the
		/// value is null and equal to the field.
		/// </summary>
		private bool _fileObjectIDSet;
		private bool _isModified;
		private bool _enableNoneButton;
		private IContainer components = null;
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
		protected override Padding DefaultMargin => MyTextEdit.DefMargin;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get
			{
				// The height is pinned to 30 in both the maximum and minimum size, so the control
				// can only grow in width.
				return new Size(16384, 30);
			}
			set
			{
				base.MaximumSize = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get
			{
				return new Size(10, 30);
			}
			set
			{
				base.MinimumSize = value;
			}
		}

		public string FileObjectID
		{
			get
			{
				if (base.DesignMode)
				{
					return null;
				}
				return GetFileObjectID(full: true);
			}
			set
			{
				if (!base.DesignMode)
				{
					// A value that parses as a file ID gives its inner ID. A value of another type
					// with a non-empty inner ID throws. A value with an empty inner ID is stored
					// exactly as passed.
					if (WebHelper.DetectObjectType(value, out string objectID) != ObjectType.File)
					{
						if (!string.IsNullOrEmpty(objectID))
						{
							throw new ZpMainException();
						}
						objectID = value;
					}
					// The UI only refreshes when the ID really changes or on the first set, but
					// _isModified is set on every assignment, even when the value is unchanged.
					if (_fileObjectID != objectID || !_fileObjectIDSet)
					{
						_fileObjectIDSet = true;
						_fileObjectID = objectID;
						PerformUpdateUI();
					}
					_isModified = true;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebFileAsset SelectedFile
		{
			get
			{
				if (base.DesignMode)
				{
					return null;
				}
				// Resolves the asset again from the project on each read, so it yields nothing
				// useful once the asset is gone while the ID stays.
				return AppHost.MainHost.Instance.WebProject.AssetManager.GetFileAssetByObjectID(_fileObjectID);
			}
		}

		public string AllowedFileTypes
		{
			get;
			set;
		}

		public bool EnableNoneButton
		{
			get
			{
				return _enableNoneButton;
			}
			set
			{
				_enableNoneButton = value;
				// Refreshes at once, because the "no file" menu item's visibility depends on this
				// flag.
				PerformUpdateUI();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ControlValue
		{
			get
			{
				return FileObjectID;
			}
			set
			{
				// Converts any object to a string first, then goes through the same parsing and
				// checks as FileObjectID.
				FileObjectID = ConvertHelper.ToString(value);
			}
		}

		public bool IsModified
		{
			get
			{
				return _isModified;
			}
			set
			{
				_isModified = value;
			}
		}

		public event EventHandler ButtonPressed;

		public event EventHandler ValueChanged;

		public FileEnterUserControl()
		{
			InitializeComponent();
			if (!base.DesignMode)
			{
				// Uses the property, not the field, so the control draws its first state as soon
				// as it is built.
				EnableNoneButton = true;
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skipped in the designer, while the application is exiting, or when the update
			// controller turns this update away.
			if (!base.DesignMode && !AppHost.MainHost.Instance.IsExiting && base.UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				WebFileAsset selectedFile = SelectedFile;
				// With no resolvable asset the box is disabled and "open" is hidden. An empty ID
				// reads as "no file", while an ID with no matching asset reads as invalid in red.
				if (EmptyHelper.IsNullOrEmpty(selectedFile))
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
					// "Open" is offered only when the asset reports that its file exists.
					barButtonItem2.Visibility = (selectedFile.FileExists ? BarItemVisibility.Always : BarItemVisibility.Never);
					WebAssetCategory category = selectedFile.Category;
					string text = string.Format(Resources.Str_UIPageItems_AlbumName, selectedFile.Name, category.UINameIntelligent);
					nameTextBox.Text = text;
					// Red marks a missing source file. Blue marks a dynamically linked asset whose
					// source is present.
					if (selectedFile.SourceFilePath.Exists)
					{
						nameTextBox.ForeColor = (selectedFile.IsDynamicallyLinked ? Color.Blue : Color.Empty);
					}
					else
					{
						nameTextBox.ForeColor = Color.Red;
					}
				}
				// "No file" is shown only when clearing is allowed and there is something to
				// clear.
				buttonNoFile.SetVisible(_enableNoneButton && !string.IsNullOrWhiteSpace(_fileObjectID));
			}
		}

		public string GetFileObjectID(bool full)
		{
			// Empty maps to null in both forms; the full form adds the file type marker to the
			// bare ID.
			if (string.IsNullOrEmpty(_fileObjectID))
			{
				return null;
			}
			if (full)
			{
				return WebHelper.BuildObjectIDString(_fileObjectID, ObjectType.File);
			}
			return _fileObjectID;
		}

		private void FileEnterUserControl_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				PerformUpdateUI();
			}
		}

		protected virtual void OnValueChanged(EventArgs args)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, args);
			}
		}

		/// <summary>
		/// This is wired to both EditValueChanged and TextChanged, so ValueChanged follows every
		/// rewrite of the shown label by DoUpdateUI, not only value changes.
		/// </summary>
		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			OnValueChanged(EventArgs.Empty);
		}

		private void openFilePageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			WebFileAsset selectedFile = SelectedFile;
			if (selectedFile != null)
			{
				// The external edit starts inside the scope returned by the Edit access check for
				// this asset.
				using (AppHost.MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, selectedFile))
				{
					AssetManagementFilesForm.StartEditingAssetExternally(selectedFile);
				}
			}
		}

		private void buttonSelectAlreadyImportedFile_Click(object sender, ItemClickEventArgs e)
		{
			SelectFilesResult selectFilesResult = AssetManagementFilesUISelectionController.SelectFiles(new SelectFilesParameters
			{
				SelectionMode = AssetSelectionMode.SingleSelect,
				SelectedAsset = SelectedFile,
				EnableNoneButton = EnableNoneButton,
				AllowedFileTypes = AllowedFileTypes,
				Owner = FindForm()
			});
			// A null result leaves the value unchanged. A result whose File is null (the "none"
			// choice) clears the ID. ButtonPressed is raised in both cases.
			if (selectFilesResult != null)
			{
				WebFileAsset file = selectFilesResult.File;
				_fileObjectID = file?.ObjectID;
				_isModified = true;
				PerformUpdateUI();
			}
			if (this.ButtonPressed != null)
			{
				this.ButtonPressed(this, EventArgs.Empty);
			}
		}

		private void buttonImportNewFile_ItemClick(object sender, ItemClickEventArgs e)
		{
			WebFileAsset webFileAsset = AssetManagementFilesUIHelper.QuickImportFile(new ImportFilesParameters
			{
				AllowedFileTypes = AllowedFileTypes
			});
			// A failed or empty import keeps the previous choice.
			if (webFileAsset != null && !EmptyHelper.IsNullOrEmpty(webFileAsset))
			{
				_fileObjectID = webFileAsset.ObjectID;
				_isModified = true;
			}
			PerformUpdateUI();
			if (this.ButtonPressed != null)
			{
				this.ButtonPressed(this, EventArgs.Empty);
			}
		}

		private void buttonNoFile_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clears the choice. The refresh then hides this menu item again, because the ID is
			// now empty.
			_fileObjectID = null;
			_isModified = true;
			PerformUpdateUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The menu lists import, pick existing, none and open, and the true
		/// flag starts a new group before "none" and before "open". The text box ends 3 pixels
		/// before the drop-down button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
			this.popupMenu1 = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
			this.buttonImportNewFile = new DevExpress.XtraBars.BarButtonItem();
			this.buttonSelectAlreadyImportedFile = new DevExpress.XtraBars.BarButtonItem();
			this.buttonNoFile = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonImportImage2 = new DevExpress.XtraBars.BarButtonItem();
			this.buttonSelectExistingImage = new DevExpress.XtraBars.BarButtonItem();
			this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			base.SuspendLayout();
			this.nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.nameTextBox.CueText = null;
			this.nameTextBox.Location = new System.Drawing.Point(0, 0);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.nameTextBox.Properties.Appearance.Options.UseFont = true;
			this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.nameTextBox.Properties.AutoHeight = false;
			this.nameTextBox.Properties.NullValuePrompt = null;
			this.nameTextBox.Properties.ReadOnly = true;
			this.nameTextBox.Size = new System.Drawing.Size(179, 30);
			this.nameTextBox.TabIndex = 0;
			this.nameTextBox.EditValueChanged += new System.EventHandler(nameTextBox_TextChanged);
			this.nameTextBox.TextChanged += new System.EventHandler(nameTextBox_TextChanged);
			this.buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonImportImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonImportImage.Appearance.Options.UseFont = true;
			this.buttonImportImage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonImportImage.DropDownControl = this.popupMenu1;
			this.buttonImportImage.Location = new System.Drawing.Point(182, 0);
			this.buttonImportImage.Name = "buttonImportImage";
			this.buttonImportImage.Size = new System.Drawing.Size(114, 28);
			this.buttonImportImage.TabIndex = 6;
			this.buttonImportImage.Text = "Datei wählen";
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[4]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportNewFile),
				new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectAlreadyImportedFile),
				new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoFile, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.buttonImportNewFile.Caption = "Neue Datei importieren";
			this.buttonImportNewFile.Id = 7;
			this.buttonImportNewFile.Name = "buttonImportNewFile";
			this.buttonImportNewFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonImportNewFile_ItemClick);
			this.buttonSelectAlreadyImportedFile.Caption = "Bereits importierte Datei auswählen";
			this.buttonSelectAlreadyImportedFile.Id = 5;
			this.buttonSelectAlreadyImportedFile.Name = "buttonSelectAlreadyImportedFile";
			this.buttonSelectAlreadyImportedFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonSelectAlreadyImportedFile_Click);
			this.buttonNoFile.Caption = "Keine Datei";
			this.buttonNoFile.Id = 8;
			this.buttonNoFile.Name = "buttonNoFile";
			this.buttonNoFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonNoFile_ItemClick);
			this.barButtonItem2.Caption = "Öffnen";
			this.barButtonItem2.Id = 6;
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(openFilePageToolStripMenuItem_Click);
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[7]
			{
				this.buttonImportImage2,
				this.buttonSelectExistingImage,
				this.buttonNoImage,
				this.buttonSelectAlreadyImportedFile,
				this.barButtonItem2,
				this.buttonImportNewFile,
				this.buttonNoFile
			});
			this.barManager1.MaxItemId = 9;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(296, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 30);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(296, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 30);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(296, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 30);
			this.buttonImportImage2.Caption = "Import image";
			this.buttonImportImage2.Id = 0;
			this.buttonImportImage2.Name = "buttonImportImage2";
			this.buttonSelectExistingImage.Caption = "Use existing image";
			this.buttonSelectExistingImage.Id = 1;
			this.buttonSelectExistingImage.Name = "buttonSelectExistingImage";
			this.buttonNoImage.Caption = "No image";
			this.buttonNoImage.Id = 4;
			this.buttonNoImage.Name = "buttonNoImage";
			base.Appearance.BackColor = System.Drawing.Color.Transparent;
			base.Appearance.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.buttonImportImage);
			base.Controls.Add(this.nameTextBox);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.MaximumSize = new System.Drawing.Size(2048, 30);
			base.MinimumSize = new System.Drawing.Size(100, 30);
			base.Name = "FileEnterUserControl";
			base.Size = new System.Drawing.Size(296, 30);
			base.Load += new System.EventHandler(FileEnterUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
